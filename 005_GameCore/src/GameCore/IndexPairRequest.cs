/*
 * Holds two integer indexes in argument order. On failure both stay 0, so only the error code
 * tells that result apart from a real pair of zeros.
 */
namespace GameCore
{
    internal sealed class IndexPairRequest : RequestBase
    {
        private int firstIndex;

        private int secondIndex;

        public IndexPairRequest(int requestId, int firstIndex, int secondIndex)
            : base(requestId)
        {
            this.firstIndex = firstIndex;
            this.secondIndex = secondIndex;
        }

        public IndexPairRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
