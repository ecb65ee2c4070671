/*
 * Holds world boss data, a cost/reward/sync bundle and an integer value. The failure constructor
 * stores none of them, so they stay null, null and 0.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossRewardRequest : RequestBase
    {
        private WorldBoss_Data worldBossData;

        private CostAndRewardAndSync costAndRewardAndSync;

        private int value;

        public WorldBossRewardRequest(int requestId, WorldBoss_Data worldBossData, CostAndRewardAndSync costAndRewardAndSync, int value)
            : base(requestId)
        {
            this.worldBossData = worldBossData;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.value = value;
        }

        public WorldBossRewardRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
