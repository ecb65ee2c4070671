/*
 * Shows the outcome of a multi-layer tower attack. RefreshResult reads a MultiAttackResultData,
 * fills in the reach layer and score labels, clears the list and restarts FillList. FillList adds
 * one detail row per battle record, for layers counted up from BaseLayer + 1, and puts a title row
 * before the first layer of each group of GroupSize layers. Close moves to the central-city state
 * with BaseLayer and ReachLayer in the transition request. Replay hides the panel and replays the
 * battle.
 */
using System.Collections.Generic;
using System.Collections;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlTowerMultiAttackBattleResult : UIPnlBattleResultBase
{
    public SpriteText reachLayerLabel;
    public SpriteText scoreLabel;
    public UIScrollList scrollList;
    public GameObjectPool recordTitlePool;
    public GameObjectPool recordDetailPool;

    /// <summary>
    /// A previous FillList is stopped first, so it cannot add rows after the list has been cleared
    /// for a new result.
    /// </summary>
    private void ClearList()
    {
        StopCoroutine("FillList");
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0.0f;
    }

    #region override

    public override void RefreshResult()
    {
        base.RefreshResult();

        MultiAttackResultData data = battleResultData as MultiAttackResultData;

        reachLayerLabel.Text = LocalText.GetText("UIElemTowerMultiAttackDetailItem_ReachLayer", data.ReachLayer);
        scoreLabel.Text = data.Score.ToString();
        
        ClearList();

        StartCoroutine("FillList");
    }

    IEnumerator FillList()
    {
        yield return null;

        MultiAttackResultData data = battleResultData as MultiAttackResultData;
        int layer;
        for (int i = 0; i < data.CombatResult.BattleRecords.Count; ++i)
        {
            // Record i belongs to layer BaseLayer + i + 1. Only the row for the last record passes
            // showReward as true.
            layer = data.BaseLayer + i + 1;
            AddList(layer, i >= data.CombatResult.BattleRecords.Count - 1);
        }
    }

    void AddList(int layer, bool showReward)
    {
        MultiAttackResultData data = battleResultData as MultiAttackResultData;
        // The offset from BaseLayer starts at 1. With BaseLayer 10 and GroupSize 5, layers 11 and
        // 16 get titles covering 11–15 and 16–20.
        if ((layer - data.BaseLayer) % data.GroupSize == 1)
        {
            UIListItemContainer itemTitle = recordTitlePool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemTowerMultiAttackTitleItem titleItem = itemTitle.gameObject.GetComponent<UIElemTowerMultiAttackTitleItem>();
            // The flag passed here is whether the group's first layer is at or below ReachLayer.
            titleItem.SetTitle(layer, layer + data.GroupSize - 1, data.GetFirstPassReward(layer));
            scrollList.InsertItem(itemTitle.gameObject);
        }

        UIListItemContainer itemDetail = recordDetailPool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemTowerMultiAttackDetailItem detailItem = itemDetail.gameObject.GetComponent<UIElemTowerMultiAttackDetailItem>();

        // The reward and cost lists are indexed by offset minus 1, the same index as the battle
        // record. GetRewardSync reads from Costs. The last argument is true only on the final row,
        // and only when that row's layer is above ReachLayer.
        detailItem.SetItemData(layer, data.Reward(layer - data.BaseLayer - 1), data.GetRewardSync(layer - data.BaseLayer - 1), data.HighlightedLayers.Contains(layer), showReward ? !data.GetFirstPassReward(layer) : false);
        scrollList.InsertItem(itemDetail.gameObject);
    }

    void OnCloseClick(UIButton btn)
    {
        MultiAttackResultData data = battleResultData as MultiAttackResultData;
        // The object array carries BaseLayer and ReachLayer, in that order.
        SysGameStateMachine.Instance.EnterGameState<GameState_CentralCity>(new SceneTransitionRequest(578, new object[] { data.BaseLayer, data.ReachLayer }));
    }

    void OnReplayClick(UIButton btn)
    {
        HideSelf();
        SysGameStateMachine.Instance.GetGameState<GameState_Battle>().BattleReplay();
    }

    #endregion

    /// <summary>
    /// Holds everything the panel reads for one multi-layer result. The constructor passes a fixed
    /// id to the base class and sets a fixed CombatType.
    /// </summary>
    public sealed class MultiAttackResultData : UIPnlBattleResultBase.BattleResultDataBase
    {
        private CombatResultAndReward combatResult;
        private List<CostAndRewardAndSync> costs;
        private List<CostAndRewardAndSync> rewards;
        private int groupSize;
        private int baseLayer;
        private int reachLayer;
        private List<int> highlightedLayers;
        private int score;

        public MultiAttackResultData(CombatResultAndReward combatResult, List<CostAndRewardAndSync> costs, List<CostAndRewardAndSync> rewards, int groupSize, int baseLayer, int reachLayer, List<int> highlightedLayers, int score)
            : base(581)
        {
            CombatType = 11;
            this.combatResult = combatResult;
            this.costs = costs;
            this.rewards = rewards;
            this.groupSize = groupSize;
            this.baseLayer = baseLayer;
            this.reachLayer = reachLayer;
            this.highlightedLayers = highlightedLayers;
            this.score = score;
        }

        public CombatResultAndReward CombatResult
        {
            get { return combatResult; }
        }

        public List<CostAndRewardAndSync> Costs
        {
            get { return costs; }
        }

        public List<CostAndRewardAndSync> Rewards
        {
            get { return rewards; }
        }

        public int GroupSize
        {
            get { return groupSize; }
        }

        public int BaseLayer
        {
            get { return baseLayer; }
        }

        public int ReachLayer
        {
            get { return reachLayer; }
        }

        public List<int> HighlightedLayers
        {
            get { return highlightedLayers; }
        }

        public int Score
        {
            get { return score; }
        }

        /// <summary>
        /// Matches the number of rows FillList creates, one per battle record.
        /// </summary>
        public int RecordCount
        {
            get { return combatResult.BattleRecords.Count; }
        }

        /// <summary>
        /// True when the battle of this layer was won, that is the layer is not above ReachLayer.
        /// </summary>
        public bool GetFirstPassReward(int layer)
        {
            return layer <= reachLayer;
        }

        /// <summary>
        /// index is zero-based from layer BaseLayer + 1, so layer BaseLayer + 1 uses index 0.
        /// </summary>
        public CostAndRewardAndSync Reward(int index)
        {
            return rewards[index];
        }

        public CostAndRewardAndSync GetRewardSync(int index)
        {
            return costs[index];
        }
    }
}
