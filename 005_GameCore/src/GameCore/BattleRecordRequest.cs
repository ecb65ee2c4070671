/*
 * Holds a battle record together with three integers from the caller, or only the error fields on
 * failure.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class BattleRecordRequest : RequestBase
    {
        private int firstValue;

        private int secondValue;

        private int thirdValue;

        private BattleRecord battleRecord;

        public BattleRecordRequest(int requestId, int firstValue, int secondValue, int thirdValue, BattleRecord battleRecord)
            : base(requestId)
        {
            this.firstValue = firstValue;
            this.secondValue = secondValue;
            this.thirdValue = thirdValue;
            this.battleRecord = battleRecord;
        }

        /// <summary>
        /// On failure the three integers stay 0 and battleRecord stays null, so only the error code
        /// separates this from a real result of zeros.
        /// </summary>
        public BattleRecordRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
