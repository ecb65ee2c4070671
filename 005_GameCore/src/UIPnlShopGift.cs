/*
 * Builds the gift page of the shop. The filler coroutine adds a row for each good that is not
 * status 5, has a config entry of goods type 0 and item type 4, and whose show levels are within
 * the cached player and VIP levels. Update rebuilds the list whenever either level differs from
 * the cached value.
 */
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIPnlShopGift : UIPnlShopPageBase
{
    // 自动生成的UI组件，请勿改动！！！

    // 自动生成的UI组件结束

    private int displayPlayerLevel;
    private int displayVipLevel;

    public UIPnlShopGift()
    {
    }

    /// <summary>
    /// Rebuilds using the levels Update last cached.
    /// </summary>
    public void RefreshGiftList()
    {
        ClearItems();
        StartCoroutine("FillData");
    }

    protected override void Update()
    {
        base.Update();
        if (displayPlayerLevel != SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level || displayVipLevel != SysLocalDataBase.LocalDataBase.LocalPlayer.VipLevel)
        {
            displayPlayerLevel = SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level;
            displayVipLevel = SysLocalDataBase.LocalDataBase.LocalPlayer.VipLevel;
            scrollList.ClearList(false);
            // The running filler is stopped by name before it restarts, so an earlier fill cannot
            // keep adding rows after the clear.
            StopCoroutine("FillData");
            StartCoroutine("FillData");
        }
    }

    private IEnumerator FillData()
    {
        // Rows start appearing one frame after the coroutine starts.
        yield return null;

        foreach (Goods goodsInfo in SysLocalDataBase.LocalDataBase.GoodsAttrib.Goods)
        {
            if (goodsInfo.Status == 5)
            {
                continue;
            }
            GoodConfig.Good goodInfoCfg = ConfigDatabase.DefaultCfg.GoodConfig.GetGoodById(goodsInfo.GoodsID);
            if (goodInfoCfg == null || goodInfoCfg.goodsType != 0
                || goodInfoCfg.GetGoodItemType() != 4)
            {
                continue;
            }

            // 判断必须玩家等级vip等级是否满足条件
            if (goodsInfo.ShowVipLevel > displayVipLevel || goodsInfo.ShowPlayerLevel > displayPlayerLevel)
            {
                continue;
            }

            UIElemShopPropItem uiElem = goodsItemPool.AllocateItem().GetComponent<UIElemShopPropItem>();
            uiElem.InitComponent(goodsInfo);
            scrollList.InsertItem(uiElem.gameObject);
        }
    }
}
