/*
 * Declares no fields. Both constructors forward only the request id, plus the error code and
 * message on failure, to RequestBase.
 */
namespace GameCore
{
    internal sealed class TimedBareRequest : RequestBase
    {
        public TimedBareRequest(int requestId, int id, string name, long time) : base(requestId)
        {
        }

        public TimedBareRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
