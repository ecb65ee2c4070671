namespace GameCore
{
    public class TowerBossRequest : RequestBase
    {
        private int layer;

        public TowerBossRequest(int layer)
            : base(0)
        {
            this.layer = layer;
        }
    }
}
