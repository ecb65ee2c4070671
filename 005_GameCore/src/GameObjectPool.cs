using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out objects made after one template (list rows, effects) and takes them back for reuse.
/// An item is a new object named after the template; the scripts the template's prefab would carry
/// come with the item the way the engine supplies missing prefab data.
/// </summary>
public class GameObjectPool : MonoBehaviour
{
	public GameObject template;

	private readonly List<GameObject> released = new List<GameObject>();

	// A released item is reused before a new one is made; the item goes under the given parent, or
	// under the pool.
	public GameObject AllocateItem(GameObject parent = null)
	{
		GameObject item;
		if (released.Count > 0)
		{
			item = released[released.Count - 1];
			released.RemoveAt(released.Count - 1);
		}
		else
		{
			item = Instantiate(template);
		}
		item.transform.parent = (parent ?? gameObject).transform;
		item.SetActive(true);
		return item;
	}

	public T AllocateComponent<T>() where T : Component
	{
		return AllocateItem().GetComponent<T>();
	}

	public void Release(GameObject item)
	{
		item.SetActive(false);
		item.transform.parent = transform;
		released.Add(item);
	}
}
