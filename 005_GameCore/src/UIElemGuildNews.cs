/*
 * Shows one guild news entry and exposes its time through NewsTime. The config maps the news type
 * to a goto UI id, which the button carries.
 */
using UnityEngine;
using GameCore;

/// <summary>
/// 公会新闻列表项
/// </summary>
public class UIElemGuildNews : MonoBehaviour {

    /////////数据
    public SpriteText timeLabel;

    public SpriteText contentLabel;
    public UIButton gotoBtn;

    /////////定义
    private long newsTime;
    public long NewsTime {
        get { return newsTime; }
    }

    ////////方法
    public void Bind(WeldaNix.ClientClass.GuildNews guildNews) {
        int gotoUIType = ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.GetGotoUIByNewsType(guildNews.Type);

        this.newsTime = guildNews.NewsTime;
        // A goto id of 0 hides the button, and Data is written only while the button is visible.
        this.gotoBtn.Hide(gotoUIType == 0);
        if(!this.gotoBtn.IsHidden())
            this.gotoBtn.Data = gotoUIType;
        this.timeLabel.Text = LocalText.GetDateTimeText(guildNews.NewsTime);
        this.contentLabel.Text = guildNews.NewsContent;

    }
}
