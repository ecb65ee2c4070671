/*
 * Carries PVE gaming data along with a cost/reward/sync bundle. The failure constructor leaves
 * both fields null, the bundle included.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveCostRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        private CostAndRewardAndSync costAndRewardAndSync;

        public PveCostRequest(int requestId, PVE_GamingData gamingData, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.gamingData = gamingData;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public PveCostRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
