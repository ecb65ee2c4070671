using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Creates the player with the chosen avatar and name, then enters the game world.
    /// </summary>
    public class SelectPlayerAvatarRequest : RequestBase
    {
        private int avatarId;
        private string playerName;
        private int tutorialId;

        public SelectPlayerAvatarRequest(int avatarId, string playerName, int tutorialId)
            : base(0)
        {
            this.avatarId = avatarId;
            this.playerName = playerName;
            this.tutorialId = tutorialId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_GetTutorialAvatarAndSetPlayerNameReq { avatarResourceId = avatarId, playerName = playerName, tutorialId = tutorialId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_GetTutorialAvatarAndSetPlayerNameRes res = (Protocol.GC_GetTutorialAvatarAndSetPlayerNameRes)message;
            if (res.result != 0)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), res.errMsg);
                return;
            }
            SetPlayer(res.player, SysLocalDataBase.LocalDataBase.LocalPlayer);
            SysUIEnv.UIManager.GetUIModule<UIPnlSelectPlayerAvatar>().EnterGameWorld();
            SysGameStateMachine.Instance.EnterGameState<GameState_CentralCity>(null);
        }

        /// <summary>
        /// Copies the server's player into a client player (the local player, or one being viewed).
        /// </summary>
        internal static void SetPlayer(Protocol.Player player, WeldaNix.ClientClass.Player local)
        {
            local.PlayerId = player.playerId;
            local.Name = player.name;
            local.LevelAttrib.Level = player.level;
        }
    }
}
