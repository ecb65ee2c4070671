// Small working replacement of the UI control library: the scroll list, which keeps its items in a
// list under its own transform and lays them out one cell apart; list item containers; the child
// layout control; and the drag scroller's state.
using System.Collections.Generic;
using UnityEngine;

public interface IListItem
{
	object Data { get; set; }
	int Index { get; }
	GameObject Template { get; }
}

public class UIListItemContainer : ControlBase, IListItem
{
	public SpriteText spriteText;

	public int Index { get; internal set; }

	public GameObject Template
	{
		get { return gameObject; }
	}
}

public class UIScrollList : MonoBehaviour
{
	public delegate void ItemRenderHandler(IListItem item);

	private readonly List<IListItem> items = new List<IListItem>();
	private ItemRenderHandler snapListeners;
	public bool lockUpdate;
	public float cellWidth, cellHeight;
	public UIAlignment.AnchorType snapEasing;
	public GameObject[] sceneItems = new GameObject[0];
	// Scroll position from 0 (first item) to 1 (last item).
	public float ScrollPosition;

	public int Count
	{
		get { return items.Count; }
	}

	public Transform table
	{
		get { return transform; }
	}

	// The items placed in the scene join the list when it starts.
	private void Start()
	{
		foreach (GameObject go in sceneItems)
			InsertItem(go);
	}

	// Adds an item (a container or its GameObject) at position, or at the end for -1. A GameObject
	// without a container gets a blank one (missing prefab data).
	public void InsertItem(Object item, int position = -1, bool updatePosition = true, string text = null, bool doEasing = false)
	{
		GameObject go = item as GameObject;
		IListItem listItem = go == null ? (IListItem)item : (go.GetComponent<IListItem>() ?? go.AddComponent<UIListItemContainer>());
		items.Insert(position < 0 ? items.Count : position, listItem);
		Component c = (Component)listItem;
		c.transform.parent = transform;
		Reposition();
	}

	// The item at index, or null past either end.
	public IListItem GetItem(int index)
	{
		return index >= 0 && index < items.Count ? items[index] : null;
	}

	public void RemoveItem(IListItem item, bool destroy, bool updatePosition = true, bool doEasing = false)
	{
		RemoveItem(items.IndexOf(item), destroy, updatePosition, doEasing);
	}

	// Takes the item out of the list; destroy also destroys its GameObject.
	public void RemoveItem(int index, bool destroy, bool updatePosition = true, bool doEasing = false)
	{
		Component c = (Component)items[index];
		items.RemoveAt(index);
		c.transform.parent = null;
		if (destroy)
			Destroy(c.gameObject);
		Reposition();
	}

	public void ClearList(bool destroy)
	{
		while (items.Count > 0)
			RemoveItem(items.Count - 1, destroy);
	}

	public void ScrollListTo(float pos)
	{
		ScrollPosition = pos;
	}

	// Scrolls so that the item is in view and tells the snap listeners that it was snapped to.
	public void ScrollToItem(int index, float scrollTime, UIAlignment.AnchorType easing = UIAlignment.AnchorType.Left, float offset = 0f)
	{
		ScrollPosition = items.Count > 1 ? (float)index / (items.Count - 1) : 0f;
		if (snapListeners != null && index >= 0 && index < items.Count)
			snapListeners(items[index]);
	}

	public void ScrollToItem(IListItem item, float scrollTime, UIAlignment.AnchorType easing = UIAlignment.AnchorType.Left, float offset = 0f)
	{
		ScrollToItem(items.IndexOf(item), scrollTime, easing, offset);
	}

	public void AddSnapListener(ItemRenderHandler listener)
	{
		snapListeners += listener;
	}

	public void RemoveSnapListener(ItemRenderHandler listener)
	{
		snapListeners -= listener;
	}

	// Keeps the items' indexes and lays them out one cell apart, unless updates are locked.
	public void Reposition()
	{
		for (int i = 0; i < items.Count; i++)
		{
			((UIListItemContainer)items[i]).Index = i;
			if (!lockUpdate)
				((Component)items[i]).transform.localPosition = new Vector3(i * cellWidth, -i * cellHeight, 0f);
		}
	}
}

// Lays out its children; hiding a child deactivates it so the others close up.
public class UIChildLayoutControl : MonoBehaviour
{
	public Transform[] childLayoutControls;

	// Returns whether the child is now active in the hierarchy.
	public bool HideChildObject(GameObject child, bool hide)
	{
		child.SetActive(!hide);
		return child.activeInHierarchy;
	}

	public bool SetChildVisible(GameObject child, bool visible)
	{
		return HideChildObject(child, !visible);
	}
}

// The drag scroller: its scroll value and angles, and whether it is touched or changing row.
public class UIScroller : MonoBehaviour
{
	public Vector2 scrollValue, m_curAngles, m_scrollBarValue, m_defaultAngles;
	public bool isTouched, changedSomeRow;
}
