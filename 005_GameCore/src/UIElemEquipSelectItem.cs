/*
 * Drives one row of an equipment selection list. Selection is the btnAlter box state, where 0
 * means selected and 1 means not, and the row background is switched to match. Selecting a row
 * whose owner label is not empty also shows a tip naming the avatar that wears the equipment.
 * GetEquipOwnerText builds an owner label from the local player's avatars.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;
using UnityEngine;

public partial class UIElemEquipSelectItem : MonoBehaviour {
    public UIListItemContainer container;
    public SpriteText equipName;
    public SpriteText equipValue;
    public SpriteText equipOwner;
    public SpriteText equipQuality;
    public AutoSpriteControlBase equipAttrIcon;
    public UIElemAssetIcon equipIcon;
    public UIBox btnAlter;
    public UIButton itemBgIcon;
    public Equipment equip;

    public bool IsSelected() {
        return btnAlter.CurState == 0;
    }

    public void SetSelected(bool bSelected) {
        if (bSelected) {
            // A non-empty owner label is taken to mean the equipment is worn, and the tip is shown
            // before the state changes.
            if (!equipOwner.Text.Equals(string.Empty)) {
                string str = string.Format(LocalText.GetText("UIEquipment_Has_EquipOn"), AttributeTextHelper.GetName(SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(equip.AvatarGUID).ResourceId));
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { str });
            }
            btnAlter.SetState(0);
        } else {
            btnAlter.SetState(1);
        }
        UIElemTemplate.Inst.listItemBgTemplate.SetBackground(itemBgIcon, bSelected);
    }

    public string GetEquipOwnerText(Equipment equip) {
        if(equip.AvatarGUID.Equals(string.Empty)) {
            return string.Empty;
        }

        int avatarID = 0;
        // The loop keeps the last matching avatar, and if none match, avatarID stays 0 and 0 is
        // passed to GetName.
        foreach(Avatar avatar in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars) {
            if(avatar.Guid == equip.AvatarGUID) {
                avatarID = avatar.ResourceId;
            }
        }

        string owner = AttributeTextHelper.GetName(avatarID);
        return string.Format(LocalText.GetText("UIPackage_EquipmentOwner"), owner);
    }
}
