/*
 * Sends a single tower combat request for one floor or fewer, and a consequent combat request
 * carrying the floor count for more. The reply's type picks the branch. Both branches add every
 * battle record's rewards to the player and build result data for the matching result panel. They
 * set Win from whether the reached layer gets at least to base plus the requested floors, and
 * replace the local TowerInfo before entering the battle state with that data.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Challenges the next floors of the tower: one floor is a single combat, more are fought one
    /// after another. The battle state then plays the battles and shows their result.
    /// </summary>
    public class TowerAttackRequest : RequestBase
    {
        private int layers;

        public TowerAttackRequest(int layers)
            : base(0)
        {
            this.layers = layers;
        }

        internal override object CreateMessage()
        {
            // Zero or negative layers also take the single-combat request, which carries no floor
            // count.
            return layers > 1 ? new Protocol.CG_TowerConsequentCombatReq { layers = layers } : new Protocol.CG_TowerCombatReq();
        }

        internal override void OnResponse(object message)
        {
            UIPnlBattleResultBase.BattleResultDataBase data;
            // The reply's actual type decides the branch, not the layers field.
            Protocol.GC_TowerCombatRes single = message as Protocol.GC_TowerCombatRes;
            if (single != null)
            {
                if (Refused(single.result, single.errMsg))
                    return;
                CombatResultAndReward combat = ToCombatResult(single.combatResult);
                // The single result shows only the first record's rewards, so the reply needs at
                // least one record; rewards from every record are still added.
                CostAndRewardAndSync reward = new CostAndRewardAndSync { Reward = ToReward(single.combatResult.battleRecords[0].rewards) };
                single.combatResult.battleRecords.ForEach(r => AddRewards(r.rewards));
                data = new UIPnlTowerSingleAttackBattleResult.SingleAttackResultData(combat, reward, null, layers, single.baseLayer, single.reachLayer, single.rewardLayers);
                // Example: baseLayer 10 with layers 1 counts as a win when reachLayer is 11 or
                // more.
                data.Win = single.reachLayer >= single.baseLayer + layers;
                SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo = TowerInfo.From(single.towerInfo);
            }
            else
            {
                Protocol.GC_TowerConsequentCombatRes res = (Protocol.GC_TowerConsequentCombatRes)message;
                if (Refused(res.result, res.errMsg))
                    return;
                // Each floor's record holds what that floor gave.
                res.combatResult.battleRecords.ForEach(r => AddRewards(r.rewards));
                // The same per-floor list is passed twice to the multi-attack result data.
                List<CostAndRewardAndSync> floors = res.combatResult.battleRecords.ConvertAll(r => new CostAndRewardAndSync { Reward = ToReward(r.rewards) });
                data = new UIPnlTowerMultiAttackBattleResult.MultiAttackResultData(ToCombatResult(res.combatResult), floors, floors, res.groupSize, res.baseLayer, res.reachLayer, res.highlightedLayers, res.score);
                // Example: base 10 with layers 5 needs reachLayer 15 to win; reaching 14 shows a
                // loss.
                data.Win = res.reachLayer >= res.baseLayer + layers;
                SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo = TowerInfo.From(res.towerInfo);
            }
            SysGameStateMachine.Instance.EnterGameState<GameState_Battle>(data);
        }

        private static CombatResultAndReward ToCombatResult(Protocol.CombatResultAndReward result)
        {
            // Only the number of battle records carries over; each one becomes an empty
            // BattleRecord.
            return new CombatResultAndReward { BattleRecords = result.battleRecords.ConvertAll(r => new BattleRecord()) };
        }
    }
}
