using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Sends the PIN the player typed; a right PIN closes the PIN check and lets the login go on, a wrong one shows its error.
    /// </summary>
    public class PinVerifyRequest : RequestBase
    {
        private string pin;

        public PinVerifyRequest(string pin)
            : base(0)
        {
            this.pin = pin;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_GetAuthCodeReq { code = pin };
        }

        internal override void OnResponse(object message)
        {
            if (((Protocol.GC_GetAuthCodeRes)message).result == 0)
            {
                SysUIEnv.UIManager.HideUIModule(typeof(UIDlgPINCheck));
                if (SysGameStateMachine.Instance.CurrentState is GameState_RetriveGameData)
                {
                    GameContext.RequestSender.Send(new CallbackRequest(null));
                }
            }
            else
            {
                SysUIEnv.UIManager.GetUIModule<UIDlgPINCheck>().ShowPinError();
            }
        }
    }
}
