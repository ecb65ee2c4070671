using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// 单笔充值活动
/// </summary>
public class UIPnlActivitySinglePurchaseTab : UIModule
{
    const float DEFAULT_REFRESH_UI_DELTA = 1;
    #region Public Members
    public SpriteText endtime;
    public UIButton recharge;
    public UIScrollList rewardlist;
    public GameObjectPool RewardPool;
    public SpriteText explain;
    #endregion
    #region Protected Members

    private bool reset = false;
    /// <summary>
    /// Starts at the full interval, so the first end-time refresh comes about one second after the
    /// tab is loaded.
    /// </summary>
    private float updateTime = DEFAULT_REFRESH_UI_DELTA;
    #endregion

    #region Constructor

    public UIPnlActivitySinglePurchaseTab() { }

    #endregion

    #region UIModule Methods

    public void ResetList()
    {
        StopCoroutine("FillList");
        rewardlist.ClearList(false);
        rewardlist.ScrollListTo(0f);
        StartCoroutine("FillList");
    }

    /// <summary>
    /// 更新选中的item的物品
    /// </summary>
    /// <param name="sinfo"></param>
    public void OnPurchaseSuccess(SinglePurchaseInfo sinfo)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlActivitySinglePurchaseTab_Success"));

        UpdateItem(sinfo);
    }

    public override void OnShow()
    {
        base.OnShow();

        //刷新界面
        if (reset)
        {
            // On this path the list is not rebuilt here; only the request is sent and the flag
            // cleared.
            GameContext.RequestSender.Send(new CSActivitySinglePurchaseInfo());
            reset = false;
        }
        else
        {
            ResetList();
        }
    }

    #endregion

    #region Unity Methods
    void Update()
    {
        if (!IsLoaded)
            return;

        //距离上一次刷新间隔1s的时候开始刷新界面，节省资源
        if (updateTime > 0)
        {
            updateTime -= Time.deltaTime;
            return;
        }

        UpdateActivityTime(SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds);
        updateTime = DEFAULT_REFRESH_UI_DELTA;
    }

    /// <summary>
    /// 设置剩余时间 分钟,结束状态
    /// </summary>
    void UpdateActivityTime(long cur)
    {
        ActivitySinglePurchase activity = ActivityManager.Instance.GetActivity<ActivitySinglePurchase>();
        // At exactly the close time the remaining time 0 is still shown; after it, the text is
        // emptied.
        if (activity.Data.CloseTime >= cur)
        {
            endtime.Text = LocalText.GetText("UIPnlActivitySinglePurchaseTab_EndTime", LocalText.GetText(activity.Data.CloseTime - cur));
        }
        else
        {
            endtime.Text = string.Empty;
        }
    }

    /// <summary>
    /// 当前奖励可以领取
    /// </summary>
    /// <param name="sinfo"></param>
    void UpdateItem(SinglePurchaseInfo sinfo)
    {

        // The multiplier stays 1 for AppleGood and unknown types and becomes exchangeRate for
        // TrialShopItem, matching how row labels display amounts.
        int result = 1;
        switch (ConfigDatabase.DefaultCfg.AppleGoodConfig.rechargeType)
        {
            case (int)RechargeType.AppleGood:
                //充值钻石则不需要计算
                break;
            case (int)RechargeType.TrialShopItem:
                //充值软妹币则需要转换
                result = ConfigDatabase.DefaultCfg.AppleGoodConfig.exchangeRate;
                break;
            default:
               break;
                
        }

        for (int i = 0; i < rewardlist.Count; ++i )
        {

            UIListItemContainer container = rewardlist.GetItem(i) as UIListItemContainer;
            UIElemSinglePurchaseItem item = container.Data as UIElemSinglePurchaseItem;
            string temp=item.moneyamountLabel.Text;
            // Example: an amount of 6 at rate 10 matches the row whose label reads "60". Only the
            // first matching row is rebound.
            if( temp.Equals((sinfo.MoneyAmount*result).ToString()))
            {
                item.Bind(sinfo);
                return;
            } 

        }
    }


    IEnumerator FillList()
    {
        yield return null;

        List<SinglePurchaseInfo> cumulates = ActivityManager.Instance.GetActivity<ActivitySinglePurchase>().SingelPurchaseInfoList;
        foreach (var cumulate in cumulates )
        {
            // Each pooled object must carry both UIListItemContainer and UIElemSinglePurchaseItem.
            // The item is stored in Data so UpdateItem can find it again.
            UIListItemContainer container = RewardPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemSinglePurchaseItem item = container.gameObject.GetComponent<UIElemSinglePurchaseItem>();
            item.Bind(cumulate);
            container.Data = item;
            rewardlist.InsertItem(container);
        }
    }

    #endregion

    #region UI Events

    void OnRechargeClick(UIButton btn)
    {
        reset = true;
        //跳转到充值界面
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIPnlShop);
    }

    void OnIconClick(UIButton btn)
    {
        // The button's Data must be an int asset id, which is passed on to the asset tip.
        LocalText.ShowAssetTip((int)btn.Data);
    }
    #endregion
}
