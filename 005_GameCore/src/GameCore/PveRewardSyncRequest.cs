/*
 * Pairs PVE gaming data with a cost/reward/sync bundle. The failure constructor stores neither, so
 * both stay null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveRewardSyncRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        private CostAndRewardAndSync costAndRewardAndSync;

        public PveRewardSyncRequest(int requestId, PVE_GamingData gamingData, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.gamingData = gamingData;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public PveRewardSyncRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
