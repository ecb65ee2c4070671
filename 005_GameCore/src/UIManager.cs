using System;
using UnityEngine;

/// <summary>
/// Shows, hides and finds the UI modules. Each module is created on first use as a child of the
/// manager's object and stays loaded; a hidden module is inactive.
/// </summary>
public class UIManager : MonoBehaviour
{
	public static UIManager Instance { get; private set; }

	private readonly _UILayer layer = new _UILayer();

	private void Awake()
	{
		Instance = this;
	}

	public bool ShowUIModule(Type type, params object[] userDatas)
	{
		UIModule module = GetUIModule(type);
		if (module == null)
		{
			GameObject go = new GameObject(type.Name);
			go.transform.parent = transform;
			module = (UIModule)go.AddComponent(type);
			module.IsLoaded = module.Initialize();
		}
		module.gameObject.SetActive(true);
		return module.OnShow(layer, userDatas);
	}

	public void HideUIModule(Type type)
	{
		UIModule module = GetUIModule(type);
		if (module != null && module.gameObject.activeSelf)
		{
			module.OnHide();
			module.gameObject.SetActive(false);
		}
	}

	public bool IsUIModuleShown(Type type)
	{
		UIModule module = GetUIModule(type);
		return module != null && module.gameObject.activeSelf;
	}

	public T GetUIModule<T>() where T : UIModule
	{
		return GetUIModule(typeof(T)) as T;
	}

	public UIModule GetUIModule(Type type)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			UIModule module = transform.GetChild(i).GetComponent<UIModule>();
			if (module != null && module.GetType() == type)
			{
				return module;
			}
		}
		return null;
	}
}
