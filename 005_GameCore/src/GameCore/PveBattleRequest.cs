/*
 * Wraps one PVE gaming data object. The failure constructor stores only the error fields, leaving
 * that object null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PveBattleRequest : RequestBase
    {
        private PVE_GamingData gamingData;

        public PveBattleRequest(int requestId, PVE_GamingData gamingData)
            : base(requestId)
        {
            this.gamingData = gamingData;
        }

        public PveBattleRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
