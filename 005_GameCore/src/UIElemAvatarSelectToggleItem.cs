using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// An avatar icon that can be ticked, used to pick avatars to feed or to spend.
/// </summary>
public class UIElemAvatarSelectToggleItem : MonoBehaviour
{
	public UIElemAssetIcon avatarIcon;
	public GameObject checkMark;
	public GameObject grayMask;

	public Avatar avatarData;
	public bool isChecked;

	/// <summary>
	/// Shows the avatar, or hides the icon for null; the icon carries this item.
	/// </summary>
	public void SetAvatar(Avatar avatar)
	{
		avatarData = avatar;
		if (avatar != null)
			avatarIcon.SetData(avatar);
		avatarIcon.Hide(avatar == null);
		avatarIcon.Data = this;
	}

	public void SetSelected(bool selected)
	{
		isChecked = selected;
		checkMark.SetActive(selected);
	}

	public void OnStateChange()
	{
		SetSelected(!isChecked);
	}

	public void SetGray(bool gray)
	{
		grayMask.SetActive(gray);
		avatarIcon.border.controlIsEnabled = !gray;
	}
}
