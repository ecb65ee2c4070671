/*
 * Records a dungeon battle outcome: the combat result, the zone and dungeon ids, the difficulty, a
 * cost/reward/sync bundle, a battle count and the dungeon object. It lacks the Request suffix but
 * derives from RequestBase like its neighbours.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class DungeonBattleReward : RequestBase
    {
        private CombatResultAndReward combatResultAndReward;

        private int zoneId;

        private int dungeonId;

        private int difficulty;

        private CostAndRewardAndSync costAndRewardAndSync;

        private int battleCount;

        private Dungeon dungeon;

        public DungeonBattleReward(int requestId, CombatResultAndReward combatResultAndReward, int zoneId, int dungeonId, int difficulty, CostAndRewardAndSync costAndRewardAndSync, int battleCount, Dungeon dungeon)
            : base(requestId)
        {
            this.combatResultAndReward = combatResultAndReward;
            this.zoneId = zoneId;
            this.dungeonId = dungeonId;
            this.difficulty = difficulty;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.battleCount = battleCount;
            this.dungeon = dungeon;
        }

        /// <summary>
        /// Only the bundle is kept here. The ids, difficulty and battleCount stay 0, and the combat
        /// result and dungeon stay null.
        /// </summary>
        public DungeonBattleReward(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}
