/*
 * Wraps one PVE gaming data object. The failure constructor leaves it at its default of null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveStageRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveStageRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveStageRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
