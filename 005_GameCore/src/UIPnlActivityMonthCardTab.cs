/*
 * Drives a month-card activity tab. It fills icons and texts from the first configured month card
 * and draws a recharge progress bar against maxQuota. It then switches between buy, claim and
 * already-claimed states using the player's card info from MonthCardActivity. OnLoad stamps
 * refreshTime and asks the server for card data, and ShowMonthCard, UpdateMonthCardInfo and
 * OnPickRewardSuccess feed results back in. Update polls about once a second and sends another
 * refresh request when the server-time day differs from refreshTime's day.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIPnlActivityMonthCardTab : UIModule
{
    /// <summary>
    /// Seconds between the day-change checks run from Update.
    /// </summary>
    const float DEFAULT_REFRESH_UI_DELTA = 1f;
    
    //month card buy panel
    public UnityEngine.GameObject cardRoot;

    public UIButton buyBtn;
    public UIButton getRewardBtn;
    public UIBox received;
    public UIButton getExplain;
    public UIProgressBar rechargeProgress;

    public UIElemAssetIcon costIcon;
    public UIElemAssetIcon halfmaxQuotaIcon;
    public UIElemAssetIcon maxQuotaIcon;
    public UIElemAssetIcon rewardIcon;
    public UIElemAssetIcon quotaIcon;

    public SpriteText costValue;
    public SpriteText rewardValue;

    public SpriteText halfmaxQuotaText;
    public SpriteText maxQuota;
    public SpriteText currentQuotaText;

    public SpriteText endTimeText;
    public SpriteText costText;
    public SpriteText explainText;

    public UnityEngine.GameObject title;
    
    static readonly UnityEngine.Color TXT_COULD_DO = ColorTags.YellowGreen;
    OneMonthCardMiniInfo monthCardMIniInfo;
    List<WeldaNix.ClientClass.OneMonthCardMiniInfo> monthcardinfos;

    int currentQuotaCount;
    /// <summary>
    /// Server time in milliseconds of the last refresh request or claim, whose day UpdateTime
    /// compares with the current server day.
    /// </summary>
    long refreshTime = 0;
    /// <summary>
    /// Countdown in seconds until the next UpdateTime call.
    /// </summary>
    float updateTime = DEFAULT_REFRESH_UI_DELTA;
    /// <summary>
    /// num is the recharged amount for the progress bar. Every currency icon uses card 0's cost
    /// item. With no card info the buy state is shown; otherwise the first info entry picks the
    /// state.
    /// </summary>
    void ShowMonthCardBuyInfo(int num)
    {
        currentQuotaCount = num;
        ClientServerCommon.MonthCardConfig.MonthCard _monthCard = ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.monthCards[0];
        costIcon.SetData(_monthCard.moneyCost.id);
        halfmaxQuotaIcon.SetData(_monthCard.moneyCost.id);
        maxQuotaIcon.SetData(_monthCard.moneyCost.id);
        quotaIcon.SetData(_monthCard.moneyCost.id);
        costValue.Text = _monthCard.moneyCost.count.ToString();

        rewardIcon.SetData(_monthCard.dailyReward.id);
        rewardValue.Text = _monthCard.dailyReward.count.ToString();

        // Integer division, e.g. maxQuota 1000 gives 500 and 999 gives 499.
        halfmaxQuotaText.Text = (ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota / 2).ToString();
        maxQuota.Text = (ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota).ToString();
        explainText.Text = ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.explain;
        RefreshProgressBar(num);

        // This is the activity's own list, the same one UpdateMonthCardInfo edits in place.
        monthcardinfos = ActivityManager.Instance.GetActivity<MonthCardActivity>().MonthCardDataInfo.OneMonthCardMiniInfos;
        if (monthcardinfos.Count <= 0)
        {
            costText.Text = LocalText.GetText("UIPnlActivityMonthCard_Tip");
            title.SetActive(true);
            endTimeText.Hide(true);

            buyBtn.Hide(false);
            getRewardBtn.Hide(true);
            received.Hide(true);
        }
        else
        {
            SetMonthCardInfo(monthcardinfos[0]);
        }
        
    }

    void RefreshProgressBar(int num)
    {
        // Clamps at maxQuota, e.g. with maxQuota 1000, num 1500 shows 1000 and a full bar, while
        // num 250 shows 250 and 0.25.
        if (num >= ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota)
        {
            currentQuotaText.Text = ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota.ToString();
            // Evaluates to 1 for any nonzero maxQuota.
            rechargeProgress.Value = ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota / (float)ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota;
        }
        else
        {
            currentQuotaText.Text = num.ToString();
            rechargeProgress.Value = num / (float)ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.maxQuota;
        }
    }
    public override void OnLoad()
    {
        base.OnLoad();
        
        refreshTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        
        GameContext.RequestSender.Send(new RefreshMonthCardRequest());
    }

    /// <summary>
    /// Replaces the entry with the same MonthCardId in the activity's list, or appends the info
    /// when none matches, then asks the server to refresh. Only the replace path resets
    /// refreshTime.
    /// </summary>
    public void UpdateMonthCardInfo(OneMonthCardMiniInfo info)
    {
        monthcardinfos = ActivityManager.Instance.GetActivity<MonthCardActivity>().MonthCardDataInfo.OneMonthCardMiniInfos;
        for (int i = 0; i < monthcardinfos.Count; i++)
        {
            if (monthcardinfos[i].MonthCardId == info.MonthCardId)
            {
                monthcardinfos[i] = info;
                GameContext.RequestSender.Send(new RefreshMonthCardRequest());
                
                refreshTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
                return;
            }
        }

        monthcardinfos.Add(info);
        GameContext.RequestSender.Send(new RefreshMonthCardRequest());
        
    }

    public void ShowMonthCard(int num)
    {
        cardRoot.SetActive(true);
        ShowMonthCardBuyInfo(num);
    }
    /// <summary>
    /// Resetting refreshTime moves the day-change check to the claim time before the state is
    /// redrawn from the returned info.
    /// </summary>
    public void OnPickRewardSuccess(OneMonthCardMiniInfo info)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("MONTHCARD_PICK_REWARD_SUCCESS"));
        refreshTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        SetMonthCardInfo(info);
    }

    bool CloseAwardPanel(object param)
    {
        SysUIEnv.UIManager.HideUIModule(_UIType.UIPnlActivityMonthCard);
        return true;
    }

    void SetMonthCardInfo(OneMonthCardMiniInfo info)
    {
        monthCardMIniInfo = info;
        // Expired only when DeadTime is positive and not later than now; a DeadTime of zero or
        // less falls through to the active branch.
        if (monthCardMIniInfo.DeadTime <= SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds && monthCardMIniInfo.DeadTime > 0)
        {
            buyBtn.Hide(false);
            getRewardBtn.Hide(true);
            received.Hide(true);
            costText.Text = LocalText.GetText("UIPnlActivityMonthCard_Tip");
            title.SetActive(true);
            endTimeText.Hide(true);
            return;
        }
        costText.Text = string.Empty;
        title.SetActive(false);
        endTimeText.Hide(false);
        // Whole days left, truncated, plus one; e.g. 36 hours left (129,600,000 ms) gives 1 + 1 =
        // 2.
        long endTimeDay = ((monthCardMIniInfo.DeadTime - SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds) / (1000) / 60 / 60 / 24) + 1 ;
        endTimeText.Text = LocalText.GetText("UIPnlActivityMonthCard_DeadTime", endTimeDay);
        // Claimable when the last pick fell on a different server calendar date than today.
        bool getReward = SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(monthCardMIniInfo.LastPickTime).Date != SysLocalDataBase.LocalDataBase.ServerTime.Now.Date;
        if (getReward)
        {            
            buyBtn.Hide(true);
            getRewardBtn.Hide(false);
            received.Hide(true);
        }
        else
        {          
            buyBtn.Hide(true);
            getRewardBtn.Hide(true);
            received.Hide(false);
        }
    }
    /// <summary>
    /// Counts deltaTime down; once the countdown reaches zero or below, it runs UpdateTime and
    /// restarts at one second.
    /// </summary>
    private void Update()
    {
        if (updateTime > 0f)
        {
            updateTime -= UnityEngine.Time.deltaTime;
        }
        else
        {
            UpdateTime();
            updateTime = DEFAULT_REFRESH_UI_DELTA;
        }
    }


    void UpdateTime()
    {
        DateTime time = SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(refreshTime);
        // Only the day of month is compared, so a refreshTime on the 5th still matches on the 5th
        // of a later month and returns early.
        if (time.Day == SysLocalDataBase.LocalDataBase.ServerTime.Now.Day)
            return;
        GameContext.RequestSender.Send(new RefreshMonthCardRequest());
        refreshTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        
    }

    bool CloseMessageDialog(object param)
    {
        SysUIEnv.UIManager.HideUIModule(typeof(UIDlgMessage));
        return true;
    }

    /// <summary>
    /// Dialog callback that buys the first configured card; returning true reports the callback as
    /// handled.
    /// </summary>
    bool ConfirmBuyMonthCard(object param)
    {
        GameContext.RequestSender.Send(new MonthCardPurchaseRequest(ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.monthCards[0].id));
        return true;
    }

    void OnBuyClick(UIButton btn)
    {       
        ShowBuyConfirmDialog();
    }
    //get reward button click
    void OnGetClick(UIButton btn)
    {
        // Claims for the card last passed to SetMonthCardInfo.
        GameContext.RequestSender.Send(new MonthCardRewardRequest(monthCardMIniInfo.MonthCardId));
    }

    void OnGetRuleClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgMonthCardRuleTips));
    }

}
