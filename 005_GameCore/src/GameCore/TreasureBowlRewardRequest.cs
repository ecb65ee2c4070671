/*
 * Pairs a cost/reward/sync bundle with treasure bowl activity info.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class TreasureBowlRewardRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private ActivityTreasureBowlInfo treasureBowlInfo;

        public TreasureBowlRewardRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, ActivityTreasureBowlInfo treasureBowlInfo)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.treasureBowlInfo = treasureBowlInfo;
        }

        /// <summary>
        /// Failure keeps the bundle, while treasureBowlInfo stays null, so a failed request still
        /// hands the bundle back.
        /// </summary>
        public TreasureBowlRewardRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}
