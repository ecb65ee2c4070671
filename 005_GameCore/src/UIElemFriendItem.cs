/*
 * Shows one friend row's name and level and attaches its PlayerRecord to both buttons so their
 * click handlers receive it.
 */
using UnityEngine;
using WeldaNix.ClientClass;

public class UIElemFriendItem : MonoBehaviour
{
    public UIBox rankBtn;
    public UIButton itemBgBtn;
    public SpriteText playerNameLabel;
    public UIButton communicateBtn;

    private PlayerRecord playerRecord;
    public PlayerRecord PlayerRecord
    {
        get { return this.playerRecord; }
        // Setting this only stores the record; labels and button data change only through
        // SetPlayerRecord.
        set { this.playerRecord = value; }
    }

    public void SetPlayerRecord(PlayerRecord playerRecord)
    {
        this.playerRecord = playerRecord;
        this.playerNameLabel.Text = playerRecord.PlayerName;
        this.rankBtn.Text = playerRecord.PlayerLevel.ToString();
        communicateBtn.Data = playerRecord;
        itemBgBtn.Data = playerRecord;
    }

}
