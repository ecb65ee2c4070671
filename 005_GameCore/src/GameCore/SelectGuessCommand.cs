namespace GameCore
{
    public class SelectGuessCommand : RequestBase
    {
        private int guessType;

        public SelectGuessCommand(int guessType)
            : base(0)
        {
            this.guessType = guessType;
        }
    }
}
