/*
 * Sends the position with the old and new avatar guids in a CG_AvatarChangeReq. An accepted reply
 * sets the old avatar's BattlePosition to -1 when that avatar is found, sets the new avatar's to
 * the position, and hides the avatar picker. If the avatar panel is shown, it either shows the new
 * avatar as selected, when no old avatar was found, or swaps it into the old avatar's place by
 * guid.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Puts an avatar on a line-up position in place of the one there; the line-up screen shows it.
    /// </summary>
    public class LineupAvatarRequest : RequestBase
    {
        private int position;
        /// <summary>
        /// When this guid finds no avatar, only the new avatar is placed.
        /// </summary>
        private string oldAvatarGuid;
        private string newAvatarGuid;

        public LineupAvatarRequest(int position, string oldAvatarGuid, string newAvatarGuid)
            : base(0)
        {
            this.position = position;
            this.oldAvatarGuid = oldAvatarGuid;
            this.newAvatarGuid = newAvatarGuid;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_AvatarChangeReq { position = position, oldAvatarGuid = oldAvatarGuid, newAvatarGuid = newAvatarGuid };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_AvatarChangeRes res = (Protocol.GC_AvatarChangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            Avatar oldAvatar = player.SearchAvatar(oldAvatarGuid);
            Avatar newAvatar = player.SearchAvatar(newAvatarGuid);
            if (oldAvatar != null)
            {
                // -1 is the value written for an avatar taken off the position.
                oldAvatar.BattlePosition = -1;
            }
            newAvatar.BattlePosition = position;
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlSelectAvatarList));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatar)))
            {
                // The branch follows whether an old avatar was found, not whether oldAvatarGuid
                // was given.
                if (oldAvatar == null)
                {
                    SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().UpdateAvatarSelectedInfo(newAvatar);
                }
                else
                {
                    SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().UpdateLineUpAvatarByGuid(newAvatar, oldAvatarGuid);
                }
            }
        }
    }
}
