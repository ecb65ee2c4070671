/*
 * Wraps a list of player records held by reference. The failure constructor leaves the list null.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class PlayerListRequest : RequestBase
    {
        private List<PlayerRecord> players;

        public PlayerListRequest(int requestId, List<PlayerRecord> players)
            : base(requestId)
        {
            this.players = players;
        }

        public PlayerListRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
