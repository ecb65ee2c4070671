/*
 * One friend row in the choose-friend dialog. Selection lives only in selectedSign's sprite state.
 * RefreshSelection flips that state and disables the row button while selected. SetFriend calls it
 * only when the current state disagrees with whether this friend's id equals the chosen id.
 */
using UnityEngine;

public class UIElemMineChooseFriend : MonoBehaviour {
    [AutoAssign] public UIButton choiceBg;
    [AutoAssign] public SpriteText friendLevel;
    [AutoAssign] public SpriteText friendName;
    [AutoAssign] public SpriteText friendScore;
    [AutoAssign] public UIBox selectedSign;

    public bool IsSelected
    {
        get { return selectedSign.CurState == (int)(AutoSpriteControlBase.AutoSpriteType.pic_selected); }
    }

    public int ChoiceId
    {
        // Returns 0 until SetFriend has stored a player id.
        get { return choiceBg.Data == null ? 0 : (int)choiceBg.Data; }
    }

    public void SetFriend(WeldaNix.ClientClass.PlayerRecord friend, int choiceId)
    {
        // A null friend leaves the row's previous contents in place.
        if (friend == null) return;

        choiceBg.Data = friend.PlayerId;
        friendLevel.Text = friend.PlayerLevel.ToString();
        friendName.Text = friend.PlayerName;
        friendScore.Text = GameCore.LocalText.GetText("UIDlgMineFriend_FriendScore", friend.Datas[(int)PlayerRecordDatas.Index.Score]);

        if (choiceId != friend.PlayerId && IsSelected
            || choiceId == friend.PlayerId && !IsSelected)
            RefreshSelection();
    }

    public void RefreshSelection()
    {
        // The new state is derived from the current one, so calling this twice restores the
        // original state.
        selectedSign.SetState(IsSelected ? (int)(AutoSpriteControlBase.AutoSpriteType.pic_normal) : (int)(AutoSpriteControlBase.AutoSpriteType.pic_selected));
        choiceBg.controlIsEnabled = !IsSelected;
    }

    // The row's button (wired in the prefab): selects this friend, and the dialog clears the others.
    private void OnChoiceClick(UIButton btn)
    {
        RefreshSelection();
        SysUIEnv.UIManager.GetUIModule<UIDlgMineChooseFriend>().SelectFriend(ChoiceId);
    }
};
