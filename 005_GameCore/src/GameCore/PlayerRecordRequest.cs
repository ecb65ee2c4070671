/*
 * Wraps a single player record. The failure constructor leaves it null, so the error code decides
 * whether a record is present.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class PlayerRecordRequest : RequestBase
    {
        private PlayerRecord playerRecord;

        public PlayerRecordRequest(int requestId, PlayerRecord playerRecord)
            : base(requestId)
        {
            this.playerRecord = playerRecord;
        }

        public PlayerRecordRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
