using System.Collections.Generic;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Saves the guild badge chosen slot by slot (top, middle, bottom texture ids); on success the
    /// badge panel confirms it.
    /// </summary>
    public class SaveBadgeRequest : RequestBase
    {
        private List<int> textureIds;

        public SaveBadgeRequest(List<int> textureIds)
            : base(0)
        {
            this.textureIds = textureIds;
        }

        internal override object CreateMessage()
        {
            Protocol.CF_GuildSetIconReq req = new Protocol.CF_GuildSetIconReq();
            req.textureIds.AddRange(textureIds);
            return req;
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildSetIconRes res = (Protocol.FC_GuildSetIconRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildBadge)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildBadge>().ConfirmBadge();
        }
    }
}
