/*
 * Carries an activity-continue result. On success it holds a cost/reward/sync bundle and the
 * activity info; on failure it holds only the base error fields.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class ActivityContinueRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private ActivityContinueInfo continueInfo;

        public ActivityContinueRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, ActivityContinueInfo continueInfo)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.continueInfo = continueInfo;
        }

        public ActivityContinueRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
            // After the base constructor has received the error fields, the failure constructor
            // also hands errorMessage to Logger.LogError.
            Logger.LogError(errorMessage);
        }
    }
}
