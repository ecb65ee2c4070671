/*
 * Sends an empty name query and hands the names to whichever of two screens is shown. The result
 * field is not read.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches a batch of random player names for the avatar selection or the rename dialog.
    /// </summary>
    public class RandomNameRequest : RequestBase
    {
        public RandomNameRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_FetchRandomPlayerNamesReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_FetchRandomPlayerNamesRes res = (Protocol.FC_FetchRandomPlayerNamesRes)message;
            // The avatar selection screen is checked first, so if both screens are shown only it
            // gets the names; if neither is shown, the names are dropped.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlSelectPlayerAvatar)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlSelectPlayerAvatar>().SetPlayerNames(res.names);
            }
            else if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgChangeName)))
            {
                SysUIEnv.UIManager.GetUIModule<UIDlgChangeName>().SetNameCandidates(res.names);
            }
        }
    }
}
