namespace GameCore
{
    /// <summary>
    /// A request to the server, or the reply data it brings back. A request sent through
    /// GameContext.RequestSender builds its protocol message and handles the reply message.
    /// </summary>
    public class RequestBase
    {
        private int requestId;
        private int errorCode;
        private string errorMessage;

        public RequestBase(int requestId)
        {
            this.requestId = requestId;
        }

        public RequestBase(int requestId, int errorCode, string errorMessage)
        {
            this.requestId = requestId;
            this.errorCode = errorCode;
            this.errorMessage = errorMessage;
        }

        public int RequestId
        {
            get { return requestId; }
            internal set { requestId = value; }
        }

        public override string ToString()
        {
            return string.Format("{0} (RequestID:{1}), errorCode:{2}, errorMessage:{3}", GetType(), requestId, errorCode, errorMessage);
        }

        /// <summary>
        /// The protocol message to send; null sends nothing.
        /// </summary>
        internal virtual object CreateMessage()
        {
            return null;
        }

        internal virtual void OnResponse(object message)
        {
        }
    }
}
