/*
 * Dialog for picking an assisting friend. OnShow takes the currently assisting friend's id from
 * param[0] when one is given, then lists every friend who is not already assisting, or shows an
 * empty tip. SelectFriend records the new choice and deselects other selected items. OK sends a
 * change request only when a new friend has been picked who differs from the old one.
 */
using UnityEngine;
using WeldaNix.UI;
using WeldaNix.UI.Common;
using WeldaNix.ClientClass;
using WeldaNix.UI.Event;
using GameCore;

/// <summary>
/// 战场 - 选择助战者
/// </summary>
public class UIDlgMineChooseFriend : UIModule
{
    // 好友列表
    public UIScrollList friendList;

    public GameObjectPool friendElemPool;

    public SpriteText emptyTip;

    /// <summary>
    /// An id of 0 means no friend; OnShow resets both ids to 0, and hiding the dialog sets them to
    /// -1.
    /// </summary>
    private int oldFriendId = 0;

    private int newFriendId = 0;

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        oldFriendId = 0;
        newFriendId = 0;

        if (param.Length > 0)
        {
            oldFriendId = (int)param[0];
        }


        UpdateListView();

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();

        ResetElements();
    }


    /// <summary>
    /// 重置
    /// </summary>
    private void ResetElements()
    {
        oldFriendId = -1;
        newFriendId = -1;
        friendList.ClearList(false);
    }


    /// <summary>
    /// 刷新列表
    /// </summary>
    private void UpdateListView()
    {
        // Friends already assisting are skipped; the loop index is passed to the assist check and
        // used for the Friends lookup.
        for (int i = 0; i < SysLocalDataBase.LocalDataBase.LocalPlayer.Friends.Count; i++)
        {
            if (SysLocalDataBase.LocalDataBase.LocalPlayer.IsFriendAssistingByIndex(i))
                continue;

            UIListItemContainer container = friendElemPool.AllocateItem().GetComponent<UIListItemContainer>();
            if (container == null)
                continue;

            UIElemMineChooseFriend friendItem = container.gameObject.GetComponent<UIElemMineChooseFriend>();
            if (friendItem == null)
                continue;

            friendItem.SetFriend(SysLocalDataBase.LocalDataBase.LocalPlayer.Friends[i], oldFriendId);

            // The component is stored on the container so SelectFriend can get it back from the
            // list.
            container.Data = friendItem;
            friendList.InsertItem(container.gameObject);
        }

        // The tip text is empty whenever at least one friend was listed.
        emptyTip.Text = friendList.Count <= 0 ? LocalText.GetText("UIDlgMineChooseFriend_EmptyTip") : string.Empty;
    }

    public void SelectFriend(int playerId)
    {
        newFriendId = playerId;

        // Every other item that is still selected gets RefreshSelection, so at most the chosen
        // friend stays selected.
        for (int i = 0; i < friendList.Count; i++)
        {
            UIListItemContainer container = friendList.GetItem(i) as UIListItemContainer;
            if (container == null)
                continue;

            UIElemMineChooseFriend friendItem = container.Data as UIElemMineChooseFriend;
            if (friendItem == null)
                continue;

            if (friendItem.ChoiceId != playerId && friendItem.IsSelected)
                friendItem.RefreshSelection();
        }
    }

    #region

    private void OnOKClick(UIButton btn)
    {
        // No request is sent when nothing was picked (id 0 or -1) or when the same friend is
        // picked again; for example, old 0 and new 42 sends (0, 42).
        if (newFriendId > 0)
        {
            if (oldFriendId != newFriendId)
            {
                GameContext.RequestSender.Send(new FriendSelectRequest(oldFriendId, newFriendId));
            }
        }

        HideSelf();
    }

    private void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }
    #endregion
}
