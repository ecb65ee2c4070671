/*
 * Describes avatar animations as protobuf messages. Avatar entries are keyed by avatarTypeId and
 * list Animation clips. Each clip has a frame range, a move frame range, a speed, and Event
 * entries tied to key frames. A defaultAnim name sits alongside. There are no lookup methods, so
 * callers walk the lists themselves. Every type here implements IExtensible, so protobuf-net keeps
 * fields the contracts do not declare in each object's extensionObject.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AnimationConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Avatar> avatars { get { return _avatars; } }
		private readonly List<Avatar> _avatars = new List<Avatar>();
		[ProtoMember(2)]
		public string defaultAnim { get; set; } = "";

		[ProtoContract]
		public class Animation : IExtensible
		{
			[ProtoMember(1)]
			public string name { get; set; } = "";
			[ProtoMember(2)]
			public string assetName { get; set; } = "";
			[ProtoMember(3)]
			public int startFrame { get; set; }
			[ProtoMember(4)]
			public int endFrame { get; set; }
			[ProtoMember(5)]
			public int moveStartFrame { get; set; }
			[ProtoMember(6)]
			public int moveEndFrame { get; set; }
			[ProtoMember(7)]
			public float speed { get; set; }
			[ProtoMember(8)]
			public List<Event> events { get { return _events; } }
			/// <summary>
			/// The list is get-only and created with the object: protobuf-net adds decoded items to
			/// it, and callers fill it in place instead of replacing it.
			/// </summary>
			private readonly List<Event> _events = new List<Event>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Avatar : IExtensible
		{
			[ProtoMember(1)]
			public int avatarTypeId { get; set; }
			[ProtoMember(2)]
			public List<Animation> animations { get { return _animations; } }
			private readonly List<Animation> _animations = new List<Animation>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Event : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int keyFrame { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
