// Small working replacement of the UI control library: drag events, and the tweens that move or
// rotate an object over a time and then call back.
using System;
using UnityEngine;

public enum DragAction { SingleTap, DoubleTap, DragBegin, DragMove, DragQuit, DragEnd, Drop }

public delegate void DragHandler(DragEventArgs args);

public class DragEventArgs
{
	public IUIObject Source, Target;
	public DragAction Action;
}

// A tween: runs for its duration after its delay, then puts the object at the end value, removes
// itself and calls its completion callback. Easing maps elapsed time (0..1) to progress (0..1).
public abstract class UIAlignment : MonoBehaviour
{
	public enum AnchorType { Left, Linear, NotScroll }
	public enum MovementTypes { Relative, Absolute }
	public delegate void CompletionDelegate(UIAlignment tween);

	protected MovementTypes mode;
	protected Vector3 from, to;
	private Func<float, float> easing;
	private float duration, delay, elapsed;
	private CompletionDelegate done;

	// NotScroll jumps to the end; the other types move at an even pace.
	public static Func<float, float> GetEasing(AnchorType type)
	{
		if (type == AnchorType.NotScroll)
			return delegate(float t) { return 1f; };
		return delegate(float t) { return t; };
	}

	protected static T Begin<T>(GameObject go, MovementTypes mode, Vector3 from, Vector3 to, Func<float, float> easing, float duration, float delay, CompletionDelegate done) where T : UIAlignment
	{
		T tween = go.AddComponent<T>();
		tween.mode = mode;
		tween.from = from;
		tween.to = to;
		tween.easing = easing;
		tween.duration = duration;
		tween.delay = delay;
		tween.done = done;
		return tween;
	}

	protected abstract void Apply(float progress);

	private void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		float t = duration <= 0f ? 1f : Mathf.Clamp((elapsed - delay) / duration, 0f, 1f);
		Apply(t >= 1f ? 1f : easing(t));
		if (t < 1f)
			return;
		Destroy(this);
		if (done != null)
			done(this);
	}
}

// Rotates by the angles (Relative) or to them (Absolute).
public class TweenRotation : UIAlignment
{
	private Quaternion start;

	public static TweenRotation Create(GameObject go, MovementTypes mode, Vector3 angles, Func<float, float> easing, float duration, float delay, object target, CompletionDelegate done)
	{
		TweenRotation tween = Begin<TweenRotation>(go, mode, go.transform.eulerAngles, angles, easing, duration, delay, done);
		tween.start = go.transform.localRotation;
		return tween;
	}

	protected override void Apply(float progress)
	{
		transform.localRotation = start;
		if (mode == MovementTypes.Relative)
			transform.Rotate(to * progress);
		else
			transform.eulerAngles = from + (to + -1f * from) * progress;
	}
}

// Moves from one position to another (Absolute), or by the difference (Relative).
public class TweenPosition : UIAlignment
{
	private Vector3 start;

	public static TweenPosition Create(GameObject go, MovementTypes mode, Vector3 from, Vector3 to, Func<float, float> easing, float duration, float delay, object target, CompletionDelegate done)
	{
		TweenPosition tween = Begin<TweenPosition>(go, mode, from, to, easing, duration, delay, done);
		tween.start = go.transform.position;
		return tween;
	}

	protected override void Apply(float progress)
	{
		Vector3 step = (to + -1f * from) * progress;
		transform.position = mode == MovementTypes.Absolute ? from + step : start + step;
	}
}
