/*
 * Carries a single PVE gaming data object. On failure that field is null, and only the error
 * fields are set.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveRetryRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveRetryRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveRetryRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
