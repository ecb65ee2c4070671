/*
 * Shows the guild shop page, listing only medal-typed shop goods from local data. In observe mode
 * the list is built at once. Otherwise a callback request is sent, and DoOnShow builds the list
 * when that request is handled.
 */
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;
using System.Collections.Generic;
using GameCore;

public class UIPnlGuildShop : UIPnlShopPageBase
{
    public UIButton btnTabShop;

     public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param)) return false;
        // The shop tab button is disabled while this page is shown.
        btnTabShop.controlIsEnabled = false;
        
        if (LocalText.IsObserveMode())
        {
            DoOnShow();
        }
        else
        {
            GameContext.RequestSender.Send(new CallbackRequest(new CallbackRequest.Handler(DoOnShow)));
        }

        return true;
    }

    void DoOnShow()
    {
        // Clears old rows first so that a repeated show does not duplicate items.
        ClearItems();
        StartCoroutine("FillData");
    }

    System.Collections.IEnumerator FillData()
    {
        // Rows are inserted one frame after the coroutine starts.
        yield return null;

        foreach (Goods goods in SysLocalDataBase.LocalDataBase.GoodsAttrib.Goods)
        {
            //Should remove from server.
            if (goods.Status == 5)
                continue;
            //判断商家类型是否为帮会商家
            GoodConfig.Good goodsCfg = ConfigDatabase.DefaultCfg.GoodConfig.GetGoodById(goods.GoodsID);
            if (goodsCfg == null)
            {
                continue;
            }
            // Only goods whose config type is SHOP_ITEM_MEDAL get a row.
            if (goodsCfg.goodsType != (int)GameDefines.GoodsType.SHOP_ITEM_MEDAL)
            {
                continue;
            }

            UIElemGuildShopItem item = goodsItemPool.AllocateItem().GetComponent<UIElemGuildShopItem>();
            item.InitComponent(goods);
            scrollList.InsertItem(item.gameObject);
        }
    }
}
