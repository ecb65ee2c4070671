/*
 * Sends a CF_GuildQueryDefendInfosReq with no fields. When the reply is accepted and the
 * set-defender panel is shown, each protocol defend position is converted with
 * GuildDefendPositionInfo.From and the list is handed to that panel; no player data is stored.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the own guild's defend positions and fills the set-defender list.
    /// </summary>
    public class DefendPositionRequest : RequestBase
    {
        public DefendPositionRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryDefendInfosReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryDefendInfosRes res = (Protocol.FC_GuildQueryDefendInfosRes)message;
            // A refused reply or a hidden panel drops the result.
            if (!Refused(res.result, res.errMsg) && SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildSetDefender)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildSetDefender>().FillDefendPositions(res.defendPositionInfos.ConvertAll(WeldaNix.ClientClass.GuildDefendPositionInfo.From));
        }
    }
}
