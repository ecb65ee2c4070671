/*
 * Shows the result of a single tower challenge battle. ApplyBattleResult reads a
 * SingleAttackResultData from the base result, sets the layer sign from the matching tower
 * challenge, and writes the win or loss texts. On a win with reward ids it puts the first and last
 * ids in the title and starts the FillRewardList coroutine. Close returns to the central city with
 * the challenge id and round index, and replay hides the panel and replays the battle.
 * SingleAttackResultData carries the combat, cost, layer, challenge and reward values.
 */
using ClientServerCommon;
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Collections.Generic;
using UnityEngine;

public partial class UIPnlTowerSingleAttackBattleResult : UIPnlBattleResultBase
{
    public UIBox layerSign;

    public SpriteText titleLabel;
    public SpriteText battleTipLabel;
    public SpriteText lossTipLabel;

    public UIScrollList rewardList;
    public GameObjectPool rewardPool;

    private void DeactiveRewardList()
    {
        // Halts a reward fill that is still running before the list is cleared.
        StopCoroutine("FillRewardList");

        rewardList.ClearList(false);
        rewardList.ScrollPosition = 0;
    }

    public override void ApplyBattleResult()
    {
        base.ApplyBattleResult();

        // battleResultData must be a SingleAttackResultData; otherwise the as cast gives null and
        // the reads of data below throw.
        UIPnlTowerSingleAttackBattleResult.SingleAttackResultData data = battleResultData as UIPnlTowerSingleAttackBattleResult.SingleAttackResultData;

        // The last challenge whose layers equals data.Layer wins, and index stays 0 when none
        // matches.
        int index = 0;
        for (int i = 0; i < ConfigDatabase.DefaultCfg.TowerConfig.challenges.Count; ++i)
        {
            if (ConfigDatabase.DefaultCfg.TowerConfig.challenges[i].layers == data.Layer)
                index = i;
        }
        layerSign.SetState(index);

        if (battleResultData.IsWin())
        {
            battleTipLabel.Text = LocalText.GetText("UIPnlTowerSingleAttackBattleResult_WinBattle", data.RoundIndex);
            titleLabel.Text = string.Empty;
            lossTipLabel.Text = string.Empty;

            // On a win the reward list is cleared first, so an earlier result's rewards do not
            // remain when this result has none.
            DeactiveRewardList();

            if (data.RewardIds != null)
            {
                if (data.RewardIds.Count > 0)
                {
                    // Only the first and last ids go into the title; for ids 3, 4 and 5 the text
                    // gets 3 and 5.
                    titleLabel.Text = LocalText.GetText("UIPnlTowerSingleAttackBattleResult_WinTitle", data.RewardIds[0], data.RewardIds[data.RewardIds.Count-1]);
                    StartCoroutine("FillRewardList");
                }
            }
        }
        else
        {
            battleTipLabel.Text = LocalText.GetText("UIPnlTowerSingleAttackBattleResult_LoseBattle");
            titleLabel.Text = LocalText.GetText("UIPnlTowerSingleAttackBattleResult_LoseTitle");
            // The loss tip shows RoundIndex plus one, so round index 2 reads as 3.
            lossTipLabel.Text = LocalText.GetText("UIPnlTowerSingleAttackBattleResult_LoseTip", data.RoundIndex + 1);
        }
    }

    private void OnCloseClick(UIButton btn)
    {
        UIPnlTowerSingleAttackBattleResult.SingleAttackResultData data = battleResultData as UIPnlTowerSingleAttackBattleResult.SingleAttackResultData; 
        // Passes this challenge and round on to the central city transition.
        SysGameStateMachine.Instance.EnterGameState<GameState_CentralCity>(new SceneTransitionRequest(578, data.ChallengeId, data.RoundIndex));
    }

    private void OnReplayClick(UIButton btn)
    {
        // The panel hides before the battle state replays.
        this.HideSelf();
        SysGameStateMachine.Instance.GetGameState<GameState_Battle>().BattleReplay();
    }

    /// <summary>
    /// Read-only holder whose values are set once by its constructor.
    /// </summary>
    public sealed class SingleAttackResultData : UIPnlBattleResultBase.BattleResultDataBase
    {
        private WeldaNix.ClientClass.CombatResultAndReward m_combatResult;
        private WeldaNix.ClientClass.CostAndRewardAndSync m_costAndReward;
        private WeldaNix.ClientClass.CostAndRewardAndSync m_secondCostAndReward;
        private int m_layer;
        private int m_challengeId;
        private int m_roundIndex;
        private List<int> m_rewardIds;

        public SingleAttackResultData(CombatResultAndReward combatResult,
                     CostAndRewardAndSync costAndReward,
                     CostAndRewardAndSync secondCostAndReward,
                     int layer,
                     int challengeId,
                     int roundIndex,
                     List<int> rewardIds)
            : base(580)
        {
            // Fixed result type for this battle kind, set alongside the base code passed to the
            // base constructor.
            this.KBattlePveResultType = 10;

            m_combatResult = combatResult;
            m_costAndReward = costAndReward;
            m_secondCostAndReward = secondCostAndReward;
            m_layer = layer;
            m_challengeId = challengeId;
            m_roundIndex = roundIndex;
            m_rewardIds = rewardIds;
        }

        public WeldaNix.ClientClass.CombatResultAndReward CombatResult
        {
            get { return m_combatResult; }
        }

        public WeldaNix.ClientClass.CostAndRewardAndSync CostAndReward
        {
            get { return m_costAndReward; }
        }

        public WeldaNix.ClientClass.CostAndRewardAndSync SecondCostAndReward
        {
            get { return m_secondCostAndReward; }
        }

        public int Layer
        {
            get { return m_layer; }
        }

        public int ChallengeId
        {
            get { return m_challengeId; }
        }

        public int RoundIndex
        {
            get { return m_roundIndex; }
        }

        public List<int> RewardIds
        {
            get { return m_rewardIds; }
        }
    }
}
