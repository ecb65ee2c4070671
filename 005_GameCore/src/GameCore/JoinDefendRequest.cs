namespace GameCore
{
    public class JoinDefendRequest : RequestBase
    {
        private int defendPosId;

        public JoinDefendRequest(int defendPosId)
            : base(0)
        {
            this.defendPosId = defendPosId;
        }
    }
}
