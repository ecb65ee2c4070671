/*
 * Runs a shop panel whose contents come from the server. Opening it sends a refresh request, and
 * the reply is passed in through SetShopInfo or one of its tip variants, which store the info,
 * reset three timers and rebuild the goods list. Each frame, Update compares the timers with
 * server time. It requests a new shop once the auto change time or the count reset time passes;
 * otherwise it redraws the countdown about once a second. Subclasses supply ShopType, which tags
 * every request, and RefreshShopConfig, which fills the cost and count labels.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public abstract class UIPnlShopBase : UIModule
{
    // 自动生成的UI组件，请勿改动！！！
    public SpriteText countDownLabel;
    public SpriteText resetCostLabel;
    public SpriteText resetCountLabel;
    public UIScrollList itemList;
    public GameObjectPool itemPool;
    // 自动生成的UI组件结束

    private long nextAutoRefreshTime;
    /// <summary>
    /// Starts at MaxValue so Update cannot fire on it before any shop info has been applied.
    /// </summary>
    private DateTime nextRefreshCountTime = DateTime.MaxValue;
    /// <summary>
    /// ApplyShopInfo sets this to the current time so the next frame redraws the label; Update then
    /// moves it one second ahead after each redraw.
    /// </summary>
    private DateTime nextRefreshUITime = DateTime.MaxValue;
    /// <summary>
    /// The last shop info applied; subclasses read it in RefreshShopConfig.
    /// </summary>
    public MysteryShopInfo currentShopInfo;

    public abstract int ShopType { get; }

    public abstract void RefreshShopConfig();

    protected UIPnlShopBase()
    {
    }

    // The shop asks the server for its goods each time it opens, before it shows them.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        GameContext.RequestSender.Send(new RefreshShopRequest(ShopType));
        return base.OnShow(layer, userDatas);
    }

    /// <summary>
    /// This overload refreshes the subclass labels before the base show and sends no request.
    /// </summary>
    public override void OnShow()
    {
        RefreshShopConfig();
        base.OnShow();
    }

    void Update()
    {
        // Either trigger is enough: a reached auto change time (skipped while it is 0) or a
        // reached count reset time.
        if ((nextAutoRefreshTime > 0 && nextAutoRefreshTime <= SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds)
            || nextRefreshCountTime <= SysLocalDataBase.LocalDataBase.ServerTime.Now)
        {
            // Both timers are cleared before sending, so the request goes out once instead of on
            // every frame until ApplyShopInfo sets new times.
            nextAutoRefreshTime = 0;
            nextRefreshCountTime = DateTime.MaxValue;
            GameContext.RequestSender.Send(new RefreshShopRequest(ShopType));
        }
        else if (nextRefreshUITime <= SysLocalDataBase.LocalDataBase.ServerTime.Now)
        {
            // Runs only on frames that sent no request. Example: a redraw at 10:00:00.2 schedules
            // the next one for 10:00:01.2.
            RefreshCountdownLabel();
            nextRefreshUITime = SysLocalDataBase.LocalDataBase.ServerTime.Now.AddSeconds(1);
        }
    }

    public void SetShopInfo(MysteryShopInfo shopInfo)
    {
        ApplyShopInfo(shopInfo);
    }

    public void SetShopInfoWithChangeTip(MysteryShopInfo shopInfo)
    {
        ApplyShopInfo(shopInfo);

        // 显示刷新成功飘字
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlShopMystery_Tip_ChangeSuccess") });
    }
    /// <summary>
    /// After a purchase the existing rows are updated in place; the timers and list contents are
    /// not rebuilt.
    /// </summary>
    public void SetShopInfoWithBuyTip(MysteryShopInfo shopInfo)
    {
        RefreshGoodsItemInfo(shopInfo);

        // 显示购买成功飘字
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlShopMystery_Tip_BuySuccess") });
    }

    //点击刷新按钮
    public void OnChangeClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new ChangeShopRequest(ShopType));
    }

    //点击查看物品信息
    public void OnGoodIconClick(UIButton btn)
    {
        LocalText.ShowMysteryGoodInfo((int)btn.Data);
    }

    //点击购买物品
    public void OnBuyGoodClick(UIButton btn)
    {
        // If the check fails, the buy request is not sent and this method shows no message.
        if (!IsNecessaryResourceEnough((int)btn.Data))
        {
            return;
        }

        GameContext.RequestSender.Send(new BuyGoodRequest((int)btn.Data, ShopType));
    }

    /// <summary>
    /// Looks up the good's reward in config. It returns true when the player already holds a
    /// consumable with the reward id. In every other case, including asset types 3, 4 and 50, the
    /// result is whatever IsLocalPlay returns.
    /// </summary>
    private bool IsNecessaryResourceEnough(int MysteryGoodID)
    {
        var mysShopCfg = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetMysteryGoodById(MysteryGoodID);
        // Rewards of asset type 3, 4 or 50 add a new entry, which IsLocalPlay allows.
        if (IDSeg.ToAssetType(mysShopCfg.reward.id) == 3
           || IDSeg.ToAssetType(mysShopCfg.reward.id) == 4
            || IDSeg.ToAssetType(mysShopCfg.reward.id) == 50)
        {
            return LocalText.IsLocalPlay();
        }

        Consumable targetConsumable = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(mysShopCfg.reward.id);
        if (targetConsumable == null)
        {
            return LocalText.IsLocalPlay();
        }
        else
        {
            return true;
        }
    }

    private void ApplyShopInfo(MysteryShopInfo shopInfo)
    {
        currentShopInfo = shopInfo;
        nextRefreshUITime = SysLocalDataBase.LocalDataBase.ServerTime.Now;
        nextAutoRefreshTime = currentShopInfo.NextChangeTime;
        // The count reset time is computed from this shop type's configured reset time and the
        // current server time.
        nextRefreshCountTime = TimeSource.ComputeNextTime(ConfigDatabase.DefaultCfg.MysteryShopConfig.GetShopConfigByType(ShopType).resetDateTime, SysLocalDataBase.LocalDataBase.ServerTime.Now, 4);

        // Labels are refreshed first, then the countdown; the list is emptied and then refilled
        // from currentShopInfo.
        RefreshShopConfig();
        RefreshCountdownLabel();
        RefreshUIGoodsWhetherShowConfirmationBox();
        FillItems();
    }

    private void RefreshGoodsItemInfo(MysteryShopInfo shopInfo)
    {
        // Walks only the rows already in the list and skips any whose container or Data is not a
        // shop item element.
        for (int i = 0; i < itemList.Count; ++i)
        {
            UIListItemContainer uiContainer = itemList.GetItem(i) as UIListItemContainer;
            if (uiContainer == null || uiContainer.Data == null)
            {
                continue;
            }

            UIElemShopMysteryItem uiElem = uiContainer.Data as UIElemShopMysteryItem;
            if (uiElem == null)
            {
                continue;
            }
            uiElem.ShowGoodInfo(shopInfo);
        } 
    }
    private void RefreshUIGoodsWhetherShowConfirmationBox()
    {
        // Empties the list so FillItems does not append to the previous rows.
        itemList.ClearList(false);
    }
    private void FillItems()
    {
        for (int i = 0; i < currentShopInfo.Goods.Count; ++i)
        {
            // A pooled row is taken for each good. A row without a shop item component is skipped
            // and never inserted.
            UIListItemContainer uiContainer = itemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemShopMysteryItem uiElem = uiContainer.gameObject.GetComponent<UIElemShopMysteryItem>();
            if (uiElem == null) { continue; }
            uiElem.ShowGoodInfo(currentShopInfo.Goods[i]);

            // Storing the element in Data lets RefreshGoodsItemInfo find it later.
            uiContainer.Data = uiElem;
            itemList.InsertItem(uiContainer);
        }
    }

    private void RefreshCountdownLabel()
    {
        // Whole seconds left, truncated. A negative value leaves the label showing its last text.
        long countdown = (nextAutoRefreshTime - SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds) / 1000;
        if (countdown < 0)
        {
            return;
        }

        // Example: 3725 seconds gives 01:02:05. Hours are not wrapped at 24, so 90000 seconds
        // shows 25:00:00.
        countDownLabel.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", countdown / (60 * 60), (countdown % (60 * 60)) / 60, countdown % 60);
    }
}
