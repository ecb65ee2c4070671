using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Renames the player; on success the local player takes the name and the dialog closes.
    /// </summary>
    public class ChangeNameRequest : RequestBase
    {
        private string name;

        public ChangeNameRequest(string name)
            : base(0)
        {
            this.name = name;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_ChangeNameReq { name = name };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_ChangeNameRes res = (Protocol.FC_ChangeNameRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.Name = name;
            SysUIEnv.UIManager.HideUIModule(typeof(UIDlgChangeName));
        }
    }
}
