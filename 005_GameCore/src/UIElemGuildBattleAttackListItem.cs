/*
 * Fills the level and member-count labels of a guild battle row; the base Bind calls this after
 * the shared labels and buttons are set.
 */
using UnityEngine;
using ClientServerCommon;
using GameCore;

/// <summary>
/// 攻城界面列表项
/// </summary>
public class UIElemGuildBattleAttackListItem : UIElemGuildBattleGuildListItemBase {

    ///////////数据
    public SpriteText guildLevelLabel;
    public SpriteText guildMemberLabel;

    //////////方法
    protected override void BindDetails(WeldaNix.ClientClass.GuildRecord guildRecor) {
        this.guildLevelLabel.Text = LocalText.GetText("UIPnlGuildCombatAttackList_GuildLevel", guildRecor.GuildLevel);
        this.guildMemberLabel.Text = LocalText.GetText("UIPnlGuildCombatAttackList_GuildMember", guildRecor.CurrentGuildMemberCount);
    }
}
