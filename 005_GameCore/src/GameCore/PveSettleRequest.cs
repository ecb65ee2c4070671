/*
 * Holds PVE gaming data and a cost/reward/sync bundle. After a failure both are null, since that
 * constructor forwards only the error fields.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveSettleRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        private CostAndRewardAndSync costAndRewardAndSync;

        public PveSettleRequest(int requestId, PVE_GamingData gamingData, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.gamingData = gamingData;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public PveSettleRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
