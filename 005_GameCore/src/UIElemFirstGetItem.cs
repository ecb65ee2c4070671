/*
 * Drives one reward card in a first-get activity. SetFirstGetData binds a FirstGet record and
 * fills the icon, requirement name and remaining count, then calls UpdateTimeState.
 * UpdateTimeState chooses the card's look by comparing a server time with the record's ShowTime,
 * OpenTime and EndTime, and since the time is an argument it can be called again to refresh the
 * countdown. SetRewardState writes claim results back into the stored record. The five status
 * controls are switched through SetEnabled, and the two click handlers open an item preview or
 * send a claim request for the stored record.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using StaticConfigItemRelated;
using StaticConfigSkillRelated;
using StaticConfig;
using GameCore;

public class UIElemFirstGetItem : MonoBehaviour
{
    public UIElemAssetIcon icon;
    public UIBox lockBox;
    public GameObject bgComing;
    public GameObject bgDetail;
    public SpriteText timeLabel;
    public SpriteText requireDetailLabel;
    public SpriteText remainCountLabel;
    public SpriteText cannotGetLabel;
    public UIButton getReward;
    public UIBox signGot;
    public UIBox signNoLeft;
    public UIBox signPast;

    /// <summary>
    /// Null until SetFirstGetData runs; UpdateTimeState returns early while it is null, but the
    /// other methods need it set.
    /// </summary>
    private FirstGet firstGetData;
    public FirstGet FirstGetData
    {
        get { return this.firstGetData; }
    }

    /// <summary>
    /// Colours passed as strings into the localized text templates: the start countdown, the end
    /// countdown, then the two parts of the remaining-count text.
    /// </summary>
    private static Color TXT_START_TIME = new Color32(240, 181, 83, 255);
    private static Color TXT_END_TIME = new Color32(80, 247, 249, 255);
    private static Color TXT_GRAY = new Color32(207, 169, 114, 255);
    private static Color TXT_NORMAL = ColorTags.PureWhite;

    public void SetFirstGetData(FirstGet firstGetData)
    {
        // Stored first because SetRemainCount and UpdateTimeState read the field, not the
        // argument.
        this.firstGetData = firstGetData;
        this.icon.SetData(firstGetData.ItemId);
        this.requireDetailLabel.Text = AttributeTextHelper.GetName(this.firstGetData.FirstGetId);
        SetRemainCount();

        // Server time is in milliseconds, the same unit as ShowTime, OpenTime and EndTime.
        UpdateTimeState(SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds);
    }

    /// <summary>
    /// Writes claim state into the stored record and switches to the got sign or the none-left
    /// sign; when neither applies, the visible status control stays as it was.
    /// </summary>
    public void SetRewardState(bool isFirstGetOpened, int remainCount)
    {
        this.firstGetData.IsGetReward = isFirstGetOpened;
        this.firstGetData.RemainCount = remainCount;
        if (this.firstGetData.IsGetReward)
        {
            SetEnabled(true, true, false, true, true);
        }
        else if (this.firstGetData.RemainCount <= 0)
        {
            SetEnabled(true, true, true, false, true);
        }
        SetRemainCount();

    }

    public void UpdateTimeState(long serverTime)
    {
        if (this.firstGetData == null)
        {
            return;
        }
        // Before ShowTime the card is a grayed, locked teaser with its icon border disabled; the
        // countdown and status controls are left untouched.
        if (serverTime < this.firstGetData.ShowTime)
        {
            this.bgComing.SetActive(true);
            this.bgDetail.SetActive(false);
            ButtonGroupUtil.CopyStyle(this.icon.border, UIElemTemplate.Inst.iconBorderTemplate.iconCardGray);
            this.lockBox.Hide(false);
            this.icon.border.controlIsEnabled = false;
        }
        else
        {
            this.bgComing.SetActive(false);
            this.bgDetail.SetActive(true);
            ButtonGroupUtil.CopyStyle(this.icon.border, UIElemTemplate.Inst.iconBorderTemplate.iconCardNormal);
            this.lockBox.Hide(true);
            this.icon.border.controlIsEnabled = true;
            //活动开始之前
            if (serverTime < this.firstGetData.OpenTime || (serverTime >= this.firstGetData.OpenTime && serverTime < this.firstGetData.EndTime))
            {
                long remainTime = 0;
                //未开放
                if (serverTime < this.firstGetData.OpenTime)
                {
                    remainTime = this.firstGetData.OpenTime - serverTime;
                    // Truncates to whole seconds; e.g. 3,725,900 ms becomes 3725 s, which the
                    // branch below shows as 1 h, 2 min and 5 s.
                    remainTime /= 1000;
                    if (remainTime <= 24 * 3600)
                    {
                        timeLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_OpenTime_LessThanADay", TXT_START_TIME.ToString(), remainTime / 3600, remainTime % 3600 / 60, remainTime % 60);
                    }
                    else
                    {
                        // Beyond a day shows days and hours, rounding a partial hour up: 90061 s
                        // gives 1 day, a remainder of 3661 s, 1 hour, plus 1 for the extra 61 s,
                        // so 2 hours.
                        timeLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_OpenTime_MoreThanADay", TXT_START_TIME.ToString(), remainTime / (24 * 3600), remainTime % (24 * 3600) % 3600 > 0 ? remainTime % (24 * 3600) / 3600 + 1 : remainTime % (24 * 3600) / 3600);
                    }
                    this.cannotGetLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_NotOpenYet");
                    SetEnabled(false, true, true, true, true);
                }
                //已开放（可领取 ： isMeetRequirement = true 且 isGetReward = false 
                //         不可领取，可抢购 ：isMeetRequirement = false 且 isGetReward = false
                //         已领取 ：isGetReward = true）
                if (serverTime >= this.firstGetData.OpenTime && serverTime < this.firstGetData.EndTime)
                {
                    remainTime = this.firstGetData.EndTime - serverTime;
                    remainTime /= 1000;
                    if (remainTime <= 24 * 3600)
                    {
                        timeLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_EndTime_LessThanADay", TXT_END_TIME.ToString(), remainTime / 3600, remainTime % 3600 / 60, remainTime % 60);
                    }
                    else
                    {
                        timeLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_EndTime_MoreThanADay", TXT_END_TIME.ToString(), remainTime / (24 * 3600), remainTime % (24 * 3600) % 3600 > 0 ? 1 + remainTime % (24 * 3600) / 3600 : remainTime % (24 * 3600) / 3600);
                    }

                    // Checked in priority order: already claimed, none left, requirement not met,
                    // and otherwise the claim button.
                    if (this.firstGetData.IsGetReward)
                    {
                        SetEnabled(true, true, false, true, true);
                    }
                    else if (this.firstGetData.RemainCount <= 0)
                    {
                        SetEnabled(true, true, true, false, true);
                    }
                    else if (!this.firstGetData.IsMeetRequirement)
                    {
                        this.cannotGetLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_RequireNotMeet");
                        SetEnabled(false, true, true, true, true);
                    }
                    else
                    {
                        SetEnabled(true, false, true, true, true);
                    }
                }
            }   // 已开放
            //活动结束后(即正在开放的第二天及后面的时间)
            else if (serverTime >= this.firstGetData.EndTime)
            {
                // After EndTime the countdown is hidden and only the past sign remains.
                this.timeLabel.Hide(true);
                SetEnabled(true, true, true, true, false);
            }
        }

    }

    /// <summary>
    /// Each flag hides its control; every call in this class shows exactly one of them.
    /// </summary>
    private void SetEnabled(bool bCannotGetLabel, bool bGetReward, bool bSignGot, bool bSignNoLeft, bool bSignPast)
    {
        this.cannotGetLabel.Hide(bCannotGetLabel);
        this.getReward.Hide(bGetReward);
        this.signGot.Hide(bSignGot);
        this.signNoLeft.Hide(bSignNoLeft);
        this.signPast.Hide(bSignPast);
    }

    private void SetRemainCount()
    {
        // Built from the stored RemainCount on each call, so SetRewardState refreshes it after
        // changing the count.
        remainCountLabel.Text = LocalText.GetText("UIPnlActivityFirstGetTab_RemainCount", TXT_GRAY.ToString(), TXT_NORMAL.ToString(), this.firstGetData.RemainCount);
    }

    void OnIconClick(UIButton btn)
    {
        List<UIDlgShopGiftPreview.MultiItemInfo> itemInfos = new List<UIDlgShopGiftPreview.MultiItemInfo>();
        // Previews the rewards of the first consume-reward group in the item's config, so the item
        // needs at least one group.
        itemInfos.Add(new UIDlgShopGiftPreview.MultiItemInfo(ConfigDatabase.DefaultCfg.ItemConfig.GetItemById(this.firstGetData.ItemId).consumeRewardGroup[0].consumeReward));
        SysUIEnv.UIManager.ShowUIModule(71, itemInfos);
    }

    void OnGetRewardClick(UIButton btn)
    {
        // Sends only the FirstGetId and changes nothing on the card itself.
        GameContext.RequestSender.Send(new RequestOptionCmd(this.firstGetData.FirstGetId));
    }
}
