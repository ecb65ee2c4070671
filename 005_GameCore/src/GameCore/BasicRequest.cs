/*
 * Has no fields. Its constructors pass the request id, and on failure the error code and message,
 * straight to RequestBase.
 */
namespace GameCore
{
    internal sealed class BasicRequest : RequestBase
    {
        public BasicRequest(int requestId)
            : base(requestId)
        {
        }

        public BasicRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
