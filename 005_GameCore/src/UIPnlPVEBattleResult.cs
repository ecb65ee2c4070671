/*
 * Result panel for a PVE battle, built on the shared battle-result base. BattleResultData wraps
 * the PVE_GamingData for the base class. SetupResult takes that data back out and keeps it in a
 * field, RefreshView switches the win and loss visuals and texts, and ExitBattle picks a request
 * from the stored sub-state. SetupResult has to run before ExitBattle, because ExitBattle reads
 * the field that SetupResult fills.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using static ClientServerCommon.ConfigDatabase;
using GameCore;

public class UIPnlPVEBattleResult : UIPnlBattleResultBase
{
    public SpriteText pveEncourage;
    public SpriteText pveBattleDetail;
    public UIButton closeBtn;
    public UIBox battleRewardBg;
    public UIBox battleFailBg;
    public SpriteText battleFailMessage;

    private PVE_GamingData pve_GamingData;

    public sealed class BattleResultData : BattleResultDataBase
    {
        /// <summary>
        /// Passes the fixed value 281 to the base constructor and records
        /// PveBattleResult_GetRewardAction as the close action.
        /// </summary>
        public BattleResultData(PVE_GamingData pve_GamingData) : base(281)
        {
            this.GamingData = pve_GamingData;
            close_Action = CloseActionType.PveBattleResult_GetRewardAction;
        }
    	public PVE_GamingData GamingData;
    }

    public override bool SetupResult(_UILayer panelLayer, params object[] data)
    {
        var isOpen = base.SetupResult(panelLayer, data);
        if (!isOpen) return false;

        // The base class has already stored the data object; this panel expects it to be the PVE
        // subtype defined above.
        pve_GamingData = (battleResultData as BattleResultData).GamingData;

        closeBtn.Data = pve_GamingData;

        return true;
    }

    public override void RefreshView()
    {
        base.RefreshView();

        // On a loss the top reward texts are hidden and the fail background replaces the reward
        // background.
        topRewardExpOrOtherText.Hide(!battleResultData.IsWin());
        topRewardGoldOrOtherText.Hide(!battleResultData.IsWin());
        battleRewardBg.gameObject.SetActive(battleResultData.IsWin());
        battleFailBg.gameObject.SetActive(!battleResultData.IsWin());

        if (battleResultData.IsWin())
        {
            pveEncourage.Text = LocalText.GetText("UIPnlPVEBattleResult_Label_Congratulations");
            
            var leftBattleCountForAttribute = (battleResultData as BattleResultData).GamingData.LeftBattleCountForAttribute;
            // A remaining count equal to the configured addAttributePerBattleCount selects the
            // can-exchange text. Any other count, for example 2 with a setting of 3, shows the
            // number of battles still needed, wrapped in the value and key colour tags.
            if (leftBattleCountForAttribute == DefaultCfg.PveConfig.pveSetting.game.addAttributePerBattleCount)
            {
                pveBattleDetail.Text = LocalText.GetText("UIPnlPVEBattleResult_Lable_CanExchange");
            }
            else
            {
                pveBattleDetail.Text = string.Format(LocalText.GetText("UIPnlPVEBattleResult_Lable_FightTimeToExchange"),
                ColorTags.Value,
                (battleResultData as BattleResultData).GamingData.LeftBattleCountForAttribute,
                ColorTags.Key);
            }

            
        }
        else
        {
            battleFailMessage.Text = LocalText.GetText("UIPnlPVEBattleResult_Label_FailMessage");
        }
    }

    private void OnCloseClick(UIButton btn)
    {
        this.ExitBattle();
    }

    /// <summary>
    /// A PveSubState of exactly 9 sends BattleWinAction; every other value sends BattleLoseAction.
    /// </summary>
    public override void ExitBattle()
    {
        if (pve_GamingData.PveSubState == 9)
        {
            GameContext.RequestSender.Send(new BattleWinAction());
        }
        else
        {
            GameContext.RequestSender.Send(new BattleLoseAction());
        }
    }
}
