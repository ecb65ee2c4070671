namespace GameCore
{
    public class BattleLoseAction : RequestBase
    {
        public BattleLoseAction()
            : base(0)
        {
        }
    }
}
