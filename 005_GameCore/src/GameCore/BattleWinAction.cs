namespace GameCore
{
    public class BattleWinAction : RequestBase
    {
        public BattleWinAction()
            : base(0)
        {
        }
    }
}
