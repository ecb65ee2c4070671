/*
 * Wraps a single PVE rank object. It stays null when the failure constructor runs.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveRankRequest : RequestBase
    {
        private PVE_Rank rank;

        public PveRankRequest(int requestId, PVE_Rank rank)
            : base(requestId)
        {
            this.rank = rank;
        }

        public PveRankRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
