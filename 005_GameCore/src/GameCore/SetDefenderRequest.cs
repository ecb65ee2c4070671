namespace GameCore
{
    public class SetDefenderRequest : RequestBase
    {
        private int defendPosId;
        private int defenderId;

        public SetDefenderRequest(int defendPosId, int defenderId)
            : base(0)
        {
            this.defendPosId = defendPosId;
            this.defenderId = defenderId;
        }
    }
}
