namespace GameCore
{
    public class PayCallback : RequestBase
    {
        public PayCallback()
            : base(0)
        {
        }
    }
}
