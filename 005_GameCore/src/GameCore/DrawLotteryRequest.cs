/*
 * Holds a lottery draw outcome: the draw count, a cost/reward/sync bundle and the activity lottery
 * info.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class DrawLotteryRequest : RequestBase
    {
        private int drawCount;

        private CostAndRewardAndSync costAndRewardAndSync;

        private ActivityDrawLotteryInfo drawLotteryInfo;

        /// <summary>
        /// drawCount is the last parameter even though it is assigned first. Callers pass the
        /// bundle, then the info, then the count.
        /// </summary>
        public DrawLotteryRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, ActivityDrawLotteryInfo drawLotteryInfo, int drawCount)
            : base(requestId)
        {
            this.drawCount = drawCount;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.drawLotteryInfo = drawLotteryInfo;
        }

        /// <summary>
        /// Failure still stores the bundle, while drawCount stays 0 and the lottery info stays
        /// null.
        /// </summary>
        public DrawLotteryRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}
