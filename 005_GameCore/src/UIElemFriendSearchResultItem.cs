/*
 * Shows one player search result, switching between an invite button and a status label.
 * BindPlayer fills name and level and restores the invite state; ShowAlreadyInvited and
 * ShowAlreadyFriend hide the button and show a localized status text in its place.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemFriendSearchResultItem : MonoBehaviour
{
    public UIBox rankBtn;
    public SpriteText playerNameLabel;
    public UIButton inviteBtn;
    public SpriteText operationLabel;//table:lang

    private PlayerRecord playerRecord;
    public PlayerRecord Record
    {
        get
        {
            return this.playerRecord;
        }
    }

    public void BindPlayer(PlayerRecord playerRecord)
    {
        // Undoes either Show method so the row starts with the button visible and the label
        // hidden.
        if (this.inviteBtn.IsHidden())
        {
            this.inviteBtn.Hide(false);
        }
        if (!this.operationLabel.IsHidden())
        {
            this.operationLabel.Hide(true);
        }

        this.playerRecord = playerRecord;

        // The button carries the row itself, not the record, so a click handler can read Record
        // and call the Show methods on it.
        this.inviteBtn.Data = this;
        this.playerNameLabel.Text = playerRecord.PlayerName;
        this.rankBtn.Text = playerRecord.PlayerLevel.ToString();
    }

    /// <summary>
    /// 设置已经被邀请
    /// </summary>
    public void ShowAlreadyInvited()
    {
        // The IsHidden checks only skip redundant Hide calls.
        if (!this.inviteBtn.IsHidden())
        {
            this.inviteBtn.Hide(true);
        }
        if (this.operationLabel.IsHidden())
        {
            this.operationLabel.Hide(false);
        }

        this.operationLabel.Text = LocalText.GetText("UIPnlFriendTab_Ctrl_AlreadyInvited");
    }

    /// <summary>
    /// 设置已经是好友
    /// </summary>
    public void ShowAlreadyFriend()
    {
        if (!this.inviteBtn.IsHidden())
        {
            this.inviteBtn.Hide(true);
        }
        if (this.operationLabel.IsHidden())
        {
            this.operationLabel.Hide(false);
        }

        // Same switch as ShowAlreadyInvited, differing only in the text key.
        this.operationLabel.Text = LocalText.GetText("UIPnlFriendTab_Ctrl_AlreadyBeFriend");
    }
}
