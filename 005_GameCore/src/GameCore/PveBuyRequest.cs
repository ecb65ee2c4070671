/*
 * Pairs PVE gaming data with a cost/reward/sync bundle. On failure neither is stored, so both
 * remain null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveBuyRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        private CostAndRewardAndSync costAndRewardAndSync;

        public PveBuyRequest(int requestId, PVE_GamingData gamingData, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.gamingData = gamingData;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public PveBuyRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
