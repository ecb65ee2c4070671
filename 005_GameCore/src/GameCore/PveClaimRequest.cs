/*
 * Holds a single PVE gaming data object. After the failure constructor runs, that field is null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveClaimRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveClaimRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveClaimRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
