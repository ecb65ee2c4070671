namespace GameCore
{
    public class ga : RequestBase
    {
        private int moneyAmount;

        public ga(int moneyAmount)
            : base(0)
        {
            this.moneyAmount = moneyAmount;
        }
    }
}
