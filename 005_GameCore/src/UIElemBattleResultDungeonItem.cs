/*
 * Shows a battle-result item icon and its name label. The count reaches the icon only for asset
 * types 7 and 255, and other items get the id alone.
 */
using ClientServerCommon;
using GameCore;
using UnityEngine;

public class UIElemBattleResultDungeonItem : MonoBehaviour
{
    public UIElemAssetIcon itemIcon;

    public void SetItem(int itemId, int count)
    {
        int assetType = IDSeg.ToAssetType(itemId);
        if (assetType == 7)
        {
            this.itemIcon.SetData(itemId, count);
        }
        else if (assetType == 255)
        {
            this.itemIcon.SetData(itemId, count);
        }
        else
        {
            this.itemIcon.SetData(itemId);
        }
        this.itemIcon.border.Text = AttributeTextHelper.GetName(itemId);
    }
}
