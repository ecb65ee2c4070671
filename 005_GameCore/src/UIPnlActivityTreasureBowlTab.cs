/*
 * Drives the treasure bowl activity tab: a footer with countdown, remaining tries and next cost,
 * plus a ticker of record messages. Update refreshes the countdown or closed state each frame and
 * starts the ticker when messages exist and none is running. The ticker loops ShowRecord,
 * ScrollMessage, AfterScrolling and back to ShowRecord through Invoke delays, with isRecordShowing
 * preventing a second loop. SetRecords replaces the messages and rebuilds the footer from the
 * activity's data.
 */
using System.Collections.Generic;
using ClientCommon;
using GameCore;
using UnityEngine;

public class UIPnlActivityTreasureBowlTab : UIModule
{
    private const float MSG_STAY_TIME = 4f;
    private const float MSG_DELTA_TIME = 1f;
    private const float SCROLL_SPEED = 200f;
    private const float ADD_SPEED = 200f;
    private const float ADD_SPACE = 320f;
    private const float LIST_WIDTH = 308f;
    //foot label
    public UIButton activityPartInBtn;   //参加活动按钮
    public UIBox activityCostBtn;        //消费按钮
    public SpriteText activityCostLabel; //消费label
    public SpriteText activityPartInCountLabel;//可参加次数label
    public SpriteText activityTimeLabel;       //剩余时间label
    //record list
    public UIScrollList recordList;
    public GameObjectPool recordPool;

    private const string FX_SUCCESS = "Money";
    private const string FX_REWARD_NAME = "UIFx_JuBao";

    private List<string> recordMessages = new List<string>();//活动记录
    private int messageIndex = 0;
    private bool isRecordShowing = false;
    /// <summary>
    /// Remaining seconds last written to the time label, so the text is rebuilt only once per
    /// second.
    /// </summary>
    private long lastSec;
    private bool closeSet = false;

    #region module logic

    void ClearList()
    {
        recordList.ClearList(false);
        recordList.ScrollListTo(0f);
    }

    public void SetRecords(List<string> messageList)
    {
        ClearList();
        recordMessages.Clear();
        // The list is kept by reference, so the Clear in OnHide also empties the list the caller
        // passed in.
        recordMessages = messageList;
        RefreshAllUI();
    }

    public override void OnHide()
    {
        ClearList();
        recordMessages.Clear();
        base.OnHide();
    }
	
    private void Update()
    {
        // Nothing runs until the module is loaded and the activity manager exists.
        if (!IsLoaded || ActivityManager.Instance == null)
        {
            return;
        }
        if (ActivityManager.Instance.GetActivity<TreasureBowlActivity>() != null)
        {
            long time = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
            long endTime = ActivityManager.Instance.GetActivity<TreasureBowlActivity>().EntireData.CloseTime;
            if (time < endTime)
            {
                if (activityPartInCountLabel.IsHidden())
                {
                    activityPartInCountLabel.Hide(false);
                }
            	// Remaining time is compared in whole seconds: for example, 125,400 ms left gives
            	// 125, and the label is rewritten only when that drops to 124.
            	if (lastSec != (endTime - time) / 1000)
            	{
                    lastSec = (endTime - time) / 1000;
                    activityTimeLabel.Text = LocalText.GetText("UIActivityTreasureBowl_EndTime", 
                        ColorTags.BrownYellow, LocalText.GetText(endTime - time));
            	}
            }
            else 
            {
                if(activityPartInBtn.enabled)
                {
                    activityPartInBtn.controlIsEnabled = false;
                }
                if (!activityPartInCountLabel.IsHidden())
                    activityPartInCountLabel.Hide(true);
                // After the close time, joining is disabled, the count label is hidden and the
                // closed text is set once, guarded by closeSet.
                if (!closeSet)
                {
                    closeSet = true;
                    activityTimeLabel.Text = LocalText.GetText("UIActivityTreasureBowl_Close", ColorTags.Red);
                }
            }
        }
        if (recordMessages == null || recordMessages.Count <= 0)
        {
            return;
        }
        // Starts the ticker loop only when it is idle; it stays marked as showing until ShowRecord
        // finds no messages.
        if (!isRecordShowing)
        {
            ShowRecord();
        }
    }

    /// <summary>
    /// 滚动玩家记录
    /// </summary>
    private void ShowRecord()
    {
        if (recordMessages == null || recordMessages.Count <= 0)
        {
            isRecordShowing = false;
            return;
        }
        isRecordShowing = true;

        // Wraps the index, so with 3 messages index 3 returns to 0; this also covers a list that
        // shrank.
        messageIndex %= recordMessages.Count;
        var item = recordPool.AllocateComponent<UIListItemContainer>();
        item.Text = recordMessages[messageIndex];
        recordList.InsertItem(item);
        
        recordList.ScrollToItem(item, 1f + 0.5f * 1.2f, UIAlignment.AnchorType.Left, ADD_SPACE);
        ++messageIndex;

        // Waits max(4, 1.6) = 4 seconds before scrolling the message out.
        Invoke("ScrollMessage", Mathf.Max(MSG_STAY_TIME, 1f + 0.5f * 1.2f));
    }

    private void ScrollMessage()
    {
        if (!IsLoaded)
        {
            return;
        }
        // Used when the list is empty or holds no container, giving a 100 / 200 = 0.5 second wait.
        float scrollDis = 100f;
        if (recordList.Count != 0)
        {
          
            UIListItemContainer item = recordList.GetItem(0) as UIListItemContainer;
            if (item != null)
            {
                // Scroll time is text width over SCROLL_SPEED: a 400-unit message takes 2 seconds,
                // moving past by its width plus the 308-unit list width.
                scrollDis = item.spriteText.CalculateTextWidth(item.Text);
                recordList.ScrollToItem(item, scrollDis / SCROLL_SPEED, UIAlignment.AnchorType.Left,
                    scrollDis + LIST_WIDTH);
            }
        }
        Invoke("AfterScrolling", scrollDis / SCROLL_SPEED);
    }

    private void AfterScrolling()
    {
        ClearList();
        // Next message appears 1 second after the list is cleared.
        Invoke("ShowRecord", MSG_DELTA_TIME);
    }

    #endregion

    #region search set

    void RefreshAllUI()
    {
        int leftCount = ActivityManager.Instance.GetActivity<TreasureBowlActivity>().EntireData.LeftCount;
        int allTimes = ActivityManager.Instance.GetActivity<TreasureBowlActivity>().DrawSetting.payAndBenefits.Count;
        if (leftCount > 0)
        {
            activityPartInCountLabel.Text = string.Format(
                LocalText.GetText("UIActivityTreasureBowl_LeftPartInCount"), leftCount);
            // Picks the tier of the next draw, the number already used: with 5 tiers and 3 left,
            // index 2 gives the third tier's pay. If more tries remain than tiers, the index is
            // negative and the method returns with the cost display untouched.
            int left = Mathf.Min(ActivityManager.Instance.GetActivity<TreasureBowlActivity>().DrawSetting.payAndBenefits.Count - 1,
                    allTimes - leftCount);
            if (left < 0)
            {
                return;
            }
            activityCostBtn.Text = ActivityManager.Instance.GetActivity<TreasureBowlActivity>().DrawSetting.payAndBenefits[left].pay.ToString();
            activityCostBtn.Hide(false);
            activityCostLabel.Hide(false);
            activityPartInBtn.controlIsEnabled = true;
        }
        else                      //可参加次数为0
        {
            activityPartInCountLabel.Text =
                LocalText.GetText("UIActivityTreasureBowl_LeftPartInCount_None");
            activityCostBtn.Hide(true);
            activityCostLabel.Hide(true);
            activityPartInBtn.controlIsEnabled = false;
        }
    }
    #endregion

    #region event response

    void OnClickPayAndGetRealMoney(UIButton btn)
    {
        GameContext.RequestSender.Send(new PayCallback());
    }

    #endregion
}
