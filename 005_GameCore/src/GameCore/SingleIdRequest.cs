/*
 * Carries one integer id. After a failure it is 0.
 */
namespace GameCore
{
    internal sealed class SingleIdRequest : RequestBase
    {
        private int id;

        public SingleIdRequest(int requestId, int id)
            : base(requestId)
        {
            this.id = id;
        }

        public SingleIdRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
