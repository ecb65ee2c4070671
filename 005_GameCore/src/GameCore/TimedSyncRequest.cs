/*
 * Holds an id, a long time and a cost/reward/sync bundle. The failure constructor stores none of
 * them, leaving 0, 0 and null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class TimedSyncRequest : RequestBase
    {
        private int id;

        private long time;

        private CostAndRewardAndSync costAndRewardAndSync;

        public TimedSyncRequest(int requestId, int id, long time, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.id = id;
            this.time = time;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public TimedSyncRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
