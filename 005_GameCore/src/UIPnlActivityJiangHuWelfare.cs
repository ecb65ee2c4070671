/*
 * Shows the JiangHu welfare reward and its claim button. Opening the panel sends a data request,
 * and SetWelfareData stores the current and next welfare and renders them. Update re-renders about
 * once a second. Once the activity's close time has passed, only the closed tip is shown. Before
 * that, the current welfare is shown until its own CloseTime and the next one after it. The Get
 * button sends a buy request for the shown welfare's ClaimGoodId, and ShowRewardTip reports the
 * reward and renders again.
 */
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
public class UIPnlActivityJiangHuWelfare : UIModule
{
    public GameObject activityOpen = null;
    public GameObject closeTipBg = null;

    public SpriteText textDailyRefreshTime = null;
    public SpriteText textActivityTime = null;

    public UIChildLayoutControl rewardLayout = null;
    public UIElemAssetIcon[] rewards = null;

    public UIBox getFlag;
    public UIButton btnGet = null;
    public SpriteText textBtnGet = null;
    
    /// <summary>
    /// Set only through SetWelfareData; while the current one is null, rendering stops after the
    /// activity-closed check.
    /// </summary>
    JiangHuWelfareInfo crtWelfareData = null;
    JiangHuWelfareInfo nextWelfareData = null;

    /// <summary>
    /// Frame time accumulated since the last periodic render.
    /// </summary>
    float refreshTime = 0.0f;

    // The panel asks the server for its welfare each time it opens; the reply shows it.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        GameContext.RequestSender.Send(new JiangHuWelfareDataRequest());
        return base.OnShow(layer, userDatas);
    }

    public override void OnHide()
    {
        base.OnHide();

    }

    protected void Update()
    {
        if(!Visible)
        {
            return;
        }

        // The render fires on the first frame the total reaches one second, then restarts from
        // zero, so any time beyond the second is dropped.
        if(refreshTime < 1.0f)
        {
            refreshTime += Time.deltaTime;
        }
        else
        {
            UpdateJiangHuWelfare();
            refreshTime = 0.0f;
        }
    }

    public void SetWelfareData(JiangHuWelfareInfo crtWelfareInfo,JiangHuWelfareInfo nextWelfareInfo)
    {
        this.crtWelfareData = crtWelfareInfo;
        this.nextWelfareData = nextWelfareInfo;

        UpdateJiangHuWelfare();
    }

    void SetTimeAndTextEmpty()
    {
        textDailyRefreshTime.Text = string.Empty;
        textActivityTime.Text = string.Empty;
        
        getFlag.Visible = true;
    }

    void UpdateJiangHuWelfare()
    {
        long closeTime = ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().mActivityInfo.CloseTime;
        long currentTime = SysLocalDataBase.LocalDataBase.ServerTime.CurServerTimeStamp;
        // Past the activity's close time, the closed tip replaces the open content whatever
        // welfare data is held.
        if(closeTime < currentTime)
        {
            if(closeTipBg.activeInHierarchy == false)
            {
                closeTipBg.SetActive(true);
            } 
            if(activityOpen.activeInHierarchy)
            {
                activityOpen.SetActive(false);
            }
            
            return;
        }
        if(crtWelfareData == null)
            return;

        // If the next welfare is null, OpenJiangHuWelfare returns at once and the panel keeps what
        // it last showed.
        if(currentTime > crtWelfareData.CloseTime)
        {
            OpenJiangHuWelfare(nextWelfareData);
        }
        else 
        {
            OpenJiangHuWelfare(crtWelfareData);       
        }
    }

    void OpenJiangHuWelfare(JiangHuWelfareInfo jiangHuWelfare)
    {
        if(jiangHuWelfare == null)
            return;
            
        if(closeTipBg.activeInHierarchy)
        {
            closeTipBg.SetActive(false);
        }

        if(closeTipBg.activeInHierarchy == false)
        {
           activityOpen.SetActive(true);
        }

        JiangHuWelfareMiniInfo welfareMiniInfo = ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().mActivityInfo;
        this.textDailyRefreshTime.Text = LocalText.GetText("UIPnlActivityJiangHuWelfare_DailyRefresh", new object[] { LocalText.GetText(welfareMiniInfo.RefreshTime) });    //刷新;          
      
        string strDesc = jiangHuWelfare.Description;
        // Turns literal backslash-n pairs in the description text into real line breaks.
        strDesc = strDesc.Replace("\\n","\n");
        this.textActivityTime.Text = strDesc;

        // While mGet is false the claim button is offered; once it is true, the claimed flag is
        // shown instead.
        if(!ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().mGet)
        {
            btnGet.Visible = true;
            textBtnGet.Visible = true;
            getFlag.Visible = false;
        }
        else
        {
            btnGet.Visible = false;
            textBtnGet.Visible = false;
            getFlag.Visible = true;
        }
       
        System.Collections.Generic.List<Consumable> rewardsContent =  jiangHuWelfare.Consumables;
        int rewardsCount = rewardsContent.Count;
        // Fills the first rewardsCount icons, and each border's Data keeps the item id that
        // OnRewardClick reads back.
        for(int i=0;i<rewardsCount;++i)
        {
            rewardLayout.HideChildObject(rewards[i].gameObject,false);
            rewards[i].SetData(rewardsContent[i].Id,rewardsContent[i].Amount);
            rewards[i].border.Data = rewardsContent[i].Id;
        }
        // Hides the remaining slots up to the fourth, so two rewards leave slots 2 and 3 hidden.
        for(int i=rewardsCount;i<4;++i)
        {
            rewardLayout.HideChildObject(rewards[i].gameObject,true);
        }
        // OnClickBtnGet casts this back to int for the buy request.
        btnGet.Data = jiangHuWelfare.ClaimGoodId;
    }

    public void ShowRewardTip(Reward reward)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlActivityJiangHuWelfare_RewardDesc", new object[] { SysLocalDataBase.GetAssetString(reward, false) }) });
        // Renders again so the claim button state reflects the reward just received.
        UpdateJiangHuWelfare();
    }

    void OnClickBtnGet(UIButton btn)
    {
        GameContext.RequestSender.Send(new BuyGoodsRequest((int)btn.Data));
    }

    void OnRewardClick(UIButton btn)
    {
        LocalText.ShowAssetTip((int)btn.Data);
    }

    
}
