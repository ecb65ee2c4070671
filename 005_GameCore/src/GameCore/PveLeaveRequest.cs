/*
 * Stores a single PVE gaming data object. After a failure it is null, and only the error fields
 * are set.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveLeaveRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveLeaveRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveLeaveRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
