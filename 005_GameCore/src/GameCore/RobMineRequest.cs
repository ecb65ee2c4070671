namespace GameCore
{
    public class RobMineRequest : RequestBase
    {
        private int ownerId;
        private int mineId;

        public RobMineRequest(int ownerId, int mineId)
            : base(0)
        {
            this.ownerId = ownerId;
            this.mineId = mineId;
        }
    }
}
