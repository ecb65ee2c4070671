// Small working replacement of the UI control library (not the library itself): controls are
// components that hold their text, data and shown/enabled state; a tap calls the handler named by
// methodToInvoke on scriptWithMethodToInvoke by reflection, with the control as its argument.
using System;
using System.Reflection;
using UnityEngine;

public interface IUIObject
{
	Transform CachedTransform { get; }
	IUIObject DropTarget { get; set; }
	bool DropHandled { get; set; }
}

// What every control and label holds: its text, its data and whether it is hidden.
public abstract class ControlBase : MonoBehaviour, IUIObject
{
	private string text = "";
	internal bool hidden;
	public object Data { get; set; }

	public virtual string Text
	{
		get { return text; }
		set { text = value ?? ""; }
	}

	public void Hide(bool hide)
	{
		hidden = hide;
	}

	public void SetVisible(bool visible)
	{
		hidden = !visible;
	}

	public bool Visible
	{
		get { return !hidden; }
		set { hidden = !value; }
	}

	public bool IsHidden()
	{
		return hidden;
	}

	public bool IsVisible()
	{
		return !hidden;
	}

	public Transform CachedTransform
	{
		get { return transform; }
	}

	public IUIObject DropTarget { get; set; }
	public bool DropHandled { get; set; }
}

// A text label; its size follows a fixed-width font of characterSize per character and per line.
public class SpriteText : ControlBase
{
	public float characterSize = 1f;

	// Nothing is drawn, so the colour is not kept.
	public void ChangeFontColor(Color color)
	{
	}

	public float CalculateTextWidth(string str)
	{
		return str.Length * characterSize;
	}

	public float TotalWidth
	{
		get
		{
			float width = 0f;
			foreach (string line in Text.Split('\n'))
				width = Mathf.Max(width, CalculateTextWidth(line));
			return width;
		}
	}

	public Vector2 TopLeft
	{
		get { return new Vector2(0f, 0f); }
	}

	public Vector2 BottomRight
	{
		get { return new Vector2(TotalWidth, -Text.Split('\n').Length * characterSize); }
	}
}

public class AutoSpriteControlBase : ControlBase
{
	public enum AutoSpriteType { pic_normal, pic_selected }

	internal bool started;
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public SpriteText spriteText;
	public float width, height, leftBorder;

	public void Start()
	{
		started = true;
	}

	public bool HasInited()
	{
		return started;
	}

	public void SetControlEnabled(bool enabled)
	{
		controlIsEnabled = enabled;
	}

	// Nothing is drawn, so these looks are not kept.
	public void SetGrayFilter(bool gray)
	{
	}

	public void ShowAsWhite(bool asWhite)
	{
	}

	// A plain control has no number display of its own: its caller sets its text.
	public bool IsWithNumber()
	{
		return false;
	}

	public void SetSize(float width, float height)
	{
		this.width = width;
		this.height = height;
	}

	// What the control itself does on a tap, before its handler runs.
	internal virtual void OnTap()
	{
	}

	// Stands in for a touch: calls the handler (methodToInvoke, or the one named where prefab data
	// would have wired it) on its script, with this control as the argument where it takes one.
	// False where the control refuses the tap: disabled or hidden, or no such handler takes it.
	public bool Tap(MonoBehaviour script, string handler)
	{
		script = scriptWithMethodToInvoke ?? script;
		handler = string.IsNullOrEmpty(handler) ? methodToInvoke : handler;
		if (!controlIsEnabled || hidden || !gameObject.activeInHierarchy)
			return false;
		OnTap();
		if (script == null || string.IsNullOrEmpty(handler))
			return true;
		for (Type t = script.GetType(); t != null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (m.Name != handler || ps.Length > 1 || (ps.Length == 1 && !ps[0].ParameterType.IsInstanceOfType(this)))
					continue;
				m.Invoke(script, ps.Length == 0 ? null : new object[] { this });
				return true;
			}
		}
		return false;
	}
}

public class UIButton : AutoSpriteControlBase
{
	public bool Clipped;
	public UIBox HighlightSprite;
	public Action<UIButton> OnClick;
	internal DragHandler dragDelegate;

	public void AddDragDelegate(DragHandler del)
	{
		dragDelegate += del;
	}

	// Stands in for a touch that drags this control onto the target: its drag delegates get the
	// beginning, the drop (with the target as DropTarget) and the end.
	public bool Drag(IUIObject target)
	{
		if (!controlIsEnabled || hidden || !gameObject.activeInHierarchy || dragDelegate == null)
			return false;
		DropTarget = target;
		foreach (DragAction action in new DragAction[] { DragAction.DragBegin, DragAction.Drop, DragAction.DragEnd })
			dragDelegate(new DragEventArgs { Source = this, Target = this, Action = action });
		return true;
	}

	internal override void OnTap()
	{
		if (OnClick != null)
			OnClick(this);
	}
}

// A control showing one of its states; a state set by name gets the next index (the names come
// from prefab data that is not here).
public class UIStateToggleBtn : AutoSpriteControlBase
{
	private readonly System.Collections.Generic.List<string> stateNames = new System.Collections.Generic.List<string>();
	public int defaultState;
	public int CurState;

	public void SetState(int index)
	{
		CurState = index;
	}

	public void SetState(string name)
	{
		if (!stateNames.Contains(name))
			stateNames.Add(name);
		CurState = stateNames.IndexOf(name);
	}

	public int GetStateIndex()
	{
		return CurState;
	}

	internal override void OnTap()
	{
		CurState = stateNames.Count > 1 ? (CurState + 1) % stateNames.Count : 1 - CurState;
	}
}

public class UIBox : UIStateToggleBtn
{
	// The label sits at this offset inside the box.
	public void SetTextOffset(float x, float y)
	{
		spriteText.transform.localPosition = new Vector3(x, y, spriteText.transform.localPosition.z);
	}
}

public class UIProgressBar : AutoSpriteControlBase
{
	public float Value;
}

public class UIRadioBtn : AutoSpriteControlBase
{
	public bool Value;

	internal override void OnTap()
	{
		Value = !Value;
	}
}

public class UIButton3D : AutoSpriteControlBase
{
}

public class UIListItem : UIButton
{
}

public class UIListButton : UIListItem
{
}

public class UIListButton3D : UIButton3D
{
	public void SetScroller(UIScroller scroller)
	{
	}
}

// A button that hands its ClickData to its ClickDelegate.
public class UIAccButton : AutoSpriteControlBase
{
	public int ClickData;
	public Action<int> ClickDelegate;

	internal override void OnTap()
	{
		if (ClickDelegate != null)
			ClickDelegate(ClickData);
	}
}
