/*
 * Has no payload. Its constructors hand only the request id, and on failure the error code and
 * message, to RequestBase.
 */
namespace GameCore
{
    internal sealed class PlainRequest : RequestBase
    {
        public PlainRequest(int requestId)
            : base(requestId)
        {
        }

        public PlainRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
