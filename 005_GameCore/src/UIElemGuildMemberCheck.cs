/*
 * Fills one guild application review row with the apply time and the applicant's name, level and
 * first Datas value.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// 单个公会审核
/// </summary>
public class UIElemGuildMemberCheck : MonoBehaviour {

    public SpriteText textName;         // 名字
    public SpriteText textTime;         // 时间
    public UIButton btnDeal;            // 处理
    public UIListItemContainer container;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="mInfo"></param>
    public void Bind(GuildApply mInfo) {
        textTime.Text = LocalText.GetDateTimeText(mInfo.ApplyTime);
        textName.Text = LocalText.GetText("UIElemGuildMemberCheck_Name", mInfo.ApplicantRecord.PlayerName,
             mInfo.ApplicantRecord.PlayerLevel, mInfo.ApplicantRecord.Datas[0]);
        // The deal button carries the list container rather than the GuildApply record.
        btnDeal.Data = container;
    }
}
