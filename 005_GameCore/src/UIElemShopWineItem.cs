/*
 * Shows one tavern recruit entry: icons and reward text from tavern config, plus free-recruit and
 * lucky-point state from the local player's tavern info. Awake must run first to cache the lucky
 * bar's width and border. Bind stores the tavern id and container, fills the static parts and
 * calls both refreshes. RefreshFreeRecruit can call RefreshRecruitState when a free recruit is
 * restored.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using WeldaNix;
using GameCore;

public class UIElemShopWineItem : MonoBehaviour
{
    public UIElemAssetIcon recruitIcon;
    public UIElemAssetIcon firstRecruitIcon;
    public UIElemAssetIcon goldRecruitIcon;
    public UIElemAssetIcon fixRewardIcon;

    public SpriteText integration;
    public SpriteText freeRecruitTimesLabel;
    public SpriteText freeRecruitCountDownLabel;
    public SpriteText luckyPointLabel;

    public AutoSpriteControlBase luckyPointBase;
    public AutoSpriteControlBase luckyPointValueBase;
    public int tavernId;

    public UIListItemContainer Container
    {
        get
        {
            return mContainer;
        }
    }
    private UIListItemContainer mContainer;

	/// <summary>
	/// Caches the unscaled width and left border before any SetSize call resizes the base, since
	/// both bar widths are computed from these values.
	/// </summary>
	public void Awake ()
    {
        mLuckyBaseOriginWidth = luckyPointBase.width;
        mLuckyBaseBorder = luckyPointBase.leftBorder;
        mPercentageValue = 10;
	}

    private float mLuckyBaseOriginWidth;
    private float mLuckyBaseBorder;
    private float mPercentageValue;

    public void Bind(int tavernId, UIListItemContainer container)
    {
        this.tavernId = tavernId;
        this.mContainer = container;
        TavernConfig.Tavern info = ConfigDatabase.DefaultCfg.TavernConfig.GetTavernById(tavernId);

        recruitIcon.SetSprites(tavernId);
        // Stores this item on the icon's border, so code reading border.Data gets the entry back.
        recruitIcon.border.Data = this;

        goldRecruitIcon.Hide(false);
        goldRecruitIcon.SetSprites(info.notFreePriceCost.id);
        goldRecruitIcon.border.Text = info.notFreePriceCost.count.ToString();

        // Needs at least one fixReward entry; a second entry, if present, appears only as
        // extra-reward text.
        fixRewardIcon.SetSprites(info.fixReward[0].id);
        fixRewardIcon.border.Text = info.fixReward[0].count.ToString();

        if (info.fixReward.Count > 1)
        {
            integration.Text = LocalText.GetText("UIPnlShopWine_ExtraReward", AttributeTextHelper.GetName(info.fixReward[1].id), info.fixReward[1].count);
        }
        else
        {
            integration.Text = string.Empty;
        }

        freeRecruitCountDownLabel.Text = string.Empty;
        freeRecruitTimesLabel.Text = string.Empty;

        this.RefreshRecruitState();
        this.RefreshFreeRecruit();
    }

    public void RefreshRecruitState()
    {
        TavernInfo userTavern = SysLocalDataBase.LocalDataBase.LocalPlayer.TavernInfoList.GetTavernInfoById(tavernId);
        TavernConfig.Tavern info = ConfigDatabase.DefaultCfg.TavernConfig.GetTavernById(userTavern.Id);
        bool display = userTavern.Free_LeftCount <= 0 && userTavern.NotFree_BuyCount <= 0;
        // The first-recruit icon shows only when no free recruits remain, nothing has been bought,
        // and config defines a nonzero firstIcon.
        if (display && info.firstIcon != 0)
        {
            firstRecruitIcon.Hide(false);
            firstRecruitIcon.SetSprites(info.firstIcon);
        }
        else
        {
            firstRecruitIcon.Hide(true);
        }

        // A zero MaxLuckyPoint hides the bar and keeps the width formulas below from dividing by
        // zero.
        bool luckyDisplay = userTavern.MaxLuckyPoint > 0;

        luckyPointLabel.Hide(!luckyDisplay);
        luckyPointBase.Hide(!luckyDisplay);
        luckyPointValueBase.Hide(!luckyDisplay);

        if (luckyDisplay)
        {
            luckyPointLabel.Text = userTavern.CurrentLuckyPoint != userTavern.MaxLuckyPoint ? LocalText.GetText("UIPnlShopWine_LuckyPoint", ColorTags.Beige) : string.Format("{0}{1}", ColorTags.Saffron.ToString(), info.luckyPointDesc);

            // Example: W 20, border 4, max 10, current 3 gives base 20*7/10*10+4 = 144 and value
            // 20*3/10*10+4 = 64.
            luckyPointBase.SetSize(mLuckyBaseOriginWidth * (userTavern.MaxLuckyPoint - userTavern.CurrentLuckyPoint) / userTavern.MaxLuckyPoint * mPercentageValue + mLuckyBaseBorder, luckyPointBase.height);
            luckyPointValueBase.SetSize(mLuckyBaseOriginWidth * userTavern.CurrentLuckyPoint / userTavern.MaxLuckyPoint * mPercentageValue + mLuckyBaseBorder, luckyPointValueBase.height);
        }
    }

    public void RefreshFreeRecruit()
    {
        TavernInfo userTavern = SysLocalDataBase.LocalDataBase.LocalPlayer.TavernInfoList.GetTavernInfoById(tavernId);
        TavernConfig.Tavern info = ConfigDatabase.DefaultCfg.TavernConfig.GetTavernById(userTavern.Id);

        if (info.allowFree)
        {
            if (userTavern.Free_LastStartTime != 0)
            {
                long now = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
                // A zero start time means nothing is restoring. Times are in milliseconds, so
                // restore seconds are scaled by 1000. Example: start 1,000,000 and restore 600 s
                // give finish 1,600,000; at now 1,300,000 the countdown shows the text for 300,000
                // ms.
                long finish = userTavern.Free_LastStartTime + 1000 * ConfigDatabase.DefaultCfg.TavernConfig.GetTavernById(tavernId).freeRestoreTimeSecond;

                if (now > finish)
                {
                    // The restore is applied to the local copy, and RefreshRecruitState reruns
                    // because the first-recruit icon depends on Free_LeftCount.
                    userTavern.Free_LastStartTime = 0;
                    userTavern.Free_LeftCount += 1;
                    if (!freeRecruitCountDownLabel.Text.Equals(string.Empty))
                    {
                        freeRecruitCountDownLabel.Text = string.Empty;
                    }
                    this.RefreshRecruitState();
                }
                else
                {
                    freeRecruitCountDownLabel.Text = LocalText.GetText("UIPnlShopWine_FreeRecruit_CountDown", ColorTags.Turquoise.ToString() + LocalText.GetText(finish - now));
                }
            }

            //设置金币图标的显示
            if (goldRecruitIcon.IsDisplay() != (userTavern.Free_LeftCount > 0))
            {
                // Hidden while a free recruit is available; Hide runs only when the shown state
                // differs.
                goldRecruitIcon.Hide(userTavern.Free_LeftCount > 0);
            }

            // The text is empty when the count is zero, and the label is written only when the
            // string changes.
            string formatTimes = userTavern.Free_LeftCount != 0 ? string.Format(LocalText.GetText("UIPnlShopWine_FreeRecruit_Count"), userTavern.Free_LeftCount) : string.Empty;
            if (!freeRecruitTimesLabel.Text.Equals(formatTimes))
            {
                freeRecruitTimesLabel.Text = formatTimes;
            }
        }
    }
}
