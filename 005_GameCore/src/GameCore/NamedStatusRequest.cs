/*
 * Holds a player id, a level, a name and four integers from one response.
 */
namespace GameCore
{
    internal sealed class NamedStatusRequest : RequestBase
    {
        private int playerId;

        private int level;

        private string name;

        private int firstValue;

        private int secondValue;

        private int thirdValue;

        private int fourthValue;

        private bool flag;

        /// <summary>
        /// The parameter list puts fourthValue before thirdValue, so callers must pass them in that
        /// order even though the fields are declared third then fourth.
        /// </summary>
        public NamedStatusRequest(int requestId, int playerId, int level, string name, int firstValue, int secondValue, int fourthValue, int thirdValue)
            : base(requestId)
        {
            this.playerId = playerId;
            this.level = level;
            this.name = name;
            this.firstValue = firstValue;
            this.secondValue = secondValue;
            this.thirdValue = thirdValue;
            this.fourthValue = fourthValue;
        }

        public NamedStatusRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
