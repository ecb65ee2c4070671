/*
 * Has no payload. The constructors give RequestBase the request id, and on failure the error code
 * and message as well.
 */
namespace GameCore
{
    internal sealed class SimpleRequest : RequestBase
    {
        public SimpleRequest(int requestId)
            : base(requestId)
        {
        }

        public SimpleRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
