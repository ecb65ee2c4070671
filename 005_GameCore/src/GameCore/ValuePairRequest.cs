/*
 * Holds two integers in argument order. Failure leaves both 0, which only the error code tells
 * apart from a real pair of zeros.
 */
namespace GameCore
{
    internal sealed class ValuePairRequest : RequestBase
    {
        private int firstValue;

        private int secondValue;

        public ValuePairRequest(int requestId, int firstValue, int secondValue)
            : base(requestId)
        {
            this.firstValue = firstValue;
            this.secondValue = secondValue;
        }

        public ValuePairRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
