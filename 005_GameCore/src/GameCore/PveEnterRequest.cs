/*
 * Wraps one PVE gaming data object as passed. On failure the field keeps its default of null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveEnterRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveEnterRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveEnterRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
