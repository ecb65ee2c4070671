// The engine's part, and no more: creates the first scene's root object with the game's start
// component, runs frames, and stands in for the screen and touch input. After each command it
// prints the modules on screen with each control's text and state. Commands, one per line:
//   click <Module>.<field> [<handler>]   type <Module>.<field> <text>   open <Module> [args]
//   wait <frames>   quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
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
						int n;
						args.Add(int.TryParse(a, out n) ? (object)n : a);
					}
				SysUIEnv.UIManager.ShowUIModule(typeof(UIModule).Assembly.GetType(words[1], true), args.ToArray());
				break;
			case "click":
				Control(words[1]).GetComponent<AutoSpriteControlBase>().Tap(Module(words[1]), words.Length > 2 ? words[2] : null);
				break;
			case "type":
				Control(words[1]).GetComponent<AutoSpriteControlBase>().Text = words.Length > 2 ? words[2] : "";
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

	// The control a field names; a button wired only in the missing prefab gets a blank one.
	private static Component Control(string path)
	{
		UIModule module = Module(path);
		string field = path.Substring(path.IndexOf('.') + 1);
		foreach (FieldInfo f in Fields(module))
			if (f.Name == field)
				return (Component)f.GetValue(module);
		GameObject blank = new GameObject(field);
		blank.transform.parent = module.transform;
		return blank.AddComponent<UIButton>();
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
		for (Type t = obj.GetType(); t != typeof(UIModule) && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				yield return f;
	}

	private static void Print(TextWriter output)
	{
		output.WriteLine("--- screen ---");
		foreach (UIModule m in Modules())
		{
			output.WriteLine("[" + m.GetType().Name + "]");
			foreach (FieldInfo f in Fields(m))
			{
				Component c = f.GetValue(m) as Component;
				string text = c is AutoSpriteControlBase ? ((AutoSpriteControlBase)c).Text : c is SpriteText ? ((SpriteText)c).Text : null;
				if (text == null)
					continue;
				bool hidden = c is SpriteText ? ((SpriteText)c).IsHidden() : ((AutoSpriteControlBase)c).IsHidden();
				output.WriteLine("  " + f.Name + " (" + c.GetType().Name + "): \"" + text + "\""
					+ (hidden || !c.gameObject.activeSelf ? " [hidden]" : "")
					+ (c is AutoSpriteControlBase && !((AutoSpriteControlBase)c).controlIsEnabled ? " [disabled]" : ""));
			}
		}
	}
}
