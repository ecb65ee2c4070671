/*
 * Sends an empty query. On success it gives the attacked guild's record and its converted defend
 * positions to the defend list, but only while that list is shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the guild the own guild is attacking and its defend positions, for the defend list.
    /// </summary>
    public class Message_GuildBattleToFightListRequest : RequestBase
    {
        public Message_GuildBattleToFightListRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryAttackDefendPositionInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryAttackDefendPositionInfoRes res = (Protocol.FC_GuildQueryAttackDefendPositionInfoRes)message;
            // Refused runs first, so a refused reply shows its tip even when the defend list is
            // closed.
            if (!Refused(res.result, res.errMsg) && SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildCombatDefendList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatDefendList>().SetDefendData(WeldaNix.ClientClass.GuildRecord.From(res.guildRecord),
                    res.defendPositionInfos.ConvertAll(WeldaNix.ClientClass.GuildDefendPositionInfo.From));
        }
    }
}
