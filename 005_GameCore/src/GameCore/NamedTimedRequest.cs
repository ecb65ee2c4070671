/*
 * Keeps a name and an integer value. On failure the name is null and the value is 0.
 */
namespace GameCore
{
    internal sealed class NamedTimedRequest : RequestBase
    {
        private string name;

        private int value;

        public NamedTimedRequest(int requestId, int id, string name, long time, int value)
            : base(requestId)
        {
            this.name = name;
            this.value = value;
        }

        public NamedTimedRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
