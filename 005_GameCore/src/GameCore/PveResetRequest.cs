/*
 * Keeps one PVE gaming data object. The failure constructor leaves it null and passes on only the
 * error code and message.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveResetRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveResetRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveResetRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
