namespace GameCore
{
    /// <summary>
    /// Response with no payload; only the request id and any error matter.
    /// </summary>
    internal sealed class ReservedRequest : RequestBase
    {
        public ReservedRequest(int requestId)
            : base(requestId)
        {
        }

        public ReservedRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
