/*
 * Shows one equipment card in a refine selection. SetEquipment stores the equipment, puts it on
 * the icon, sets the icon's Data back to this card and starts the card unselected. Selection is
 * the iconSelected state, where 0 means selected. The icon border copies the normal card style
 * when the card is selected and the gray style otherwise.
 */
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;
using GameCore;

public class UIElemEquipmentRefineCardItem : MonoBehaviour {
    public UIElemAssetIcon equipIcon;
    public UIBox iconSelected;

    private Equipment equip;

    public Equipment CardEquipment {
        get { return equip; }
    }

    public void SetEquipment(Equipment equip) {
        this.equip = equip;
        this.equipIcon.SetData(equip);
        this.equipIcon.Data = this;

        SetSelected(false);
    }

    public bool IsSelected() {
        return this.iconSelected.CurState == 0;
    }

    public void SetSelected(bool bSelected) {
        if(bSelected) {
            this.iconSelected.SetState(0);
            ButtonGroupUtil.CopyStyle(this.equipIcon.border, UIElemTemplate.Inst.iconBorderTemplate.iconCardNormal);
        } else {
            this.iconSelected.SetState(1);
            ButtonGroupUtil.CopyStyle(this.equipIcon.border, UIElemTemplate.Inst.iconBorderTemplate.iconCardGray);
        }
    }
}
