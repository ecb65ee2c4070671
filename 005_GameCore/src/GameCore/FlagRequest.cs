/*
 * Carries a single bool. After the failure constructor it holds false, the default, just as a real
 * false result would.
 */
namespace GameCore
{
    internal sealed class FlagRequest : RequestBase
    {
        private bool flag;

        public FlagRequest(int requestId, bool flag)
            : base(requestId)
        {
            this.flag = flag;
        }

        public FlagRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
