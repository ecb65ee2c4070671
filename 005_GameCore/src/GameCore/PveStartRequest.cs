/*
 * Stores a single PVE gaming data object. On failure the object stays null and only the error
 * fields are passed on.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveStartRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveStartRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveStartRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
