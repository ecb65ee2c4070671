namespace GameCore
{
    public class TowerAttackRequest : RequestBase
    {
        private int layers;

        public TowerAttackRequest(int layers)
            : base(0)
        {
            this.layers = layers;
        }
    }
}
