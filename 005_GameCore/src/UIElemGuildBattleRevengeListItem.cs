/*
 * Revenge list rows: writes how long ago the guild's last revenge time was, switching to a fixed
 * more-than-one-day text once the gap reaches a day.
 */
using UnityEngine;
using ClientServerCommon;
using GameCore;
/// <summary>
/// 日志反击界面列表项
/// </summary>
public class UIElemGuildBattleRevengeListItem : UIElemGuildBattleGuildListItemBase {

    //////////数据
    public SpriteText descLabel;

    //////////方法
    protected override void BindDetails(WeldaNix.ClientClass.GuildRecord guildRecord) {
        long passedTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds - guildRecord.LastRevengeeTime;
        string desc;
        // 86400000 ms is 24 hours. A gap of 90000000 ms takes the fixed text, while a gap of
        // 3600000 ms is formatted as a duration.
        if (passedTime >= 86400000L)
            desc = LocalText.GetText("UIPnlGuildCombatAttackList_RevengeDesc",
                LocalText.GetText("UIPnlGuildCombatAttackList_RevengeTimeMoreThanOneDay"));
        else
            desc = LocalText.GetText("UIPnlGuildCombatAttackList_RevengeDesc", LocalText.GetText(passedTime));

        this.descLabel.Text = desc;
    }
}
