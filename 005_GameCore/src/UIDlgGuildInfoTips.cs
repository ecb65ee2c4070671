/*
 * Fills a tip dialog from a GuildRecord with the leader, name, member count against the level's
 * capacity, level, outside announcement and icon. The icon decides whether a no-badge placeholder
 * shows. Players without a guild see an apply button that sends ApplyGuildRequest. OnApplySuccess,
 * called from outside, shows a confirmation and closes the dialog.
 */
using WeldaNix;
using ClientServerCommon;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgGuildInfoTips : UIModule
{
    public SpriteText name_text;
    public SpriteText count_text;
    public SpriteText level_text;
    public SpriteText boss_text;

    public UIBox noBadge;
    public SpriteText noBadgeText;

    public SpriteText announcement;

    public UIButton closeBtn;
    public UIButton finishBtn;
    public UIButton applyBtn;
    public SpriteText applyText;
    public SpriteText finishText;

    public UIElemGuildIcon guildIcon;//军团的标志,底盘数字图案等

    private GuildRecord guildRecord = null;

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        // args[0] must be a GuildRecord.
        ShowGuildInfo((GuildRecord)args[0]);
        return true;
    }
    public override void OnHide()
    {
        base.OnHide();
    }

    public void ShowGuildInfo(GuildRecord record)
    {
        // The record is kept so OnApplyClick can send its guild id.
        guildRecord = record;
        boss_text.Text = LocalText.GetText("UIDlgGuildInfoTips_BossName", record.GuildLeader.PlayerName);
        name_text.Text = LocalText.GetText("UIDlgGuildInfoTips_Name", record.GuildName);
        // The member cap comes from the guild level config, shown as current members against total
        // role count.
        count_text.Text = LocalText.GetText("UIDlgGuildInfoTips_MembersCount", record.CurrentGuildMemberCount,
            ConfigDatabase.DefaultCfg.GuildConfig.guildLevelConfig.GetTotalRoleCountByGuildLevel(record.GuildLevel));

        level_text.Text = LocalText.GetText("UIDlgGuildInfoTips_Level", record.GuildLevel);
        announcement.Text = record.OutsideAnnouncement;

        guildIcon.SetIconId(record.GuildIcon);                
        // showBot is read after SetIconId; when it is false, the bottom icon is hidden and the
        // no-badge box and text are shown.
        if (guildIcon.showBot)
        {
            guildIcon.botIcon.Hide(false);
            noBadge.SetVisible(false);
            noBadgeText.SetVisible(false);
        }
        else
        {
            guildIcon.botIcon.Hide(true);
            noBadge.SetVisible(true);
            noBadgeText.SetVisible(true);
        }


        // A player who already has a guild gets the finish button; one with guild id 0 gets the
        // apply button.
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId != 0)//玩家有军团
        {
            finishBtn.SetVisible(true);
            applyBtn.SetVisible(false);
        }
        else
        {
            finishBtn.SetVisible(false);
            applyBtn.SetVisible(true);
        }
    }
    public void OnApplySuccess()
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIDlgGuildInfoTips_ApplySuccess"));
        HideSelf();
    }
    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }
    void OnApplyClick(UIButton btn)//申请加入程序
    {
        // The dialog stays open after applying; OnApplySuccess closes it.
        GameContext.RequestSender.Send(new ApplyGuildRequest(guildRecord.GuildId));
    }
}
