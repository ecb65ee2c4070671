namespace GameCore
{
    public class TowerIndexRequest : RequestBase
    {
        public TowerIndexRequest()
            : base(0)
        {
        }
    }
}
