/*
 * Holds a tavern result: a cost/reward/sync bundle, tavern info and a tavern-quick object.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class TavernQuickRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private TavernInfo tavernInfo;

        private TavernQuick tavernQuick;

        private int count;

        public TavernQuickRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, TavernInfo tavernInfo, TavernQuick tavernQuick) : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.tavernInfo = tavernInfo;
            this.tavernQuick = tavernQuick;
        }

        /// <summary>
        /// Failure still stores the bundle, while tavernInfo and tavernQuick stay null.
        /// </summary>
        public TavernQuickRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}
