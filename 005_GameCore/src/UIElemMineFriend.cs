/*
 * Shows a mine helper friend or an empty add slot. SetPlayer first resets everything through
 * ResetMineFriend. For a non-null friend it then fills in the name, icon and score, and puts the
 * same bonus percentage into the attack, defense and HP boxes. FriendId is read back from the icon
 * border's Data, which the reset clears, so an empty slot reports 0.
 */
using UnityEngine;

public class UIElemMineFriend : MonoBehaviour
{
    [AutoAssign] public UIElemAssetIcon friendIcon;
    [AutoAssign] public SpriteText friendName;
    [AutoAssign] public SpriteText friendScore;
    [AutoAssign] public SpriteText friendAttr;
    [AutoAssign] public UIBox friendATKAttr;
    [AutoAssign] public UIBox friendDEFAttr;
    [AutoAssign] public UIBox friendHPAttr;
    [AutoAssign] public SpriteText emptyLabel;

    public int FriendId { get { return friendIcon.border.Data == null ? 0 : (int)friendIcon.border.Data; } }

    public void SetPlayer(WeldaNix.ClientClass.PlayerRecord friend)
    {
        ResetMineFriend(friend == null);
        if (friend != null)
        {
            friendName.Text = friend.PlayerName;
            friendIcon.SetData(friend.Datas[(int)(PlayerRecordDatas.Index.IconId)]);
            friendIcon.border.Data = friend.PlayerId;
            friendScore.Text = GameCore.LocalText.GetText("UIDlgMineFriend_FriendScore", friend.Datas[(int)(PlayerRecordDatas.Index.Score)]);
            friendAttr.Text = GameCore.LocalText.GetText("UIDlgMineFriend_FriendAttr");

            // One bonus derived from the friend's score feeds all three boxes. It is formatted to
            // one decimal, so 12.34 shows as 12.3.
            double addtionPercent = GameCore.AvatarStats.GetMineAddition(friend.Datas[(int)PlayerRecordDatas.Index.Score]);
            friendATKAttr.Text = GameCore.LocalText.GetText("UIPnlMine_BuffAttr", addtionPercent.ToString("0.0"));
            friendDEFAttr.Text = GameCore.LocalText.GetText("UIPnlMine_BuffAttr", addtionPercent.ToString("0.0"));
            friendHPAttr.Text = GameCore.LocalText.GetText("UIPnlMine_BuffAttr", addtionPercent.ToString("0.0"));
        }
    }

    /// <summary>
    /// Texts and the border Data are cleared in both cases. isAbsent hides the buff boxes and shows
    /// the add icon and empty tip.
    /// </summary>
    private void ResetMineFriend(bool isAbsent)
    {
        friendName.Text = string.Empty;
        friendScore.Text = string.Empty;
        friendAttr.Text = string.Empty;
        friendATKAttr.Hide(isAbsent);
        friendDEFAttr.Hide(isAbsent);
        friendHPAttr.Hide(isAbsent);
        friendIcon.border.Data = null;
        if (isAbsent)
        {
            friendIcon.SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconAddBgBtn, string.Empty);
            emptyLabel.Text = GameCore.LocalText.GetText("UIDlgMineFriend_EmptyTip");
        }
        else
        {
            emptyLabel.Text = string.Empty;
        }
    }
};
