/*
 * Acts as the tower's entry module. Showing it sends a TowerIndexRequest. Three buttons each open
 * another UI module by id. The rule button opens the introduction dialog, with a localized title
 * in pure white and the tower config's description lines as its rules.
 */
using UnityEngine;

using WeldaNix;
using ClientServerCommon;
using GameCore;

public class UIPnlTowerIndex : UIModule
{
	public UIPnlTowerIndex()
	{
	}

    public override bool OnShow(_UILayer preLayer, params object[] args)
    {
        if (!base.OnShow(preLayer, args))
            return false;

        GameContext.RequestSender.Send(new TowerIndexRequest());

        return true;
    }

    public void Refresh()
    {
    }

    void OnAttackBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(578);
    }

    void OnRankBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(573);
    }

    void OnShopBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(579);
    }

    void OnRuleBtnClick(UIButton btn)
    {
        UIDlgIntroduction.IntroductionData param = new UIDlgIntroduction.IntroductionData();
        param.Title = LocalText.GetText("UIPnlTowerIndex_IntroductionTitle");
        param.Rules = ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.descriptions;
        param.TitleColor = ColorTags.PureWhite;
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgIntroduction), param);
    }
}
