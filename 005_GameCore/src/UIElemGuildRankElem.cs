/*
 * Shows one guild rank row from a GuildRecord and, on click, opens the guild info tips dialog for
 * that record.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public class UIElemGuildRankElem : MonoBehaviour
{
    public SpriteText name_text;
    public SpriteText count_text;
    public SpriteText level_text;
    public SpriteText rank_text;

    public UIButton guildInfoBtn;
    /////数据
    private GuildRecord guildrecord;
    /// <summary>
    /// Setting RankRecord replaces the record without rewriting the labels; only Bind refreshes
    /// them.
    /// </summary>
    public GuildRecord RankRecord
    {
        get { return guildrecord; }
        set { guildrecord = value; }
    }

    /// <summary>
    /// 刷新列表行
    /// </summary>
    /// <param name="item"></param>
    public void Bind(GuildRecord item)
    {
        this.guildrecord = item;

        //显示信息
        this.name_text.Text = this.guildrecord.GuildName;
        // Shows the current member count against the capacity for the guild's level, e.g. 12 and
        // 30.
        this.count_text.Text = LocalText.GetText("UIPnlGuildRankList_MemberCount", guildrecord.CurrentGuildMemberCount, ConfigDatabase.DefaultCfg.GuildConfig.guildLevelConfig.GetTotalRoleCountByGuildLevel(this.guildrecord.GuildLevel));
        this.level_text.Text = guildrecord.GuildLevel.ToString();
        this.rank_text.Text = guildrecord.GuildRank.ToString();

    }

    void OnGetInfoClick(UIButton btn)
    {
        // The dialog gets the stored record as its only argument, so Bind or RankRecord must have
        // set it first.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgGuildInfoTips), new object[] { this.guildrecord });
    }
}
