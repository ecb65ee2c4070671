namespace GameCore
{
    public class RequestOptionCmd : RequestBase
    {
        private int firstGetId;

        public RequestOptionCmd(int firstGetId)
            : base(0)
        {
            this.firstGetId = firstGetId;
        }
    }
}
