/*
 * Lets the player choose gear of one type for an avatar and sends the change. OnShow stores the
 * gear being replaced, the avatar guid and the type. FillEquipmentsData then builds a sorted list
 * of the player's gear of that type that is not already on that avatar. FillData appends that list
 * to scrollList sMaxRows at a time, keeping a trailing "more" row while entries remain. Selection
 * lives on the rows; HighlightEquipment deselects every other row and OnClickAlterEquipment sends
 * the selected one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;
using GameCore;

public class UIPnlSelectEquipmentList : UIModule
{
    /// <summary>
    /// Rows appended by each FillData call.
    /// </summary>
    private const int sMaxRows = 20;
    public UIScrollList scrollList;
    public GameObjectPool objectPool;
    public GameObjectPool moreItemPool;
    public UIButton tabButton;
    public SpriteText emptyTip;

    private List<WeldaNix.ClientClass.Equipment> equipmentsToFillList = new List<WeldaNix.ClientClass.Equipment>();
    /// <summary>
    /// Gear being replaced; null means its guid is sent as empty.
    /// </summary>
    private WeldaNix.ClientClass.Equipment oldEquip = null;
    private string avatarGUID = null;
    private int equipType = 0;
    /// <summary>
    /// Index of the next candidate to append; -1 until FillEquipmentsData runs.
    /// </summary>
    private int currentPosition = -1;
    
    public override bool OnShow(_UILayer layer, params object[] uiArguments)
    {
        if (base.OnShow(layer, uiArguments) == false)
        {
            return false;
        }

        // The first argument may be null for an empty slot; the third must be a boxed int.
        WeldaNix.ClientClass.Equipment oldEquip = uiArguments[0] as WeldaNix.ClientClass.Equipment;
        this.oldEquip = oldEquip;
        this.avatarGUID = uiArguments[1] as string;
        this.equipType = (int)uiArguments[2];

        tabButton.controlIsEnabled = false;
        tabButton.Text = ClientServerCommon.TypeNameContainer<ClientServerCommon.EquipmentConfig._Type>.GetDisplayNameByType(equipType, ClientServerCommon.ConfigDatabase.DefaultCfg);

        InitUI();

        // FillData starts only when there is at least one candidate; otherwise FillEquipmentsData
        // has already shown the empty tip.
        if (FillEquipmentsData())
        {
            StartCoroutine("FillData");
        }

        return true;
    }

    public override void OnHide()
    {
        InitUI();
        base.OnHide();
    }

    void InitUI()
    {
        StopCoroutine("FillData");
        equipmentsToFillList.Clear();
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0.0f;
        this.currentPosition = -1;
        emptyTip.Text = string.Empty;
    }

    /// <summary>
    /// Rebuilds the candidates, resets currentPosition to 0, sets or clears the empty tip, and
    /// returns whether any candidate exists.
    /// </summary>
    bool FillEquipmentsData()
    {
        this.equipmentsToFillList.Clear();
        foreach (Equipment equipment in SysLocalDataBase.LocalDataBase.LocalPlayer.Equipments)
        {
            if (equipType != AttributeTextHelper.GetTypeOfEquipment(equipment.ResourceId))
                continue;
            // Gear already on this avatar is left out.
            if (equipment.AvatarGUID.Equals(this.avatarGUID))
                continue;
            this.equipmentsToFillList.Add(equipment);
        }
        equipmentsToFillList.Sort(AvatarComparer.CompareEquipment);
        this.currentPosition = 0;

        if (equipmentsToFillList.Count <= 0)
        {
            if (!emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Equip")))
            {
                emptyTip.Text = LocalText.GetText("UIEmptyList_Equip");
            }
        }

        if (equipmentsToFillList.Count > 0)
        {
            if (!emptyTip.Text.Equals(string.Empty))
            {
                emptyTip.Text = string.Empty;
            }
        }

        return equipmentsToFillList.Count > 0;
    }

    IEnumerator FillData()
    {
        yield return null;

        int i;
        // With 45 candidates, three calls append 0..19, 20..39 and 40..44, leaving currentPosition
        // at 45.
        for (i = this.currentPosition; i < this.currentPosition + sMaxRows && i < this.equipmentsToFillList.Count; ++i)
        {
            UIElemEquipSelectItem itemData = objectPool.AllocateItem().GetComponent<UIElemEquipSelectItem>();
            itemData.InitItem(this.equipmentsToFillList[i]);
            // When the "more" row is last, new rows go in just before it so it stays at the
            // bottom.
            if (!HaveAlterItemData())
            {
                scrollList.InsertItem(itemData.container);
            }
            else
            {
                scrollList.InsertItem(itemData.container, scrollList.Count - 1);
            }
        }
        this.currentPosition = i;

        // The "more" row is added while candidates remain and removed once all are shown.
        if (this.currentPosition < this.equipmentsToFillList.Count)
        {
            if (!HaveAlterItemData())
            {
                AddAlterItem();
            }
        }
        else if (HaveAlterItemData())
        {
            RemoveAlterItem();
        }
    }

    /// <summary>
    /// True when the list's last row is not a gear row, meaning the last row is the "more" row. For
    /// an empty list this is false, so the first row is appended plainly.
    /// </summary>
    bool HaveAlterItemData()
    {
        return scrollList.Count != 0 && !(scrollList.GetItem(scrollList.Count - 1).Data is UIElemEquipSelectItem);
    }

    void AddAlterItem()
    {
        scrollList.InsertItem(moreItemPool.AllocateItem());
    }

    void RemoveAlterItem()
    {
        scrollList.RemoveItem(scrollList.Count - 1, false);
    }

    /// <summary>
    /// Appends the next page; stopping first keeps a single fill running.
    /// </summary>
    void OnMoreCardShow(UIButton btn)
    {
        StopCoroutine("FillData");
        StartCoroutine("FillData");
    }

    /// <summary>
    /// Opens UI module 49 for the gear and passes HighlightEquipment as the callback.
    /// </summary>
    void OnIconClick(UIButton btn)
    {
        UIElemAssetIcon icon = btn.Data as UIElemAssetIcon;
        UIElemEquipSelectItem itemData = icon.Data as UIElemEquipSelectItem;

        UIPnlEquipmentInfo.OnSelected onSelected = new UIPnlEquipmentInfo.OnSelected(HighlightEquipment);
        SysUIEnv.UIManager.ShowUIModule(49, new object[] { itemData.equip, false, true, false, false, onSelected, false, true });
    }

    void OnAlterClick(UIButton btn)
    {
        UIElemEquipSelectItem itemData = btn.Data as UIElemEquipSelectItem;
        this.HighlightEquipment(itemData.equip);
    }

    /// <summary>
    /// Flips the row whose gear guid matches and deselects all other rows, so choosing a selected
    /// row again leaves nothing selected. Any row with non-null Data is treated as a gear row.
    /// </summary>
    public void HighlightEquipment(WeldaNix.ClientClass.Equipment equipment)
    {
        for (int i = 0; i < this.scrollList.Count; i++)
        {
            if (this.scrollList.GetItem(i).Data != null)
            {
                UIElemEquipSelectItem equipItem = (this.scrollList.GetItem(i).Data as UIElemEquipSelectItem);
                if (equipItem.equip.Guid.Equals(equipment.Guid))
                {
                    equipItem.SetSelected(!equipItem.IsSelected());
                }
                else
                {
                    equipItem.SetSelected(false);
                }
            }
        }
    }

    /// <summary>
    /// Returns the first selected gear row, or null when none is.
    /// </summary>
    UIElemEquipSelectItem GetSelectState()
    {
        for (int i = 0; i < this.scrollList.Count; ++i)
        {
            if (this.scrollList.GetItem(i).Data != null)
            {
                UIElemEquipSelectItem equipItem = (this.scrollList.GetItem(i).Data as UIElemEquipSelectItem);
                if (equipItem.IsSelected())
                {
                    return equipItem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// With no selection the panel hides; otherwise it sends the avatar guid, the new gear guid and
    /// the old gear guid, which is empty when no gear was replaced.
    /// </summary>
    void OnClickAlterEquipment(UIButton btn)
    {
        UIElemEquipSelectItem equipItem = GetSelectState();
        if (equipItem == null)
        {
            HideSelf();
            return;
        }

        string oldEquipGuid = (this.oldEquip != null) ? this.oldEquip.Guid : string.Empty;
        GameContext.RequestSender.Send(new AlterEquipmentRequest(avatarGUID, equipItem.equip.Guid, oldEquipGuid));
    } 
}
