// Plain stand-in of the Unity engine (not the engine): the object model the game uses, with
// GameObjects, their components and active flags, and a frame loop (EngineLoop) that the example
// host drives. Prefabs are not here: a component added by the game gets blank placeholder objects
// for its unset serialized GameObject/Component fields, standing in for the missing prefab data.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy of a GameObject with the same kinds of components; a copy of a placeholder is one too.
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.placeholder = original.placeholder;
			foreach (Component c in original.components)
				if (!(c is Transform))
					copy.AddComponent(c.GetType());
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.destroyed = true;
				go.transform.parent = null;
				foreach (Component c in go.components)
					EngineLoop.behaviours.Remove(c as MonoBehaviour);
				while (go.transform.childCount > 0)
					Destroy(go.transform.GetChild(0).gameObject);
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				comp.gameObject.components.Remove(comp);
				EngineLoop.behaviours.Remove(comp as MonoBehaviour);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		// Stands for missing prefab data: it supplies the game's and UI library's scripts asked of it.
		internal bool placeholder;
		private bool active = true;
		public readonly Transform transform;
		public int layer;

		public GameObject() : this("GameObject")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			// A placeholder's animation and renderer are blank too (missing art).
			if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && (type.Assembly != typeof(Object).Assembly || type == typeof(Animation) || type == typeof(Renderer)))
				return AddComponent(Placeholders.Blank(type));
			return null;
		}

		// The components already there; unlike GetComponent, a placeholder supplies nothing.
		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T)
					found.Add(c as T);
			return found.ToArray();
		}

		// The component already there; unlike GetComponent, a placeholder supplies nothing.
		public bool TryGetComponent<T>(out T component) where T : class
		{
			component = null;
			foreach (Component c in components)
				if (component == null)
					component = c as T;
			return component != null;
		}

		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Placeholders.Fill(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				EngineLoop.behaviours.Add(mb);
				EngineLoop.Call(mb, "Awake");
			}
			return c;
		}

		// The legacy shortcut; where the missing art would hold the component, a blank one is added.
		public Animation animation
		{
			get { return GetComponent<Animation>() ?? AddComponent<Animation>(); }
		}

		public static GameObject Find(string name)
		{
			foreach (MonoBehaviour mb in EngineLoop.behaviours)
				if (mb.gameObject.name == name && !mb.gameObject.destroyed)
					return mb.gameObject;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>() ?? gameObject.AddComponent<Renderer>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// Stands in for the prefab data: unset serialized fields of GameObject and Component types get
	// blank objects, children of the component's GameObject, named after the field.
	internal static class Placeholders
	{
		private static int depth;

		internal static void Fill(Component owner)
		{
			if (depth > 3 || owner is Transform)
				return;
			depth++;
			try
			{
				for (Type t = owner.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!f.IsPublic || f.IsInitOnly || f.GetValue(owner) != null)
							continue;
						if (f.FieldType == typeof(GameObject))
							f.SetValue(owner, Child(owner, f.Name));
						else if (f.FieldType == typeof(Transform))
							f.SetValue(owner, Child(owner, f.Name).transform);
						else if (f.FieldType.IsArray || (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
							f.SetValue(owner, BlankList(owner, f));
						else if (f.FieldType.Name == "UIListItemContainer")
							// A list row's container is the row's own object.
							f.SetValue(owner, owner.gameObject.GetComponent(f.FieldType) ?? owner.gameObject.AddComponent(f.FieldType));
						// Engine components of their own kind (an Animation, a Camera...) too, not general script references.
						else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.FieldType != owner.GetType() && (f.FieldType.Assembly != typeof(Object).Assembly || !f.FieldType.IsAssignableFrom(typeof(MonoBehaviour))))
							f.SetValue(owner, Child(owner, f.Name).AddComponent(Blank(f.FieldType)));
					}
				}
			}
			finally
			{
				depth--;
			}
		}

		// A serialized list: of objects or components, blank ones; of numbers and other plain values,
		// zeros; of other values, empty. Its length is the missing prefab data's where the code reads
		// fixed slots (0 where the code adds and wires every element itself), else ListLength.
		private const int ListLength = 3;

		private static readonly Dictionary<string, int> prefabListLengths = new Dictionary<string, int>
		{
			{ "UIPnlTowerBossRewardPreview.avatars", 6 }, { "UIPnlTowerBossRewardPreview.avatarTypes", 6 },
			{ "UIPnlTowerBossRewardPreview.rewards", 4 }, { "UIElemTowerRankingListReward.rewardIcons", 4 },
			{ "UIPnlActivityJiangHuWelfare.rewards", 4 },
			{ "UIPnlAvatar.battlePosArray", 6 }, { "UIPnlViewAvatar.battlePosArray", 6 }, { "UIDlgLineUpAvatars.lineUpAvatars", 6 },
			{ "UIElemAvatarPageListItem.avatarList", 5 }, { "UIPnlPVETranscript.chessGrids", 0 },
			{ "UIDlgGuildLucyWheel.grids", 4 }, { "UIDlgGuildFoodDistribution.textFoodNum", 4 }, { "UIDlgGuildFoodDistribution.textGuildPos", 4 }, { "UIDlgGuildFoodDistribution.textRoleNum", 4 },
		};

		// The kind of a blank: where the code declares the controls' base, the prefab holds a button.
		internal static Type Blank(Type type)
		{
			return type.Name == "AutoSpriteControlBase" ? type.Assembly.GetType("UIButton") : type;
		}

		private static object BlankList(Component owner, FieldInfo f)
		{
			int length;
			if (!prefabListLengths.TryGetValue(f.DeclaringType.Name + "." + f.Name, out length))
				length = ListLength;
			Type element = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
			bool blanks = element == typeof(GameObject) || element == typeof(Transform) || (typeof(Component).IsAssignableFrom(element) && !element.IsAbstract && element.Assembly != typeof(Object).Assembly);
			System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
			for (int i = 0; element.IsValueType && i < length; i++)
				list.Add(Activator.CreateInstance(element));
			for (int i = 0; blanks && i < length; i++)
			{
				GameObject go = Child(owner, f.Name + i);
				list.Add(element == typeof(GameObject) ? go : element == typeof(Transform) ? (object)go.transform : go.AddComponent(Blank(element)));
			}
			if (!f.FieldType.IsArray)
				return list;
			Array array = Array.CreateInstance(element, list.Count);
			list.CopyTo(array, 0);
			return array;
		}

		private static GameObject Child(Component owner, string name)
		{
			GameObject go = new GameObject(name);
			go.placeholder = true;
			go.transform.parent = owner.transform;
			return go;
		}
	}
}
