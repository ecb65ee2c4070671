/*
 * Runs the recharge-total milestone tab on top of the shared milestone tab base. The configured
 * recharge type picks an index: 0 for AppleGood and for any unknown type, 1 for TrialShopItem.
 * That index chooses both the coin sprite state and the text offset from the two parallel offset
 * arrays. Data is requested with an accumulate-info request and read from the
 * SceneActivityAccumulate activity. Recharged diamonds are turned into a money amount when
 * recharges are made in currency.
 */
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// 全民充值
/// </summary>
public partial class UIPnlActivityProcessRechargeTab : UIPnlActivityProcessTabBase
{
    public UIBox rechargeCoin;
    /// <summary>
    /// Indexed by the coin font index, so this array and alreadyRechargeRegiony need at least two
    /// entries each.
    /// </summary>
    public float[] alreadyRechargeRegionx;
    public float[] alreadyRechargeRegiony;

    #region Override UIModule

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        tipLabel.Text = LocalText.GetText("UIPnlActivityProcessRechargeTab_Tip");

        int rechargeType =  ConfigDatabase.DefaultCfg.AppleGoodConfig.rechargeType;
        int rechargeCoinFontIdx;
        switch (rechargeType)
        {
            case (int)RechargeType.AppleGood:
                rechargeCoinFontIdx = 0;
                break;
            case (int)RechargeType.TrialShopItem:
                rechargeCoinFontIdx = 1;
                break;
            default:
                rechargeCoinFontIdx = 0;
                break;
        }
        rechargeCoin.SetState(rechargeCoinFontIdx);
        // The same index drives both the sprite state and the offset pair, so the two stay
        // aligned.
        rechargeCoin.SetTextOffset(alreadyRechargeRegionx[rechargeCoinFontIdx], alreadyRechargeRegiony[rechargeCoinFontIdx]);
        return true;
    }

    #endregion

    public override void OnReqActivityList()
    {
        GameContext.RequestSender.Send(new CSActivityAccumulateInfo());
    }

    protected override int GetTabType()
    {
        // Sent to every milestone row through SetValues so the row knows it belongs to the
        // recharge tab.
        return 1;
    }

    protected override List<Accumulate> AccumulateList
    {
        get
        {
            return ActivityManager.Instance.GetActivity<SceneActivityAccumulate>().Data.Accumulates;
        }
    }

    protected override long ActivityCloseTime
    {
        get
        {
            return ActivityManager.Instance.GetActivity<SceneActivityAccumulate>().Data.CloseTime;
        }
    }

    protected override int ConvertDoneCount(int diamondValue)
    {
        
        switch (ConfigDatabase.DefaultCfg.AppleGoodConfig.rechargeType)
        {
            case (int)RechargeType.AppleGood:
                //充值钻石则不需要计算
                return diamondValue;
            case (int)RechargeType.TrialShopItem:
                //充值软妹币则需要转换
                return diamondValue * ConfigDatabase.DefaultCfg.AppleGoodConfig.exchangeRate;
            default:
                return diamondValue;
        }
    }
}
