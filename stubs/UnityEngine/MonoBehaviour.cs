// Plain stand-in of the Unity engine: MonoBehaviour with coroutines and Invoke by method name,
// run by EngineLoop, the frame loop that the example host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = EngineLoop.Find(GetType(), methodName, value == null ? 0 : 1);
			if (m == null)
				return null;
			IEnumerator routine = (IEnumerator)m.Invoke(this, value == null ? null : new object[] { value });
			Coroutine co = new Coroutine(this, methodName, routine);
			EngineLoop.coroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in EngineLoop.coroutines)
				if (co.owner == this && co.name == methodName)
					co.done = true;
		}

		public void Invoke(string methodName, float time)
		{
			// A destroyed behaviour's pending calls are dropped.
			EngineLoop.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, delegate { if (EngineLoop.behaviours.Contains(this)) EngineLoop.Call(this, methodName); }));
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly string name;
		internal bool done;
		private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		private float resumeAt;

		internal Coroutine(MonoBehaviour owner, string name, IEnumerator routine)
		{
			this.owner = owner;
			this.name = name;
			stack.Push(routine);
		}

		internal void Step()
		{
			if (done || Time.time < resumeAt)
				return;
			while (stack.Count > 0)
			{
				if (!stack.Peek().MoveNext())
				{
					stack.Pop();
					continue;
				}
				object current = stack.Peek().Current;
				// A yielded Coroutine is neither a WaitForSeconds nor an IEnumerator, so its
				// caller resumes on the next frame, unlike Unity, where the caller waits until
				// that coroutine ends.
				if (current is WaitForSeconds)
					resumeAt = Time.time + ((WaitForSeconds)current).seconds;
				else if (current is IEnumerator)
				{
					stack.Push((IEnumerator)current);
					continue;
				}
				return;
			}
			done = true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step per frame, unlike Unity, where deltaTime is the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime = 1f / 30f;
		public static float time;
	}

	public static class Application
	{
		public static bool isQuitting;

		public static void OpenURL(string url)
		{
			Console.WriteLine("[engine] OpenURL " + url);
		}

		public static void Quit()
		{
			isQuitting = true;
		}
	}

	// The engine's frame loop: Start, Update, coroutines and Invoke, one frame per RunFrame.
	public static class EngineLoop
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();

		public static void RunFrame()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.enabled || !mb.gameObject.activeInHierarchy || !behaviours.Contains(mb))
					continue;
				if (!mb.started)
				{
					mb.started = true;
					Call(mb, "Start");
				}
				Call(mb, "Update");
			}
			// An inactive object's coroutines only pause here and go on once it is active again,
			// unlike Unity, which stops them when the object is deactivated.
			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner.gameObject.activeInHierarchy)
					co.Step();
			coroutines.RemoveAll(delegate(Coroutine co) { return co.done; });
			foreach (KeyValuePair<float, Action> due in invokes.ToArray())
			{
				if (due.Key <= Time.time)
				{
					invokes.Remove(due);
					due.Value();
				}
			}
		}

		internal static MethodInfo Find(Type type, string name, int argCount)
		{
			for (; type != null; type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argCount)
						return m;
			return null;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name, 0);
			if (m != null)
				m.Invoke(mb, null);
		}
	}
}
