/*
 * Has no payload of its own. Its constructors only forward the request id, plus the error code and
 * message on failure, to RequestBase.
 */
namespace GameCore
{
    internal sealed class BareRequest : RequestBase
    {
        public BareRequest(int requestId)
            : base(requestId)
        {
        }

        public BareRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
