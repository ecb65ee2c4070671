/*
 * Provides the shared base for milestone tabs that show reward tiers against an accumulated
 * amount. Showing the tab with a layer calls InitTab, resets the countdown timer and sends the
 * subclass's data request. UpdateDoneCount takes a raw amount and converts it through the
 * subclass. It then refreshes the countdown and the amount label, and rebuilds the tier rows with
 * FillList while the tab is visible. The parameterless OnShow refills rows, and OnHide stops
 * filling and zeroes the count. Update refreshes the countdown at most once per server second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// Shared milestone tab: it requests data on OnShow, redraws rows whenever UpdateDoneCount is
/// called, and refreshes the countdown once per server second.
/// </summary>
public abstract class UIPnlActivityProcessTabBase : UIModule
{
    #region Public Members

    /// <summary>
    /// 剩余时间文本
    /// </summary>
    public SpriteText leftTimeLabel;

    /// <summary>
    /// 完成数量文本
    /// </summary>
    public SpriteText doneAmountLabel;

    public UIScrollList itemList;

    public GameObjectPool processItemPool;
    public GameObject countDownObject;//倒计时对象
    public SpriteText closeLabel;//活动关闭文本
    public UIButton rechargeBtn;
    public SpriteText tipLabel;//提示文本
    #endregion

    #region Protected Membres
    protected int doneCount;

    protected bool doneCountChanged;

    /// <summary>
    /// Server time at or after which Update may refresh the countdown again.
    /// </summary>
    private DateTime nextUpdateTime;

    #endregion

    #region Override UIModule

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        closeLabel.Hide(true);//为方便调节字体位置,默认放在这里

        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        InitTab();

        // Setting this to now makes the first Update after showing refresh the countdown at once.
        nextUpdateTime = SysLocalDataBase.LocalDataBase.ServerTime.Now;

        OnReqActivityList();

        return true;
    }

    public override void OnHide()
    {
        // Clears the rows and resets doneCount, so a later show draws tiers from zero until a new
        // count arrives.
        StopFillingList();
        base.OnHide();
    }

    public override void OnShow()
    {
        base.OnShow();
        // Rebuilds the rows with whatever doneCount is current when the module becomes visible.
        StartCoroutine("FillList");
    }

    #endregion

    /// <summary>
    /// 停止填充列表
    /// </summary>
    protected void StopFillingList()
    {
        StopCoroutine("FillList");
        itemList.ClearList(false);
        doneCount = 0;
        doneCountChanged = false;
    }

    #region Unity Methods

	protected void Update ()
	{
        if (!IsLoaded)
            return;

        UpdateWithTime(SysLocalDataBase.LocalDataBase.ServerTime.Now);
	}

    #endregion

    #region UI Events

    protected void OnRechargeClick(UIButton btn)
    {
        //跳转到充值界面
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIPnlShop);
    }
    #endregion

    /// <summary>
    /// 界面活动页请求一次列表之类的操作
    /// </summary>
    public abstract void OnReqActivityList();

    public abstract void InitTab();

    /// <summary>
    /// 获取对应的活动类型
    /// </summary>
    protected abstract int GetTabType();
    /// <summary>
    /// 获取累计阶梯的列表
    /// </summary>
    protected abstract List<Accumulate> AccumulateList { get; }
    /// <summary>
    /// 获取当前活动的结束时间
    /// </summary>
    protected abstract long ActivityCloseTime { get; }
    /// <summary>
    /// 获取该任务达成的总额,钻石数需要折算成相应的金额
    /// </summary>
    /// <param name="diamondValue"></param>
    protected abstract int ConvertDoneCount(int diamondValue);

    /// <summary>
    /// 设置最新的完成额
    /// </summary>
    /// <param name="cumulateCool"></param>
    public void UpdateDoneCount(int cumulateCool)
    {
        doneCount = ConvertDoneCount(cumulateCool);
        
        RefreshCountDown();

        doneAmountLabel.Text = AttributeTextHelper.GetLocalNumber100(doneCount);
        // When hidden, only the label is updated; the list is rebuilt on the next
        // OnShow.
        if (IsHide) return;

        // Stopping first keeps two FillList runs from both inserting rows into the same list.
        StopCoroutine("FillList");
        StartCoroutine("FillList");
    }
    /// <summary>
    /// 协程（组合item）
    /// </summary>
    protected IEnumerator FillList()
    {
        yield return null;//yield this once or the list size setup in OnEnable() lost effect

        itemList.ClearList(false);

        // These form a rolling window over the tiers: previous tier Money (0 for the first), this
        // tier's Money, and the next tier's Money (0 for the last). Example: tiers 100, 300 and
        // 600 give rows (0,100,300), (100,300,600) and (300,600,0).
        int currentNum = -1, targetNum = -1, nextNum = -1;
        //顺序排列累计阶梯
        for (int i = 0; i < AccumulateList.Count; ++i)
        {
            // 显示金额
            UIListItemContainer container = processItemPool.AllocateItem().GetComponent<UIListItemContainer>();
            if (container == null)
                continue;

            UIElemProcessItemTemplate processItem = container.gameObject.GetComponent<UIElemProcessItemTemplate>();
            if( processItem == null)
                continue;


            //用于显示完成额度数值
            if (i > 0)
            {
                currentNum = targetNum;
                targetNum = nextNum;
            }
            else
            {
                currentNum = 0;
                targetNum = AccumulateList[i].Money;
            }

            //用于显示下一完成值数值
            if (i < AccumulateList.Count - 1)
            {
                nextNum = AccumulateList[i + 1].Money;
            }
            else
            {
                nextNum = 0;
            }
            // Every row gets the same doneCount and tab type, and decides its own progress against
            // its tier values.
            processItem.SetValues(currentNum, targetNum, nextNum, doneCount, GetTabType(), AccumulateList[i]);
            container.Data = processItem;
            itemList.InsertItem(container);
        }
    }

    /// <summary>
    /// 更新最新的剩余时间
    /// </summary>
    protected void UpdateWithTime(DateTime now)
    {
        // Throttles to one refresh per second; nextUpdateTime is moved forward only after a
        // refresh.
        if (now < nextUpdateTime)
            return;

        RefreshCountDown();

        nextUpdateTime = now.AddSeconds(1);
    }

    protected void RefreshCountDown()
    {
        // ActivityCloseTime and NowMilliseconds are milliseconds, so integer division yields whole
        // seconds left, truncated.
        long left = (ActivityCloseTime - SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds) / 1000;
        //开启了就要显示倒计时
        countDownObject.SetActive(left > 0);
        //关闭了就要关闭自身
        closeLabel.Hide(left > 0);
        
        if (rechargeBtn != null)
        {
            // The shop button hides once the event has ended.
            rechargeBtn.Hide(left <= 0);
        }

        // Once the event has ended, the closed text replaces the countdown and the tier rows are
        // cleared.
        if (left <= 0)
        {
            closeLabel.Text = LocalText.GetText("UIPnlActivityProcessRechargeTab_Closed");
            itemList.ClearList(false);
            return;
        }
        closeLabel.Text = "";
        string leftTimeStr = ColorTags.Highlight.ToString();
        // Example: 90061 s shows 1 day 1 hour, and 3700 s shows 1 hour 1 minute. Exactly 3600 s
        // falls to the last branch and shows 60 minutes 0 seconds.
        if (left > 24 * 3600) // day
        {
            leftTimeStr = LocalText.Format(leftTimeStr, LocalText.GetText("UIPnlActivityProcessBase_LeftTimeDH", left / 24 / 3600, left % (24 * 3600) / 3600), false);
        }
        else if (left > 3600) // hour
        {
            leftTimeStr = LocalText.Format(leftTimeStr, LocalText.GetText("UIPnlActivityProcessBase_LeftTimeHM", left / 3600, left % 3600 / 60), false);
        }
        else
        {
            leftTimeStr = LocalText.Format(leftTimeStr, LocalText.GetText("UIPnlActivityProcessBase_LeftTimeMS", left / 60, left % 60), false);
        }

        // Assigns only when the text changed, since in the day or hour formats it stays the same
        // for many seconds.
        if (!leftTimeLabel.Text.Equals(leftTimeStr))
        {
            leftTimeLabel.Text = leftTimeStr;
        }
    }
}
