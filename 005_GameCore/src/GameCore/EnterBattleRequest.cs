namespace GameCore
{
    public class EnterBattleRequest : RequestBase
    {
        public EnterBattleRequest()
            : base(0)
        {
        }
    }
}
