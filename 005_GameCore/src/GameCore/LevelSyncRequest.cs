/*
 * Stores a single cost/reward/sync bundle. The failure constructor leaves it null and records only
 * the request id, error code and message.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class LevelSyncRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        public LevelSyncRequest(int requestId, LevelAttrib levelAttrib, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public LevelSyncRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
