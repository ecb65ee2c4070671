/*
 * Sends the hour and minute at which the guild's protection ends. On success it stores the reply's
 * tomorrowInvinceTimeEnd on the local player's guild combat data and, if the set-time dialog is
 * shown, tells the dialog the change succeeded.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Sets the time of day the guild's protection ends; the reply brings tomorrow's end time.
    /// </summary>
    public class SetCombatTimeRequest : RequestBase
    {
        private int hour;
        private int minute;

        public SetCombatTimeRequest(int hour, int minute)
            : base(0)
        {
            this.hour = hour;
            this.minute = minute;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildSetInvinceTimeReq { hour = hour, minute = minute };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildSetInvinceTimeRes res = (Protocol.FC_GuildSetInvinceTimeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Only tomorrow's end time is written locally; the hour and minute that were sent are
            // not kept.
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.TomorrowInvinceTimeEnd = res.tomorrowInvinceTimeEnd;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgGuildSetTime)))
                SysUIEnv.UIManager.GetUIModule<UIDlgGuildSetTime>().OnSetTimeSuccess();
        }
    }
}
