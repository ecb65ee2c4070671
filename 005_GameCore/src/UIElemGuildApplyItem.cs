/*
 * Fills one row of the guild application list from a GuildRecord. Bind writes the name, level,
 * announcement, member count and emblem, then resets the row to its apply-button look, which
 * ShowNotApplied later swaps for the applied label. OnApplyClick sends the GuildId of the record
 * that Bind stored, so Bind must run before the button is used.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public partial class UIElemGuildApplyItem : MonoBehaviour {

    public SpriteText guildName;
    public SpriteText level;
    public SpriteText announcement;
    public SpriteText count;
    public UIButton applyBtn;
    public SpriteText applyed;
    public UIBox noBadge;
    public SpriteText noText;
    public UIElemGuildIcon guildicon;

    /////数据
    private GuildRecord guildrecord;
    public GuildRecord ApplyRecord {
        get { return guildrecord; }
        set { guildrecord = value; }
    }

    /// <summary>
    /// 刷新公会列表行
    /// </summary>
    /// <param name="item"></param>
    public void Bind(GuildRecord item) {
        this.guildrecord = item;

        //显示信息
        this.guildName.Text = this.guildrecord.GuildName;
        this.level.Text = LocalText.GetText("UIPnlGuildApplyList_GuildLevel",guildrecord.GuildLevel);
        this.announcement.Text = this.guildrecord.OutsideAnnouncement;
        // The green color's string form comes before the current member count and the white one
        // before the capacity for the guild's level, e.g. 12 and 30.
        this.count.Text = LocalText.GetText("UIPnlGuildApplyList_MemberCount", TXT_ENOUGH.ToString(), guildrecord.CurrentGuildMemberCount,
            TXT_NORMAL.ToString(), ConfigDatabase.DefaultCfg.GuildConfig.guildLevelConfig.GetTotalRoleCountByGuildLevel(this.guildrecord.GuildLevel));
        this.guildicon.SetIconId(this.guildrecord.GuildIcon);
        // IsComplete is true only when none of the three emblem layers has a texture. An emblem
        // with any texture is shown and the no-badge placeholder is hidden; an empty emblem shows
        // the placeholder instead.
        if (!this.guildicon.IsComplete) {
            this.guildicon.gameObject.SetActive(true);
            this.noBadge.Hide(true);
            this.noText.Hide(true);
        } else {
            this.noBadge.Hide(false);
            this.noText.Hide(false);
            this.guildicon.gameObject.SetActive(false);
        }
        
        this.applyed.Hide(true);
        //是否可以申请
        this.applyBtn.Hide(false);
    }

    //刷新已经申请的状态
    public void ShowNotApplied() {
        this.applyed.Hide(false);
        this.applyBtn.Hide(true);
    }
    private static Color TXT_NORMAL = ColorTags.PureWhite;        // 白色
    private static Color TXT_ENOUGH = ColorTags.LightGreen;      //绿色
    //取消申请
    private bool OnCancelApply(object data) {
        GameContext.RequestSender.Send(new GuildApplyCancelRequest());
        return true;
    }
    /// <summary>
    /// 申请公会
    /// </summary>
    /// <param name="btn"></param>
    void OnApplyClick(UIButton btn) {
        // The apply request goes out only while the local player's guild id is 0; any other id
        // calls CreateText instead.
        if(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId == 0)
        {
            GameContext.RequestSender.Send(new ApplyGuildRequest(guildrecord.GuildId));
        }
        else
        {
            CreateText();
        }

    }

}
