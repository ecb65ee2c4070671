/*
 * Builds the assist-friend list for the mine dialog and refreshes single rows later. OnShow clears
 * the scroll list and adds one pooled row for each assist slot from 0 up to, but not including,
 * the configured maximum. Each row is filled from the local player's assist friend at that slot
 * index. The row's element is stored in the container's Data. UpdateAssistFriend and
 * RefreshAssistSlot both go through FriendInfoUpdate, which finds a row by its list position and
 * fills it again.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using Protocols;
using WeldaNix.UI;

/// <summary>
/// Script for TDC UIDlgMineFriend
/// </summary>
public class UIDlgMineFriend : UIModule
{
	public UIScrollList friendList = null;
    public GameObjectPool friendElemPool = null;

    #region UIModuleBase method override

    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }

        FillAssFriendsList();

		return true;
	}

    #endregion

    #region logic method

    void FillAssFriendsList()
    {
        // Clearing first keeps rows from an earlier show from piling up, because each show inserts
        // a full set of rows again.
        friendList.ClearList(false);

        // assist friend info list
        for (int i = 0; (i < ConfigDatabase.DefaultCfg.MineConfig.maxAssistFriendsNum); i++)
        {
            UIListItemContainer container = friendElemPool.AllocateItem().GetComponent<UIListItemContainer>();
            if (container == null)
            {
                continue;
            }

            UIElemMineFriend elemFriend = container.gameObject.GetComponent<UIElemMineFriend>();
            if (elemFriend == null)
            {
                continue;
            }

            // Slot i of the list is filled from the assist friend at slot index i, so the list
            // order follows slot order.
            elemFriend.SetPlayer(SysLocalDataBase.LocalDataBase.LocalPlayer.GetAssFriendInfoByAssIndex(i));
            // FriendInfoUpdate reads the element back from Data, so a row without it cannot be
            // refreshed later.
            container.Data = elemFriend;

            friendList.InsertItem(container.gameObject);
        }
    }

    /// <summary>
    /// Refreshes only the row at position assIndex, then stops. Rows whose
    /// container or element is missing are passed over.
    /// </summary>
    void FriendInfoUpdate(int assIndex, int friendId)
    {
        for (int i = 0; i < friendList.Count; i++)
        {
            UIListItemContainer _asscontainer = friendList.GetItem(i) as UIListItemContainer;
            if (_asscontainer == null)
            {
                continue;
            }

            UIElemMineFriend _elemFriend = _asscontainer.Data as UIElemMineFriend;
            if (_elemFriend == null)
            {
                continue;
            }

            // The list position is compared directly with the slot index, so slot 2 updates the
            // third row in the list.
            if (i == assIndex)
            {
                _elemFriend.SetPlayer(SysLocalDataBase.LocalDataBase.LocalPlayer.GetFriendInfoById(friendId));
                break;
            }
        }
    }

    public void UpdateAssistFriend(int assIndex, int friendId)
    {
        FriendInfoUpdate(assIndex, friendId);
    }

    public void RefreshAssistSlot(int assIndex)
    {
        // This passes -1 as the friend id, so the row is set from whatever GetFriendInfoById
        // returns for -1.
        FriendInfoUpdate(assIndex, -1);
    }

    #endregion

    #region helper func

    void OnFriendIconClick(UIButton btn)
    {
        // A button with no Data opens troop selection with no argument. Otherwise the button's
        // Data, cast to int, is passed on.
        if (btn.Data == null)
        {
            SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgSelectTroopLocal);
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgSelectTroopLocal, (int)btn.Data);
        }
    }

    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }

    #endregion
}
