/*
 * Holds three player-record lists, the caller's own record and three integers.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class PlayerRecordListRequest : RequestBase
    {
        private List<PlayerRecord> firstRecords;

        private List<PlayerRecord> secondRecords;

        private List<PlayerRecord> thirdRecords;

        private PlayerRecord selfRecord;

        private int firstValue;

        private int secondValue;

        private int thirdValue;

        /// <summary>
        /// Here the lists come before the integers, the reverse of PlayerRankingRequest. Same-typed
        /// arguments can be swapped without a compile error, so the argument order decides which
        /// field gets what.
        /// </summary>
        public PlayerRecordListRequest(int requestId, List<PlayerRecord> firstRecords, List<PlayerRecord> secondRecords, List<PlayerRecord> thirdRecords, PlayerRecord selfRecord, int firstValue, int secondValue, int thirdValue)
            : base(requestId)
        {
            this.firstRecords = firstRecords;
            this.secondRecords = secondRecords;
            this.thirdRecords = thirdRecords;
            this.selfRecord = selfRecord;
            this.firstValue = firstValue;
            this.secondValue = secondValue;
            this.thirdValue = thirdValue;
        }

        /// <summary>
        /// On failure the lists and the own record are null and the three integers are 0.
        /// </summary>
        public PlayerRecordListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
