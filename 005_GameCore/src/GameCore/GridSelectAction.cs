namespace GameCore
{
    public class GridSelectAction : RequestBase
    {
        private int gridIndex;

        public GridSelectAction(int gridIndex)
            : base(0)
        {
            this.gridIndex = gridIndex;
        }
    }
}
