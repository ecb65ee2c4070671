/*
 * Carries nothing beyond what it passes to RequestBase: the request id, and on failure the error
 * code and message.
 */
namespace GameCore
{
    internal sealed class EmptyRequest : RequestBase
    {
        public EmptyRequest(int requestId)
            : base(requestId)
        {
        }

        public EmptyRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
