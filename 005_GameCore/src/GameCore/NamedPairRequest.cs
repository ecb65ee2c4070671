/*
 * Holds an integer id and two strings in argument order. Failure leaves the id at 0 and both
 * strings null.
 */
namespace GameCore
{
    internal sealed class NamedPairRequest : RequestBase
    {
        private int id;

        private string firstName;

        private string secondName;

        public NamedPairRequest(int requestId, int id, string firstName, string secondName)
            : base(requestId)
        {
            this.id = id;
            this.firstName = firstName;
            this.secondName = secondName;
        }

        public NamedPairRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
