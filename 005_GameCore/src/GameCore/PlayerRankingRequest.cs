/*
 * Holds four integers and three player-record lists from one ranking response, or only the error
 * fields on failure.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class PlayerRankingRequest : RequestBase
    {
        private int firstValue;

        private int secondValue;

        private int thirdValue;

        private int fourthValue;

        private List<PlayerRecord> firstRecords;

        private List<PlayerRecord> secondRecords;

        private List<PlayerRecord> thirdRecords;

        /// <summary>
        /// Values and lists are stored in argument order, first to fourth and first to third.
        /// Swapping two arguments of the same type still compiles, so callers must keep that order
        /// themselves.
        /// </summary>
        public PlayerRankingRequest(int requestId, int firstValue, int secondValue, int thirdValue, int fourthValue, List<PlayerRecord> firstRecords, List<PlayerRecord> secondRecords, List<PlayerRecord> thirdRecords)
            : base(requestId)
        {
            this.firstValue = firstValue;
            this.secondValue = secondValue;
            this.thirdValue = thirdValue;
            this.fourthValue = fourthValue;
            this.firstRecords = firstRecords;
            this.secondRecords = secondRecords;
            this.thirdRecords = thirdRecords;
        }

        public PlayerRankingRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
