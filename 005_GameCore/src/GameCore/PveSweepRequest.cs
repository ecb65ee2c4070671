/*
 * Holds one PVE gaming data object as given. After the failure constructor the field is null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveSweepRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveSweepRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveSweepRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
