/*
 * Holds a list of player records by reference. The failure constructor stores only the error
 * fields, so the list stays null.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class PlayerSelectionRequest : RequestBase
    {
        private List<PlayerRecord> players;

        public PlayerSelectionRequest(int requestId, List<PlayerRecord> players) : base(requestId)
        {
            this.players = players;
        }

        public PlayerSelectionRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
