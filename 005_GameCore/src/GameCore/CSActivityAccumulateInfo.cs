namespace GameCore
{
    public class CSActivityAccumulateInfo : RequestBase
    {
        public CSActivityAccumulateInfo()
            : base(0)
        {
        }
    }
}
