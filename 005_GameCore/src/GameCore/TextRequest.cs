/*
 * Carries one string. The failure constructor leaves it null.
 */
namespace GameCore
{
    internal sealed class TextRequest : RequestBase
    {
        private string text;

        public TextRequest(int requestId, string text) : base(requestId)
        {
            this.text = text;
        }

        public TextRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
