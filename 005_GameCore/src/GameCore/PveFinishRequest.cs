/*
 * Holds one PVE gaming data object. The failure constructor forwards only the error fields, so the
 * object stays null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveFinishRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveFinishRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveFinishRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
