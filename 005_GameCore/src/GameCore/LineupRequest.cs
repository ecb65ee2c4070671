namespace GameCore
{
    public class LineupRequest : RequestBase
    {
        private int playerId;
        private int index;

        public LineupRequest(int index)
            : base(0)
        {
            this.index = index;
        }

        public LineupRequest(int playerId, int index)
            : base(0)
        {
            this.playerId = playerId;
            this.index = index;
        }
    }
}
