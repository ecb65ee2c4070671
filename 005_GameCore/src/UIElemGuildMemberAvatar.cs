/*
 * Fills one row of the guild member list from a PlayerRecord whose Datas slots carry the position
 * state, avatar, contributions, assess score and online flag. The manage button carries the
 * record. It is hidden on the local player's own row, which also gets a distinct background.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// 单个公会成员信息
/// </summary>
public class UIElemGuildMemberAvatar : MonoBehaviour {

    public UIElemAssetIcon iconAvatar;// 头像
    public SpriteText textName;         // 名字
    public SpriteText textLevel;        // 评价
    public SpriteText textTotalContribution;// 总贡献值
    public SpriteText textTodayContribution;    //今天贡献值
    public SpriteText textState;            // 状态
    public UIButton btnUpgrade;         // 升级
    public UIBox memberPos;
    public UIButton btnManager;         //管理
    public UIBox boxBg;
    public UIListItemContainer container;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="mInfo"></param>
    public void Bind(PlayerRecord mInfo) {
        // The value is written as lowercase hex for the state name, e.g. 10 becomes "a".
        memberPos.SetState(mInfo.Datas[0].ToString("x"));// 职业

        iconAvatar.SetData(mInfo.Datas[1], string.Empty, LocalText.GetText("UIPnlGuildMemberTabAvatar_Level", mInfo.PlayerLevel));
        textName.Text = mInfo.PlayerName;
        textLevel.Text = LocalText.GetText("UIPnlGuildMemberTabAvatar_Assess", mInfo.Datas[5]);
        textTotalContribution.Text = LocalText.GetText("UIPnlGuildMemberTabAvatar_TotalContribution", mInfo.Datas[2]);
        textTodayContribution.Text = LocalText.GetText("UIPnlGuildMemberTabAvatar_TodayContribution", mInfo.Datas[3]);
        UIElemTemplate.Inst.listItemBgTemplate.SetBackground(boxBg, mInfo.PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId);
        btnManager.Data = mInfo;
        if (mInfo.PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId) {
            btnManager.Hide(true);
        } else {
            btnManager.Hide(false);
        }
        // A Datas[4] value of 1 shows online. Any other value shows the time since LongDatas[0],
        // measured against server time in milliseconds.
        if (mInfo.Datas[4] == 1) {
            textState.Text = LocalText.GetText("UIPnlGuildMemberTabAvatar_Online");
        } else {
            textState.Text = LocalText.GetText("UIPnlGuildMemberTabAvatar_OffTime", LocalText.GetText(SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds - mInfo.LongDatas[0]));
        }
    }
}
