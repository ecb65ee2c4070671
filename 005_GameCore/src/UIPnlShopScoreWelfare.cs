/*
 * Shows the player's integration title, the points needed to reach the next title, and the tavern
 * config's welfare levels, two to a row. OnShow and RefreshWelfare redraw both parts. The list is
 * cleared, scrolled to the top and refilled by a coroutine one frame later. The rule and card
 * buttons open dialogs built from config and the player's current integration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public class UIPnlShopScoreWelfare : UIModule
{
    // 自动生成的UI组件，请勿改动！！！
    public UIButton btnRule;
    public SpriteText currentTitle;
    public SpriteText upgradeTip;
    public UIScrollList welfareList;
    public GameObjectPool welfarePool;
    // 自动生成的UI组件结束

    public UIPnlShopScoreWelfare()
    {
    }

    public override void OnShow()
    {
        base.OnShow();
        RefreshWelfare();
    }

    public void RefreshWelfare()
    {
        RefreshCurrentTitle();
        RefreshWelfareList();
    }

    private void RefreshCurrentTitle()
    {
        int currentIntegration = SysLocalDataBase.LocalDataBase.LocalPlayer.Integration;
        currentTitle.Text = ConfigDatabase.DefaultCfg.TavernConfig.GetCurrentTitleByCurrentIntegration(currentIntegration);

        string nextTitle = string.Empty;
        // When this returns false there is no next title, and the maximum title text is shown
        // instead. Otherwise nextTitle is filled through the ref argument.
        if (ConfigDatabase.DefaultCfg.TavernConfig.GetNextTitleByCurrentIntegration(currentIntegration, ref nextTitle))
        {
            int upgradeIntegration = ConfigDatabase.DefaultCfg.TavernConfig.GetUpgradeRequiredIntegration(currentIntegration);
            upgradeTip.Text = string.Format(LocalText.GetText("UIPnlShopScoreWelfare_UpgradeTitle"), upgradeIntegration, nextTitle);
        }
        else
        {
            upgradeTip.Text = LocalText.GetText("UIPnlShopScoreWelfare_MaxLevelTitle");
        }
    }
    private void RefreshWelfareList()
    {
        // The previous fill is stopped before the clear so its rows cannot land in the new list.
        StopCoroutine("FillList");
        welfareList.ClearList(false);
        welfareList.ScrollListTo(0f);
        StartCoroutine("FillList");
    }

    private IEnumerator FillList()
    {
        yield return null;

        List<TavernConfig.IntegrationWelfareLevelItem> welfareItems = ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareItems();
        // Each row holds two levels. With 5 items, rows get (0,1), (2,3) and (4, null); the null
        // fills the empty second slot.
        for (int i = 0; i < welfareItems.Count; i += 2)
        {
            UIListItemContainer uiContainer = welfarePool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemShopScoreWelfare uiElem = uiContainer.gameObject.GetComponent<UIElemShopScoreWelfare>();
            if (i + 1 < welfareItems.Count)
            {
                uiElem.SetItems(welfareItems[i], welfareItems[i + 1]);
            }
            else
            {
                uiElem.SetItems(welfareItems[i], null);
            }
            // The element is stored in Data, the same way other lists in these panels attach their
            // elements.
            uiContainer.Data = uiElem;
            welfareList.InsertItem(uiContainer);
        }
    }

    #region UI回调函数
    //点击规则按钮
    private void RuleButtonOnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgExplanation), new object[] {
            LocalText.GetText("UIPnlShopScoreWelfare_IntegrationRule"),
            LocalText.Format(ConfigDatabase.DefaultCfg.TavernConfig.integretionWelfareRuleDescs, true) });
    }

    //点击卡牌按钮
    private void CardButtonOnClick(UIButton btn)
    {
        // btn.Data must hold an IntegrationWelfareLevelItem, or this cast throws.
        TavernConfig.IntegrationWelfareLevelItem uiItem = (TavernConfig.IntegrationWelfareLevelItem)btn.Data;
        // This level is derived from integration points, not from the player's character level.
        int playerLevel = ConfigDatabase.DefaultCfg.TavernConfig.GetLevelByCurrentIntegration(SysLocalDataBase.LocalDataBase.LocalPlayer.Integration);
        int requiredPlayerLevel = uiItem.needLevel;
        int lessonId = uiItem.id;

        // The dialog receives its arguments in this order: resource ids, current integration
        // level, required level, item id.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlScoreWelfareChooseCard), new object[] { uiItem.resourceIds, playerLevel, requiredPlayerLevel, lessonId });
    }
    #endregion
}
