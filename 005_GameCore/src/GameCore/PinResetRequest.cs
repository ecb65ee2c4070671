using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks the server for a new PIN; when the account needs one, the PIN check dialog shows it.
    /// </summary>
    public class PinResetRequest : RequestBase
    {
        public PinResetRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_GetAuthCodeReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_GetAuthCodeRes res = (Protocol.GC_GetAuthCodeRes)message;
            if (!string.IsNullOrEmpty(res.code))
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgPINCheck), res.code);
            }
        }
    }
}
