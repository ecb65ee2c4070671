/*
 * Keeps one list of player records as passed, storing the reference rather than a copy. After a
 * failure the field is null.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class PlayerRosterRequest : RequestBase
    {
        private List<PlayerRecord> players;

        public PlayerRosterRequest(int requestId, List<PlayerRecord> players)
            : base(requestId)
        {
            this.players = players;
        }

        public PlayerRosterRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
