using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One slot of the line-up dialog: a formation or cheer position showing the avatar placed on it.
/// </summary>
public class UIElemLineUpAvatarItem : MonoBehaviour
{
	public UIElemAssetIcon avatarIconBtn;
	public GameObject grayMask;

	public DragHandler onDrag;

	public int Position;
	public int LineUpType;
	public bool IsDrag;

	private Avatar avatar;
	private bool isGray;

	public bool IsEmpty
	{
		get { return avatar == null; }
	}

	/// <summary>
	/// A gray slot is locked: it shows the mask and its icon cannot be touched.
	/// </summary>
	public bool IsGray
	{
		get { return isGray; }
		set
		{
			isGray = value;
			grayMask.SetActive(value);
			avatarIconBtn.border.controlIsEnabled = !value;
		}
	}

	// A drag of the icon goes to whoever handles this slot's drags.
	private void Awake()
	{
		avatarIconBtn.border.AddDragDelegate(delegate(DragEventArgs e) { if (onDrag != null) onDrag(e); });
	}

	public void Init(int position, int lineUpType)
	{
		Position = position;
		LineUpType = lineUpType;
	}

	public void SetElem(Avatar avatar)
	{
		this.avatar = avatar;
		if (avatar != null)
			avatarIconBtn.SetData(avatar);
		avatarIconBtn.Hide(avatar == null);
	}

	public Avatar GetElem()
	{
		return avatar;
	}
}
