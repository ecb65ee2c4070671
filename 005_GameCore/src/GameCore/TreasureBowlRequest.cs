/*
 * Holds treasure bowl activity info plus a list of strings kept by reference.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class TreasureBowlRequest : RequestBase
    {
        private ActivityTreasureBowlInfo treasureBowlInfo;

        private List<string> messages;

        public TreasureBowlRequest(int requestId, ActivityTreasureBowlInfo treasureBowlInfo, List<string> messages)
            : base(requestId)
        {
            this.treasureBowlInfo = treasureBowlInfo;
            this.messages = messages;
        }

        /// <summary>
        /// On this path both fields stay null.
        /// </summary>
        public TreasureBowlRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
