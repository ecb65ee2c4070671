/*
 * Holds PVE player data alongside PVE gaming data, in argument order. On failure both fields are
 * null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PvePlayerGamingRequest : RequestBase
    {
        private PVE_PlayerData playerData;

        private PVE_GamingData gamingData;

        public PvePlayerGamingRequest(int requestId, PVE_PlayerData playerData, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.playerData = playerData;
            this.gamingData = gamingData;
        }

        public PvePlayerGamingRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
