/*
 * Logs in to one area. CreateMessage first opens the connection to the given address and, only if
 * that works, builds the token request with the platform token and the area id. A failed
 * connection is reported to onFailed with code -1, and no message is built. On a reply, a non-zero
 * result goes to onFailed with the server's text. A zero result records the area as the last
 * selected and current one, then calls onSucceed with 0.
 */
using System;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Connects to an area's interface server and logs in there with the account's token; calls
    /// back with the connected IP index or the error.
    /// </summary>
    public class AreaLoginRequest : RequestBase
    {
        private string ip;
        private int port;
        private int areaId;
        private Action<int> onSucceed;
        private Action<int, string> onFailed;

        public AreaLoginRequest(string ip, int port, NetType netType, int areaId, int selteNorAreaId, Action<int> onSucceed, Action<int, string> onFailed)
            : base(0)
        {
            this.ip = ip;
            this.port = port;
            this.areaId = areaId;
            this.onSucceed = onSucceed;
            this.onFailed = onFailed;
        }

        internal override object CreateMessage()
        {
            if (!GameContext.RequestSender.Connect(ip, port))
            {
                onFailed(-1, "Cannot connect to " + ip + ":" + port);
                return null;
            }
            return new Protocol.CI_AuthTokenReq { token = Platform.Instance.Token, areaId = areaId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.IC_AuthTokenRes res = (Protocol.IC_AuthTokenRes)message;
            if (res.result != 0)
            {
                onFailed(res.result, res.errMsg);
                return;
            }
            WeldaNix.ClientClass.LocalDataBase data = SysLocalDataBase.LocalDataBase;
            data.LocalPlayer.LastSelectedAreaId = areaId;
            data.LocalAreaData.CurSelArea = data.LocalPlayer.GetArea(areaId);
            onSucceed(0);
        }
    }
}
