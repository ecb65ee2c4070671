/*
 * Carries one string. It has no failure constructor, unlike most request types here.
 */
namespace GameCore
{
    internal sealed class NamedRequest : RequestBase
    {
        private string name;

        public NamedRequest(int requestId, string name) : base(requestId)
        {
            this.name = name;
        }
    }
}
