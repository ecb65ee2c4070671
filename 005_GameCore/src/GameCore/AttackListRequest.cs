namespace GameCore
{
    public class AttackListRequest : RequestBase
    {
        private int page;

        public AttackListRequest(int page)
            : base(0)
        {
            this.page = page;
        }
    }
}
