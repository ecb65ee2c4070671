/*
 * Carries an integer id with a count. After the failure constructor both are 0, exactly as a real
 * pair of zeros would be.
 */
namespace GameCore
{
    internal sealed class IdCountRequest : RequestBase
    {
        private int id;

        private int count;

        public IdCountRequest(int requestId, int id, int count) : base(requestId)
        {
            this.id = id;
            this.count = count;
        }

        public IdCountRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
