/*
 * Lets the player pick an avatar for a line-up or cheer slot and sends the matching request.
 * OnShow builds avatarToFillList from the local player's avatars, dropping exp and food avatars,
 * anything whose resource id is already in the line-up and, in cheer mode, the guids from
 * GetCheerAvatarGuids; it then sorts the list. The FillList coroutine shows a window of that list
 * in avatarList one page at a time, growing at the head or the tail and trimming the other end to
 * maxRows. An edge row with null Data sits at an end whenever more candidates lie beyond it.
 * selectedAvatars keeps picks across paging, and OnOKClick turns the first pick into a request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;
using GameCore;

public class UIPnlSelectAvatarList : UIModule
{
    public UIScrollList avatarList;
    public GameObjectPool avatarObjectPool;
    public GameObjectPool topItemPool;
    public GameObjectPool bottomItemPool;
    public UIButton tabBtn;
    public SpriteText emptyTip;

    /// <summary>
    /// Filtered, sorted candidates; each shown row stores its index into this list as
    /// indexInAvatarList, and paging steps from those indexes, so the list must not change while
    /// rows are shown.
    /// </summary>
    private List<WeldaNix.ClientClass.Avatar> avatarToFillList = new List<WeldaNix.ClientClass.Avatar>();
    /// <summary>
    /// Never assigned here, so it stays false and each new pick clears the earlier ones.
    /// </summary>
    private bool mulitSelect;
    /// <summary>
    /// Set only when the first show argument is an avatar; OnOKClick then takes its cheer or battle
    /// position and guid.
    /// </summary>
    private WeldaNix.ClientClass.Avatar avatarToOff;
    /// <summary>
    /// Slot position, used by OnOKClick when the panel was opened with an int instead of an avatar.
    /// </summary>
    private int avatarLineUpPos;
    private bool isSelectCheerAvatar;
    /// <summary>
    /// Picks held by avatar reference, apart from which rows are on screen, so FillList can give
    /// rebuilt rows their selected look again.
    /// </summary>
    private List<WeldaNix.ClientClass.Avatar> selectedAvatars = new List<WeldaNix.ClientClass.Avatar>();
    /// <summary>
    /// Rows added by one FillList call.
    /// </summary>
    private int maxRowsInPage;
    /// <summary>
    /// Upper limit on data rows kept in avatarList; FillList drops rows from the far end beyond it.
    /// </summary>
    private int maxRows;

    public override bool Initialize()
    {
        if (base.Initialize() == false)
        {
            return false;
        }

        maxRowsInPage = ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.uiShowSetting.piecePageCount;
        maxRows = ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.uiShowSetting.maxCountItemInUI;
        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] uiArguments)
    {
        if (base.OnShow(layer, uiArguments) == false)
        {
            return false;
        }

        InitUI();

        // The first argument is either the avatar being replaced or a boxed int slot position;
        // anything that is not an Avatar goes through the int cast.
        if (uiArguments[0] is WeldaNix.ClientClass.Avatar)
        {
            avatarToOff = uiArguments[0] as WeldaNix.ClientClass.Avatar;
        }
        else
        {
            avatarLineUpPos = (int)uiArguments[0];
        }

        // The second argument is optional; without it the panel picks for a battle slot.
        isSelectCheerAvatar = false;
        if (uiArguments.Length > 1)
        {
            isSelectCheerAvatar = (bool)uiArguments[1];
        }

        // Resource ids of line-up avatars other than avatarToOff; any owned avatar sharing one of
        // them is left out below.
        List<int> selectedAvatarResIds = new List<int>();
        foreach (WeldaNix.ClientClass.Avatar avatar in 
        AttributeSource.GetLineUpAvatarsList(SysLocalDataBase.LocalDataBase.LocalPlayer))
        {
            if(avatarToOff != null)
            {
                if (avatar.ResourceId == avatarToOff.ResourceId)
                    continue;
            }
            selectedAvatarResIds.Add(avatar.ResourceId);
        }

        // Always computed, but consulted only when isSelectCheerAvatar is true.
        List<string> cheerAvatarGuids = GetCheerAvatarGuids(avatarToOff);

        List<int> lineUpAvatarResIds = AttributeSource.GetLineUpAvatarResIds(SysLocalDataBase.LocalDataBase.LocalPlayer);

        foreach (WeldaNix.ClientClass.Avatar avatar in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars)
        {
            if (ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatar.ResourceId).expAvatar)
                continue;

            if (AttributeTextHelper.IsFoodAvatar(avatar))
                continue;

            if (selectedAvatarResIds.Contains(avatar.ResourceId))
                continue;

            if(isSelectCheerAvatar)
            {
                if(cheerAvatarGuids.Contains(avatar.Guid))
                    continue;
            }

            if (lineUpAvatarResIds.Contains(avatar.ResourceId))
                continue;

            avatarToFillList.Add(avatar);
        }
        // Sorted once here so the indexInAvatarList values given out by FillList stay valid.
        avatarToFillList.Sort(AvatarComparer.CompareAvatar);

        tabBtn.controlIsEnabled = false;

        // Stopping by name first keeps a single fill running; false fills from the tail, and with
        // no rows shown that starts at index 0.
        StopCoroutine("FillList");
        StartCoroutine("FillList",false);

        return true;
    }

    public override void OnHide()
    {
        InitUI();
        // Cleared here because OnShow only assigns it when given an avatar, so a later show with
        // an int position would otherwise reuse it.
        avatarToOff = null;

        base.OnHide();
    }

    public override void OnLoad()
    {
        base.OnLoad();
    }

    public override void Uninit()
    {
        base.Uninit();
    }

    /// <summary>
    /// Empties the panel: stops any fill, clears rows, the candidate and pick lists and the empty
    /// tip; both OnShow and OnHide call it.
    /// </summary>
    private void InitUI()
    {
        StopCoroutine("FillList");
        avatarList.ClearList(false);
        avatarList.ScrollListTo(0.0f);

        avatarToFillList.Clear();
        selectedAvatars.Clear();
        emptyTip.Text = string.Empty;
    }

    /// <summary>
    /// Counts data rows only, skipping an edge row at either end. With exactly one row only the
    /// head is checked, so a lone edge row is subtracted once, giving 0. Edge row, 10 data rows and
    /// edge row gives 12 - 1 - 1 = 10.
    /// </summary>
    private int GetRealAvatarCountInScollList()
    {
        if (avatarList.Count <= 0)
        {
            return 0;
        }

        int count = avatarList.Count;
        if(avatarList.GetItem(0).Data == null)
        {
            count--;
        }

        if (avatarList.Count <= 1)
        {
            return count;
        }

        if (avatarList.GetItem(avatarList.Count - 1).Data == null)
        {
            count--;
        }

        return count;
    }

    /// <summary>
    /// Returns the item of the first (headNotTail true) or last data row, stepping over one edge
    /// row at that end; null when the list is empty or holds only that edge row.
    /// </summary>
    private UIElemAvatarSelectListItem GetListItemData(bool headNotTail)
    {
        if (headNotTail)
        {
            if (avatarList.Count <= 0)
            {
                return null;
            }
            else
            {
                if (avatarList.GetItem(0).Data != null)
                {
                    GameCore.Logger.Assert(avatarList.GetItem(0).Data is UIElemAvatarSelectListItem);
                    return avatarList.GetItem(0).Data as UIElemAvatarSelectListItem;  
                }
                else
                {
                    if (avatarList.Count <= 1)
                    {
                        return null;
                    }
                    if (avatarList.GetItem(1).Data is UIElemAvatarSelectListItem)
                    {
                        return avatarList.GetItem(1).Data as UIElemAvatarSelectListItem;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        else
        {
            if(avatarList.Count <= 0)
            {
                return null;
            }
            else
            {
                if (avatarList.GetItem(avatarList.Count - 1).Data != null)
                {
                    GameCore.Logger.Assert(avatarList.GetItem(avatarList.Count - 1).Data is UIElemAvatarSelectListItem);
                    
                    return avatarList.GetItem(avatarList.Count - 1).Data as UIElemAvatarSelectListItem; 
                }
                else
                {
                    if (avatarList.Count <= 1)
                    {
                        return null;
                    }

                    if (avatarList.GetItem(avatarList.Count - 2).Data is UIElemAvatarSelectListItem)
                    {
                        return avatarList.GetItem(avatarList.Count - 2).Data as UIElemAvatarSelectListItem;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// True when the row at that end has null Data; an empty list has no rows, so false.
    /// </summary>
    private bool HasNotData(bool headNotTail)
    {
        if(avatarList.Count == 0)
        {
            return false;
        }

        if (headNotTail)
        {
            return avatarList.GetItem(0).Data == null;
        }
        else
        {
            return avatarList.GetItem(avatarList.Count - 1).Data == null;
        }
    }

    /// <summary>
    /// Adds an edge row from topItemPool or bottomItemPool at that end unless one is already there,
    /// so each end holds at most one.
    /// </summary>
    private void AddItem(bool headNotTail)
    {
        if(headNotTail)
        {
            if (HasNotData(true)) return;
            UIListItemContainer container = topItemPool.AllocateItem().GetComponent<UIListItemContainer>();
            avatarList.InsertItem(container, 0, false, string.Empty, false);
        }
        else
        {
            if(HasNotData(false)) return;
            UIListItemContainer container = bottomItemPool.AllocateItem().GetComponent<UIListItemContainer>();
            avatarList.InsertItem(container, avatarList.Count, true, string.Empty, false);
        }
    }

    /// <summary>
    /// Removes the edge row at that end only when one is there, leaving data rows alone.
    /// </summary>
    private void RemoveItem(bool headNotTail)
    {
        if(headNotTail)
        {
            if(!HasNotData(true)) return;
            avatarList.RemoveItem(0, false, false, false);            
        }
        else
        {
            if (!HasNotData(false)) return;
            avatarList.RemoveItem(avatarList.Count - 1, false, true, false);
        }
    }

    /// <summary>
    /// Decides whether the edge row at one end should exist. The head keeps one only when the first
    /// shown row's indexInAvatarList is above 0, and the tail only when the last shown row comes
    /// before the final candidate. With 25 candidates and rows 10..19 shown both ends get one; with
    /// rows 15..24 the tail one is removed.
    /// </summary>
    private void AddNotDataListItem(bool headNotTail)
    {
        if(headNotTail)
        {
            if(avatarToFillList.Count == 0)
            {
                RemoveItem(true);
                return;
            }

            UIElemAvatarSelectListItem fistAvatarItemData = GetListItemData(true);
            // With candidates present a fill has already placed rows, so a data row is expected at
            // the head.
            GameCore.Logger.Assert(fistAvatarItemData != null);

            if(fistAvatarItemData.indexInAvatarList > 0)
            {
                AddItem(true);
            }
            else
            {
                RemoveItem(true);
            }
        }
        else
        {
            if(avatarToFillList.Count == 0)
            {
                RemoveItem(false);
                return;
            }

            UIElemAvatarSelectListItem lastAvatarItemData = GetListItemData(false);
            GameCore.Logger.Assert(lastAvatarItemData != null);

            if (lastAvatarItemData.indexInAvatarList < avatarToFillList.Count - 1)
            {
                AddItem(false);
            }
            else
            {
                RemoveItem(false);
            }
        }
    }

    /// <summary>
    /// Adds up to maxRowsInPage rows before the first shown row (headNotTail true) or after the
    /// last one, fixes that end's edge row, waits a frame, then trims the opposite end down to
    /// maxRows and updates the empty tip.
    /// </summary>
    IEnumerator FillList(bool headNotTail)
    {
        yield return null;

        if (headNotTail)
        {
            UIElemAvatarSelectListItem fistAvatarItemData = GetListItemData(true);
            // The head fill walks backwards from the row before the first shown one: if the first
            // shown index is 20 and maxRowsInPage is 10, i runs 19 down to 10, and it never goes
            // below 0.
            int startIndex = (fistAvatarItemData != null) ? fistAvatarItemData.indexInAvatarList - 1 : 0;

            for (int i = startIndex; i > startIndex - maxRowsInPage && i >= 0; --i)
            {
                UIListItemContainer container = avatarObjectPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemAvatarSelectListItem avatarItemData = container.gameObject.GetComponent<UIElemAvatarSelectListItem>();
                container.Data = avatarItemData;

                avatarItemData.InitItem(avatarToFillList[i], this, "OnItemSelected", "OnAvatarIconClick");
                avatarItemData.indexInAvatarList = i;
                // Restores the selected look for avatars picked on an earlier page.
                avatarItemData.SetSelectState(selectedAvatars.Contains(avatarItemData.avatarData));

                // Each row goes in at the very top, or just below the head edge row, so inserting
                // in descending order leaves the rows ascending.
                if (!HasNotData(true))
                {
                    avatarList.InsertItem(container, 0, false, string.Empty, false);
                }
                else
                {
                    avatarList.InsertItem(container, 1, false, string.Empty, false);
                }
            }

            AddNotDataListItem(headNotTail);
        }
        else
        {
            UIElemAvatarSelectListItem lastAvatarItemData = GetListItemData(false);
            // The tail fill starts after the last shown row, or at 0 when none is shown: last
            // shown 9 gives 10..19, stopping at the end of the candidates.
            int startIndex = (lastAvatarItemData != null) ? lastAvatarItemData.indexInAvatarList + 1 : 0;

            for (int i = startIndex; i < startIndex + maxRowsInPage && i < avatarToFillList.Count; ++i)
            {
                UIListItemContainer container = avatarObjectPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemAvatarSelectListItem avatarItemData = container.gameObject.GetComponent<UIElemAvatarSelectListItem>();
                container.Data = avatarItemData;

                avatarItemData.InitItem(avatarToFillList[i], this, "OnItemSelected", "OnAvatarIconClick");
                avatarItemData.indexInAvatarList = i;
                avatarItemData.SetSelectState(selectedAvatars.Contains(avatarItemData.avatarData));

                // A tail edge row stays last, so new rows go in just before it.
                if (!HasNotData(false))
                {
                    avatarList.InsertItem(container, avatarList.Count, true, string.Empty, false);
                }
                else
                {
                    avatarList.InsertItem(container, avatarList.Count - 1, true, string.Empty, false);
                }
            }

            AddNotDataListItem(headNotTail);
        }

        yield return null;

        int realSize = GetRealAvatarCountInScollList();
        if (realSize > maxRows)
        {
            // Only the head edge row shifts data row positions, so the indexes below move up by
            // one when it exists.
            bool bExistNotDataListItem = HasNotData(true);

            if (headNotTail)
            {
                // Prepending grew the top, so the rows after the first maxRows data rows go.
                // Removing the same index over and over takes successive rows as later ones move
                // up: maxRows 30 and 35 data rows with a head edge row removes index 31 five
                // times.
                for (int i = 0; i < realSize - maxRows; ++i)
                {
                    int dataIndex = bExistNotDataListItem ? (maxRows + 1) : maxRows;
                    GameCore.Logger.Assert(dataIndex >= 0 && dataIndex < avatarList.Count);
                    avatarList.RemoveItem(dataIndex, false, true, false);
                }

                // Rows now lie beyond the new last row, so the tail edge row is decided again.
                AddNotDataListItem(false);
            }
            else
            {
                // Appending grew the bottom, so the top rows go. Counting down keeps the lower
                // indexes valid: 35 data rows, maxRows 30 and no head edge row removes indexes 4
                // down to 0.
                for (int i = realSize - maxRows - 1; i >= 0; --i)
                {
                    int dataIndex = bExistNotDataListItem ? (i + 1) : i;                    
                    GameCore.Logger.Assert(dataIndex >= 0 && dataIndex < avatarList.Count);
                    avatarList.RemoveItem(dataIndex, false, false, false);
                }

                // The first shown row has changed, so the head edge row is decided again.
                AddNotDataListItem(true);
            }
        }

        // The tip text is only written when it differs from what is already shown.
        if (avatarList.Count <= 0)
        {
            if (!emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Avatar")))
            {
                emptyTip.Text = LocalText.GetText("UIEmptyList_Avatar");
            }
        }

        if (avatarList.Count > 0)
        {
            if (!emptyTip.Text.Equals(string.Empty))
            {
                emptyTip.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Unmarks each shown row whose avatar is picked and empties selectedAvatars, which drops picks
    /// on rows that are no longer shown. A row toggled just before this call is not yet in
    /// selectedAvatars, so it keeps its new look.
    /// </summary>
    private void ClearSelectState()
    {
        for (int i = 0; i < avatarList.Count; ++i)
        {
            UIElemAvatarSelectListItem listItemData = avatarList.GetItem(i).Data as UIElemAvatarSelectListItem;
            if (listItemData == null) continue;
            if (selectedAvatars.Contains(listItemData.avatarData))
            {
                listItemData.SetSelectState(false);
            }
        }

        selectedAvatars.Clear();
    }

    /// <summary>
    /// Marks the first shown row holding this avatar, if any, then records the pick; the avatar
    /// must not be recorded already.
    /// </summary>
    private void SetSelectState(WeldaNix.ClientClass.Avatar avatar)
    {
        for (int i = 0; i < avatarList.Count; ++i)
        {
            UIElemAvatarSelectListItem listItemData = avatarList.GetItem(i).Data as UIElemAvatarSelectListItem;
            if(listItemData != null)
            {
                if(listItemData.avatarData == avatar)
                {
                    listItemData.SetSelectState(true);
                    break;
                }
            }
        }

        GameCore.Logger.Assert(!selectedAvatars.Contains(avatar));
        selectedAvatars.Add(avatar);
    }

    /// <summary>
    /// Unmarks the first shown row holding this avatar, if any, and drops it from the picks.
    /// </summary>
    private void ClearSelectState(WeldaNix.ClientClass.Avatar avatar)
    {
        for (int i = 0; i < avatarList.Count; ++i)
        {
            UIElemAvatarSelectListItem listItemData = avatarList.GetItem(i).Data as UIElemAvatarSelectListItem;
            if (listItemData != null)
            {
                if (listItemData.avatarData == avatar)
                {
                    listItemData.SetSelectState(false);
                    break;
                }
            }
        }

        selectedAvatars.Remove(avatar);
    }

    /// <summary>
    /// With a pick, sends a cheer or line-up request for the first pick. The position is
    /// avatarToOff's cheer or battle position, or avatarLineUpPos when no avatar was given, in
    /// which case the old guid is empty. With no pick the panel only hides.
    /// </summary>
    void OnOKClick(UIButton btn)
    {       
        if( selectedAvatars.Count > 0)
        {   
            int pos = 0;
            string oldAvatarGuid = avatarToOff != null ? avatarToOff.Guid : string.Empty;
            string newAvatarGuid = selectedAvatars[0].Guid;

            if (isSelectCheerAvatar)
            {
                pos = (avatarToOff != null) ? avatarToOff.CheerPosition : avatarLineUpPos;
                GameContext.RequestSender.Send(new LineupCheerRequest(pos, oldAvatarGuid, newAvatarGuid));                
            }
            else
            {
                pos = (avatarToOff != null) ? avatarToOff.BattlePosition : avatarLineUpPos;
                GameContext.RequestSender.Send(new LineupAvatarRequest(pos, oldAvatarGuid, newAvatarGuid));
            }           
        }
        else
        {
            HideSelf();
        }   
    }

    /// <summary>
    /// The row flips its own look first, then the pick list follows its new state; with mulitSelect
    /// false, earlier picks are cleared before the new one is added.
    /// </summary>
    void OnItemSelected(UIButton btn)
    { 
        UIElemAvatarSelectListItem listItemData = btn.Data as UIElemAvatarSelectListItem;
        listItemData.InverseSelectState();

        if (listItemData.isSelected)
        {
            if(!mulitSelect)
            {
                ClearSelectState();
            }
            SetSelectState(listItemData.avatarData);
        }
        else
        {
            ClearSelectState(listItemData.avatarData);
        }
        
    }

    /// <summary>
    /// Opens UI module 22 for the clicked avatar, passing a callback that selects that avatar here.
    /// </summary>
    void OnAvatarIconClick(UIButton btn)
    {
        UIElemAssetIcon icon = btn.Data as UIElemAssetIcon;        
        WeldaNix.ClientClass.Avatar avatar = icon.Data as WeldaNix.ClientClass.Avatar;

        // This delegate binds to the Avatar overload of OnItemSelected, not to the button handler
        // above.
        UIPnlAvatarInfo.OnSelected OnSelected = new UIPnlAvatarInfo.OnSelected(OnItemSelected);
        SysUIEnv.UIManager.ShowUIModule(22, new object[] { avatar, false, true, false, false, OnSelected, false });               
    }

    /// <summary>
    /// Restarts FillList from the head to show the page before the first shown row.
    /// </summary>
    void OnPrePageClick(UIButton btn)
    {
        StopCoroutine("FillList");
        StartCoroutine("FillList",true);
    }

    /// <summary>
    /// Restarts FillList from the tail to show the page after the last shown row.
    /// </summary>
    void OnNextPageClick(UIButton btn)
    {
        StopCoroutine("FillList");
        StartCoroutine("FillList", false);
    }

    /// <summary>
    /// Selects without toggling; SetSelectState expects the avatar not to be picked yet.
    /// </summary>
    void OnItemSelected(WeldaNix.ClientClass.Avatar avatar)
    {
        if (!mulitSelect)
        {
            ClearSelectState();
        }
        SetSelectState(avatar);
    }

    /// <summary>
    /// Collects guids to hide in cheer mode: avatars outside the line-up (avatarToOff counts as
    /// outside) whose resource id matches a line-up avatar other than avatarToOff, plus avatarToOff
    /// itself. If the line-up holds resource ids 3 and 7 and avatarToOff has id 7, a spare avatar
    /// with id 3 is collected, a spare with id 7 is not, and avatarToOff's guid is added at the
    /// end.
    /// </summary>
    List<string> GetCheerAvatarGuids(WeldaNix.ClientClass.Avatar avatarToOff)
    {
        List<string> cheerAvatarGuids = new List<string>();

        List<int> selectedAvatarResIds = AttributeSource.GetLineUpAvatarResIds(SysLocalDataBase.LocalDataBase.LocalPlayer);

        if (avatarToOff != null)
        {
            // List.Remove takes out only the first matching id.
            selectedAvatarResIds.Remove(avatarToOff.ResourceId);
        }

        List<WeldaNix.ClientClass.Avatar> lineupAvatars = AttributeSource.GetLineUpAvatarsList(SysLocalDataBase.LocalDataBase.LocalPlayer);

        foreach (WeldaNix.ClientClass.Avatar avatar in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars)
        {
            if (avatarToOff == null)
            {
                if (lineupAvatars.Contains(avatar))
                    continue;
            }
            else
            {
                if (lineupAvatars.Contains(avatar))
                {
                    if (avatar.Guid != avatarToOff.Guid)
                        continue;
                }
            }

            if (selectedAvatarResIds.Contains(avatar.ResourceId))
            {
                cheerAvatarGuids.Add(avatar.Guid);
            }
        }

        if(avatarToOff != null)
        {
            cheerAvatarGuids.Add(avatarToOff.Guid);
        }

        return cheerAvatarGuids;
    }
}
