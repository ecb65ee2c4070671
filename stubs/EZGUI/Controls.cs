// Small working replacement of the UI control library (not the library itself): controls are
// components that hold their text, data and shown/enabled state; a tap calls the handler named by
// methodToInvoke on scriptWithMethodToInvoke by reflection, with the control as its argument.
using System;
using System.Reflection;
using UnityEngine;

public interface IUIObject
{
}

public class SpriteText : MonoBehaviour
{
	public string Text = "";
	internal bool hidden;

	public void Hide(bool hide)
	{
		hidden = hide;
	}

	public bool IsHidden()
	{
		return hidden;
	}
}

public class AutoSpriteControlBase : MonoBehaviour, IUIObject
{
	private string text = "";
	internal bool hidden;
	public object Data;
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";

	public virtual string Text
	{
		get { return text; }
		set { text = value ?? ""; }
	}

	public void Hide(bool hide)
	{
		hidden = hide;
	}

	public bool IsHidden()
	{
		return hidden;
	}

	// Stands in for a touch: calls the handler (methodToInvoke, or the one named where prefab data
	// would have wired it) on its script, with this control as the argument where it takes one.
	public bool Tap(MonoBehaviour script, string handler)
	{
		script = scriptWithMethodToInvoke ?? script;
		handler = string.IsNullOrEmpty(handler) ? methodToInvoke : handler;
		if (script == null || string.IsNullOrEmpty(handler) || !controlIsEnabled || hidden)
			return false;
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
}

public class UITextField : AutoSpriteControlBase
{
}
