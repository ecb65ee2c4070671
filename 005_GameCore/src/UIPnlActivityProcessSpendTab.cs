/*
 * Runs the spend milestone tab, the consume counterpart of the recharge tab. It requests consume
 * info and reads its tiers and close time from SceneActivityConsume. It tags its rows with tab
 * type 2 and passes the raw amount through unconverted, so spent diamonds compare directly against
 * tier values.
 */
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIPnlActivityProcessSpendTab : UIPnlActivityProcessTabBase
{
    #region Override UIModule

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        tipLabel.Text = LocalText.GetText("UIPnlActivityProcessSpendTab_Tip");
        return true;
    }

    #endregion

    public override void OnReqActivityList()
    {
        GameContext.RequestSender.Send(new CSActivityConsumeInfo());
    }

    protected override int GetTabType()
    {
        return 2;
    }

    protected override List<Accumulate> AccumulateList
    {
        get
        {
            return ActivityManager.Instance.GetActivity<SceneActivityConsume>().SceneActivityAccumulate.Accumulates;
        }
    }

    protected override long ActivityCloseTime
    {
        get
        {
            return ActivityManager.Instance.GetActivity<SceneActivityConsume>().SceneActivityAccumulate.CloseTime;
        }
    }

    protected override int ConvertDoneCount(int diamondValue)
    {
        return diamondValue;
    }
}
