namespace GameCore
{
    public class CSActivityConsumeInfo : RequestBase
    {
        public CSActivityConsumeInfo()
            : base(0)
        {
        }
    }
}
