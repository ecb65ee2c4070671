/*
 * Declares no fields. Each constructor only forwards the request id, plus the error code and
 * message on failure, to RequestBase.
 */
namespace GameCore
{
    internal sealed class NoPayloadRequest : RequestBase
    {
        public NoPayloadRequest(int requestId) : base(requestId)
        {
        }

        public NoPayloadRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
