using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the player's game data into the local data base, then calls its handler. While the
    /// game data is being retrieved at login, it goes on to avatar selection for a new player and
    /// to the central city otherwise, once no PIN check is open.
    /// </summary>
    public class CallbackRequest : RequestBase
    {
        public delegate void Handler();

        private Handler handler;

        public CallbackRequest(Handler handler)
            : base(0)
        {
            this.handler = handler;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryInitInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.Player player = ((Protocol.GC_QueryInitInfoRes)message).player;
            if (player != null)
            {
                SelectPlayerAvatarRequest.SetPlayer(player, SysLocalDataBase.LocalDataBase.LocalPlayer);
            }
            if (handler != null)
            {
                handler();
            }
            // A PIN check still open holds the login here; its verification fetches the data again.
            if (SysGameStateMachine.Instance.CurrentState is GameState_RetriveGameData && !SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgPINCheck)))
            {
                if (player == null)
                {
                    SysGameStateMachine.Instance.EnterGameState<GameState_SelectPlayerAvatar>(null);
                }
                else
                {
                    SysGameStateMachine.Instance.EnterGameState<GameState_CentralCity>(null);
                }
            }
        }
    }
}
