using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One row of the avatar selection list: the avatar's icon and a select button.
/// </summary>
public class UIElemAvatarSelectListItem : MonoBehaviour
{
	public UIElemAssetIcon avatarIcon;
	public UIButton selectBtn;
	public GameObject selectedMark;

	public Avatar avatarData;
	public int indexInAvatarList;
	public bool isSelected;

	/// <summary>
	/// Shows the avatar; a click on the row calls the script's selectMethod, one on the icon its
	/// iconMethod.
	/// </summary>
	public void InitItem(Avatar avatar, MonoBehaviour script, string selectMethod, string iconMethod)
	{
		avatarData = avatar;
		avatarIcon.SetData(avatar);
		avatarIcon.SetIcon(script, iconMethod);
		selectBtn.Data = this;
		selectBtn.scriptWithMethodToInvoke = script;
		selectBtn.methodToInvoke = selectMethod;
	}

	public void SetSelectState(bool selected)
	{
		isSelected = selected;
		selectedMark.SetActive(selected);
	}

	public void InverseSelectState()
	{
		SetSelectState(!isSelected);
	}
}
