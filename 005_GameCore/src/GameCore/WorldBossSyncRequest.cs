/*
 * Carries a cost/reward/sync bundle, world boss data and a string message, in that argument order.
 * After a failure all three are null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossSyncRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private WorldBoss_Data worldBossData;

        private string message;

        public WorldBossSyncRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, WorldBoss_Data worldBossData, string message)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.worldBossData = worldBossData;
            this.message = message;
        }

        public WorldBossSyncRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
