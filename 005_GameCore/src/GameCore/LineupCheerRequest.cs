/*
 * Sends the cheer position with the replaced and the new avatar's GUIDs. On an accepted reply it
 * moves the cheer mark in the local player's avatars, closes the avatar selection list, and
 * redraws the line-up icons only while the avatar panel is open. A refused reply changes nothing
 * locally.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Puts an avatar on a cheer position in place of the one there; the line-up screen shows it.
    /// </summary>
    public class LineupCheerRequest : RequestBase
    {
        private int position;
        private string oldAvatarGuid;
        private string newAvatarGuid;

        public LineupCheerRequest(int position, string oldAvatarGuid, string newAvatarGuid)
            : base(0)
        {
            this.position = position;
            this.oldAvatarGuid = oldAvatarGuid;
            this.newAvatarGuid = newAvatarGuid;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_CheerAvatarChangeReq { position = position, oldAvatarGuid = oldAvatarGuid, newAvatarGuid = newAvatarGuid };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_CheerAvatarChangeRes res = (Protocol.GC_CheerAvatarChangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            // The old avatar is cleared only if the local player holds it; a null lookup skips it.
            Avatar oldAvatar = player.SearchAvatar(oldAvatarGuid);
            if (oldAvatar != null)
            {
                oldAvatar.CheerPosition = -1;
            }
            // Clearing the old avatar comes before setting the new one, so if both GUIDs name one
            // avatar it goes -1 and then back to position.
            player.SearchAvatar(newAvatarGuid).CheerPosition = position;
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlSelectAvatarList));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatar)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().RefreshLineUpIcons();
            }
        }
    }
}
