/*
 * Draws one lineup slot: an avatar's icon, or a locked, add or plain background when no avatar is
 * given. SetAvatar decides what avatarIcon.Data holds, and GetAvatar and SetSelected read that
 * value back.
 */
using UnityEngine;
using ClientServerCommon;

public class UIElemLineUpAvatar : MonoBehaviour
{
    [AutoAssign] public UIElemAssetIcon avatarIcon;
    [AutoAssign] public AutoSpriteControlBase selectedLight;
 
	/// <summary>
	/// Data holds the avatar when one is given, and otherwise the slot position as an int. For the
	/// int case, GetAvatar returns null.
	/// </summary>
	public void SetAvatar(WeldaNix.ClientClass.Avatar avatar, bool isLock, int avatarPosition, bool isAddPos, GameCore.ClickCallbackInfo data)
    {//data不为空，底部按钮有效，否则无效
        if (avatar != null)
            avatarIcon.Data = avatar;
        else
            avatarIcon.Data = avatarPosition;

        // Every call resets the highlight; callers reapply it through SetSelected.
        selectedLight.Hide(true);
        avatarIcon.UpdateIconOperationBtn(true);
        if (data != null)
            avatarIcon.SetIcon(data.scriptWithMethodToInvoke, data.methodToInvoke);

        // An avatar wins over isLock, and isLock wins over isAddPos. The lock text indexes
        // positionOpenRequireLevels by avatarPosition, so the position must be a valid index
        // there.
        if (avatar != null)
            avatarIcon.SetData(avatar.ResourceId);
        else if (isLock)
            avatarIcon.SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconLockBgBtn,
                GameCore.LocalText.GetText("UIPnlSlotCantOpen_Text", ConfigDatabase.DefaultCfg.AvatarConfig.positionOpenRequireLevels[avatarPosition].requirePlayerLevel));
        else if (isAddPos)
            avatarIcon.SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconAddBgBtn, string.Empty);
        else
            avatarIcon.SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, string.Empty);
    }

	public WeldaNix.ClientClass.Avatar GetAvatar()
	{
		return avatarIcon.Data as WeldaNix.ClientClass.Avatar;
	}

    public void SetSelected (bool isLight)
	{
        // SetAvatar always stores either an avatar or a boxed int, so only a slot that was never
        // set forces the light off.
        if (avatarIcon.Data == null)
           	selectedLight.Hide(true);
        else
			selectedLight.Hide(!isLight);
	}
};
