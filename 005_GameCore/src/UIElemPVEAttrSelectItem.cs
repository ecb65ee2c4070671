/*
 * One selectable attribute bonus within a row. Setup shows the base and extra percentages, keeps
 * the info and extra pair as Data, and stores the row's item list. Toggle flips this item and,
 * when it turns on, clears every other item in that list, so toggling leaves at most one item
 * selected.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIElemPVEAttrSelectItem : MonoBehaviour {
    [AutoAssign] public UIButton selectBtn;
    [AutoAssign] public UIElemAssetIcon attributeIcon;
    [AutoAssign] public SpriteText origionAttrAddition;
    [AutoAssign] public SpriteText extraAttrAddition;
    [AutoAssign] public AutoSpriteControlBase selectIcon;

    private bool isSelected;
    public bool IsSelected { get { return isSelected; } }

    /// <summary>
    /// PVE_AddActributeDesc内表述加成多少 int表述额外加或减
    /// </summary>

    private KeyValuePair<PVE_AddAttributeDesc, int> data;
    /// <summary>
    /// 本行列表
    /// </summary>
    private List<UIElemPVEAttrSelectItem> attrSelectItems;

    /// <summary>
    /// Gives this item's position in the list passed to Setup, or -1 if it is not in that list.
    /// Setup must run first.
    /// </summary>
    public int Index { get { return attrSelectItems.IndexOf(this); } }
    public KeyValuePair<PVE_AddAttributeDesc, int> Data{ get { return data; }}

    public void Setup (PVE_AddAttributeDesc info, int extra, List<UIElemPVEAttrSelectItem> attrSelectItems)
    {
        selectBtn.Data = this;

		attributeIcon.SetData(info.PveBuffId);
        origionAttrAddition.Text = GameCore.LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", info.AddPercent);
        // An extra of zero or more uses the addition text, and a negative extra uses the reduction
        // text; for example, -5 picks the reduction text.
        extraAttrAddition.Text = GameCore.LocalText.GetText((extra>=0?"UIPnlPVEAttrAddition_Label_ExtraAttrAddition" : "UIPnlPVEAttrAddition_Label_ExtraAttrReduction"), extra);

        data = new KeyValuePair<PVE_AddAttributeDesc, int>(info, extra);

        attributeIcon.LnkUI = this;

        this.attrSelectItems = attrSelectItems;

        //默认都是不选中的 方便之后做选中开销
        SetSelected(false);
    }

    public void Toggle()
    {
        isSelected = !isSelected;
        selectIcon.Hide(!isSelected);

        //选中一个之后，清理其他选择状态
        if (isSelected)
            foreach (UIElemPVEAttrSelectItem item in attrSelectItems)
                if (item != this)
                    item.SetSelected(false);
    }

    /// <summary>
    /// 每次只能有一个物品被选定
    /// </summary>
    private void SetSelected (bool isSelected)
    {
        this.isSelected = isSelected;
        selectIcon.Hide(!isSelected);
    }
}
