// The engine's part, and no more: creates the first scene's root object with the game's start
// component, runs frames, and stands in for the screen and touch input. After each command it
// prints the modules on screen with each control's text and state. Commands, one per line:
//   click <Module>.<field> [<handler>]   type <Module>.<field> <text>   open <Module> [args]
//   drag <Module>.<field> <Module>.<field>   event <Module>.<field> <function> [<text>]   wait <frames>   quit
// open's args: numbers, comma-joined number lists, Module.field (the object it holds) or words.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
	private static TextWriter screen;
	// The scripts that the last control's path went through, the module first.
	private static readonly List<MonoBehaviour> walked = new List<MonoBehaviour>();

	public static void Main(string[] args)
	{
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		Application.isQuitting = false;
		screen = output;
		GameObject root = new GameObject("Root");
		root.AddComponent<GameMain>();
		Frames(10);
		Print(output);
		string line;
		while (!Application.isQuitting && (line = input.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			output.WriteLine("> " + line.Trim());
			try
			{
				if (!Command(words))
					break;
			}
			catch (Exception e)
			{
				output.WriteLine("! " + (e is TargetInvocationException ? e.InnerException : e));
			}
			Print(output);
		}
		UnityEngine.Object.Destroy(root);
	}

	private static bool Command(string[] words)
	{
		switch (words[0])
		{
			case "quit":
				return false;
			case "wait":
				Frames(int.Parse(words[1]));
				return true;
			case "open":
				List<object> args = new List<object>();
				if (words.Length > 2)
					foreach (string a in words[2].Split(' '))
					{
						// A number; numbers joined by commas, a list of them; a field of a module on screen
						// (Module.field), the object it holds; else the word itself.
						int n;
						MonoBehaviour owner;
						args.Add(int.TryParse(a, out n) ? (object)n : a.Contains(",") ? new List<string>(a.Split(',')).ConvertAll(int.Parse)
							: a.Contains(".") && Modules().Exists(m => m.GetType().Name == a.Split('.')[0]) ? Control(a, out owner) : (object)a);
					}
				SysUIEnv.UIManager.ShowUIModule(typeof(UIModule).Assembly.GetType(words[1], true), args.ToArray());
				break;
			case "click":
				MonoBehaviour script;
				Component target = Control(words[1], out script);
				// A list row that is no button: the touch drags its list and lets go with the row at the snap point.
				if (target is IListItem && !(target is AutoSpriteControlBase))
				{
					target.transform.parent.GetComponent<UIScrollList>().ScrollToItem((IListItem)target, 0f);
					break;
				}
				AutoSpriteControlBase clicked = (AutoSpriteControlBase)target;
				string handler = words.Length > 2 ? words[2] : null;
				if (handler != null && !HasMethod(script, handler))
					script = walked.FindLast(s => HasMethod(s, handler)) ?? script;
				// While the game locks input a touch reaches no control.
				if (!UIManager.Instance.InputEnabled)
					screen.WriteLine("! the tap does nothing: the game has locked input");
				else if (!clicked.Tap(script, handler))
					screen.WriteLine("! the tap is refused: " + (!clicked.controlIsEnabled || clicked.IsHidden() || !clicked.gameObject.activeInHierarchy ? "the control is disabled or hidden"
						: "no handler " + (handler ?? clicked.methodToInvoke) + " takes a " + clicked.GetType().Name));
				break;
			case "type":
				((ControlBase)Control(words[1], out script)).Text = words.Length > 2 ? words[2] : "";
				break;
			case "drag":
				if (!UIManager.Instance.InputEnabled)
					screen.WriteLine("! the drag does nothing: the game has locked input");
				else
					((UIButton)Control(words[1], out script)).Drag((IUIObject)Control(words[2], out script));
				break;
			case "event":
				// An event of the missing clip data: the engine calls the event's function, with its
				// text, on the scripts of the animated object.
				string[] ev = words[2].Split(new char[] { ' ' }, 2);
				foreach (MonoBehaviour mb in Control(words[1], out script).gameObject.GetComponents<MonoBehaviour>())
				{
					MethodInfo function = mb.GetType().GetMethod(ev[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (function != null)
						function.Invoke(mb, function.GetParameters().Length == 0 ? null : new object[] { ev.Length > 1 ? ev[1] : null });
				}
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
		Frames(10);
		return true;
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			EngineLoop.RunFrame();
	}

	private static UIModule Module(string path)
	{
		string name = path.Split('.')[0];
		foreach (UIModule m in Modules())
			if (m.GetType().Name == name)
				return m;
		throw new ArgumentException("no module " + name + " on screen");
	}

	// The control a path names: fields, list rows as list[i], and fields of plain objects in lists;
	// the script that holds the last field handles its clicks, or else the nearest script the path
	// went through that has the handler. A button wired only in the missing prefab gets a blank one.
	private static Component Control(string path, out MonoBehaviour script)
	{
		script = Module(path);
		walked.Clear();
		walked.Add(script);
		Component control = null;
		object plain = null;
		foreach (string part in path.Substring(path.IndexOf('.') + 1).Split('.'))
		{
			string name = part.Split('[')[0];
			// A field of an element (not a control) or of a plain object that the path reached belongs to it.
			object owner = plain ?? (control is MonoBehaviour && !(control is ControlBase) && !(control is UIScrollList) ? control : script);
			FieldInfo field = null;
			foreach (FieldInfo f in Fields(owner))
				if (f.Name == name)
					field = f;
			// Else a field of the game's script on the reached object or above it (the 3-D model a control sits on).
			for (Transform t = control == null || plain != null ? null : control.transform; field == null && t != null; t = t.parent)
				foreach (MonoBehaviour mb in t.gameObject.GetComponents<MonoBehaviour>())
					foreach (FieldInfo f in mb.GetType().Assembly == typeof(UIModule).Assembly && !(mb is UIModule) ? Fields(mb) : new FieldInfo[0])
						if (f.Name == name)
						{
							field = f;
							owner = mb;
						}
			object value = field != null ? field.GetValue(owner) : null;
			if (value is System.Collections.IList && part.EndsWith("]"))
				value = ((System.Collections.IList)value)[int.Parse(part.Split('[')[1].TrimEnd(']'))];
			plain = value != null && !(value is Component) && !(value is System.Collections.IList) ? value : null;
			if (plain != null)
				continue;
			if (value is MonoBehaviour && !(value is ControlBase) && !(value is UIScrollList))
				walked.Add(script = (MonoBehaviour)value); // an element's script (such as a board tile) owns its fields
			control = value as Component;
			if (control == null)
			{
				GameObject blank = new GameObject(name);
				blank.transform.parent = script.transform;
				control = blank.AddComponent<UIButton>();
			}
			if (control is UIScrollList && part.EndsWith("]"))
			{
				IListItem row = ((UIScrollList)control).GetItem(int.Parse(part.Split('[')[1].TrimEnd(']')));
				control = RowControl(row);
				script = RowScript(row) ?? script;
				walked.Add(script);
			}
		}
		return control;
	}

	private static bool HasMethod(MonoBehaviour script, string name)
	{
		for (Type t = script.GetType(); t != null; t = t.BaseType)
			if (t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) != null)
				return true;
		return false;
	}

	private static List<UIModule> Modules()
	{
		List<UIModule> list = new List<UIModule>();
		Transform t = UIManager.Instance.transform;
		for (int i = 0; i < t.childCount; i++)
		{
			UIModule m = t.GetChild(i).GetComponent<UIModule>();
			if (m != null && m.gameObject.activeSelf)
				list.Add(m);
		}
		return list;
	}

	private static IEnumerable<FieldInfo> Fields(object obj)
	{
		for (Type t = obj.GetType(); t != null && t != typeof(UIModule) && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				yield return f;
	}

	private static void Print(TextWriter output)
	{
		output.WriteLine("--- screen (" + SysGameStateMachine.Instance.CurrentState.GetType().Name + ") ---");
		foreach (UIModule m in Modules())
		{
			output.WriteLine("[" + m.GetType().Name + "]");
			PrintControls(output, m, "  ");
		}
	}

	// Each control's text and state, and each list's rows with the controls of their scripts; an
	// element of a plain list prints its controls and those of its own elements (a few levels deep).
	private static void PrintControls(TextWriter output, MonoBehaviour script, string prefix, int depth = 0)
	{
		foreach (FieldInfo f in Fields(script))
		{
			PrintControl(output, prefix + f.Name, f.GetValue(script) as ControlBase);
			if (depth > 0 && depth < 3 && IsElement(f.GetValue(script)))
				PrintControls(output, (MonoBehaviour)f.GetValue(script), prefix + f.Name + ".", depth + 1);
			System.Collections.IList controls = f.GetValue(script) as System.Collections.IList;
			for (int i = 0; controls != null && i < controls.Count; i++)
			{
				PrintControl(output, prefix + f.Name + "[" + i + "]", controls[i] as ControlBase);
				if (depth < 3 && IsElement(controls[i]))
					PrintControls(output, (MonoBehaviour)controls[i], prefix + f.Name + "[" + i + "].", depth + 1);
			}
			UIScrollList list = f.GetValue(script) as UIScrollList;
			for (int i = 0; list != null && i < list.Count; i++)
			{
				IListItem row = list.GetItem(i);
				output.WriteLine(prefix + f.Name + "[" + i + "]: \"" + RowControl(row).Text + "\"");
				if (RowScript(row) != null)
					PrintControls(output, RowScript(row), prefix + f.Name + "[" + i + "].");
			}
		}
	}

	// A script of the game's own that is neither a module nor a control.
	private static bool IsElement(object value)
	{
		return value is MonoBehaviour && !(value is UIModule) && !(value is ControlBase) && !(value is UIScrollList) && value.GetType().Assembly == typeof(UIModule).Assembly;
	}

	// A row's control: the button on its object, else the row (its container) itself.
	private static ControlBase RowControl(IListItem row)
	{
		AutoSpriteControlBase button;
		return row.Template.TryGetComponent(out button) ? button : (ControlBase)row;
	}

	// A row's script: the container's data, or the game's own script on the row or above it.
	private static MonoBehaviour RowScript(IListItem row)
	{
		if (row.Data is MonoBehaviour)
			return (MonoBehaviour)row.Data;
		for (Transform t = row.Template.transform; t != null; t = t.parent)
			foreach (MonoBehaviour mb in t.gameObject.GetComponents<MonoBehaviour>())
				if (mb.GetType().Assembly == typeof(UIModule).Assembly && !(mb is UIModule))
					return mb;
		return null;
	}

	private static void PrintControl(TextWriter output, string name, ControlBase c)
	{
		if (c != null)
			output.WriteLine(name + " (" + c.GetType().Name + "): \"" + c.Text + "\""
				+ (c is UIStateToggleBtn ? " [state " + ((UIStateToggleBtn)c).CurState + "]" : "")
				+ (c.IsHidden() || !c.gameObject.activeInHierarchy ? " [hidden]" : "")
				+ (c is AutoSpriteControlBase && !((AutoSpriteControlBase)c).controlIsEnabled ? " [disabled]" : ""));
	}
}
