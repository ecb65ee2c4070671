/*
 * Stores four integers in argument order. All four share one type, so swapped arguments compile
 * without error, and after a failure all four are 0.
 */
namespace GameCore
{
    internal sealed class QuadValueRequest : RequestBase
    {
        private int firstValue;

        private int secondValue;

        private int thirdValue;

        private int fourthValue;

        public QuadValueRequest(int requestId, int firstValue, int secondValue, int thirdValue, int fourthValue) : base(requestId)
        {
            this.firstValue = firstValue;
            this.secondValue = secondValue;
            this.thirdValue = thirdValue;
            this.fourthValue = fourthValue;
        }

        public QuadValueRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
