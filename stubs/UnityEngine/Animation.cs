// Plain stand-in of the Unity engine: the legacy Animation component. There is no animation data,
// so a clip asked for by name is a blank one (missing art); the component keeps what the game sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2 }

	public enum PlayMode { StopAll = 4 }

	public enum QueueMode { CompleteOthers = 0 }

	public class AnimationClip : Object
	{
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public AnimationClip clip;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState { clip = new AnimationClip { name = name } };
				return s;
			}
		}

		public AnimationClip GetClip(string name)
		{
			return this[name].clip;
		}

		public bool Play()
		{
			return clip != null && Play(clip.name);
		}

		// Every name has its blank clip, so any clip plays.
		public bool Play(string animation)
		{
			return true;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
		{
			return this[animation];
		}
	}
}
