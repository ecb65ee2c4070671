/*
 * Holds a fixed-time activity result: a cost/reward/sync bundle together with the activity's info
 * object.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class FixedTimeActivityRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private ActivityFixedTimeInfo fixedTimeInfo;

        public FixedTimeActivityRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, ActivityFixedTimeInfo fixedTimeInfo)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.fixedTimeInfo = fixedTimeInfo;
        }

        /// <summary>
        /// Neither field is assigned here, so after a failure both are null, the bundle included.
        /// </summary>
        public FixedTimeActivityRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
