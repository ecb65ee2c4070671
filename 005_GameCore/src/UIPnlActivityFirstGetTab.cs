/*
 * Lists the first-get rewards and keeps each entry's time state current. Showing the tab sends a
 * list request, and StartFillList runs a coroutine that builds one pooled item per valid entry of
 * the FirstGetActivity. ShowRewardResult shows a tip and passes the claim result to matching
 * items. Update ticks the items once per second of server time. Hiding the tab stops the fill,
 * empties the list and clears the cached entries, so the next show rebuilds from a fresh reply.
 */
using System;
using System.Collections;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;
public class UIPnlActivityFirstGetTab : UIModule
{
    public UIScrollList firstGetList;
    public GameObjectPool firstGetPool;

    /// <summary>
    /// Server time at which Update next ticks the items; the default value lies in the past, so the
    /// first visible frame ticks at once.
    /// </summary>
    private DateTime nextUpdateTime;

    // The tab asks the server for its rewards each time it opens; the reply fills the list.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        GameContext.RequestSender.Send(new FirstGetListRequest());
        return base.OnShow(layer, userDatas);
    }

    public void StartFillList()
    {
        StartCoroutine("FillList");
    }

    IEnumerator FillList()
    {
        // Waits one frame, so StartFillList returns before any item is created.
        yield return null;

        foreach (FirstGet firstGet in ActivityManager.Instance.GetActivity<FirstGetActivity>().mActivityInfo.FirstGets)
        {
            // Skips entries whose ShowTime is after their OpenTime, or whose OpenTime is not
            // before their EndTime; OpenTime 100 with EndTime 100 is skipped.
            if (firstGet.ShowTime > firstGet.OpenTime || firstGet.OpenTime >= firstGet.EndTime)
            {
                continue;
            }

            UIListItemContainer container = firstGetPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemFirstGetItem elem = container.gameObject.GetComponent<UIElemFirstGetItem>();

            elem.SetFirstGetData(firstGet);
            // Keeping the element in Data is what lets ShowRewardResult and Update find it by
            // casting back.
            container.Data = elem;
            firstGetList.InsertItem(container);
        }
    }

    public void ShowRewardResult(int firstGetId, int num, bool bResult)
    {
        if (bResult)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlActivityFirstGetTab_RewardGot") });
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlActivityFirstGetTab_RewardNotGot") });
        }
        
        // Every item whose id matches is updated, not only the first.
        for (int i = 0; i < firstGetList.Count; ++i)
        {
            UIListItemContainer container = firstGetList.GetItem(i) as UIListItemContainer;
            if (container == null)
                continue;
            UIElemFirstGetItem elem = container.Data as UIElemFirstGetItem;
            if (elem == null)
                continue;
            if (firstGetId == elem.FirstGetData.FirstGetId)
            {
                elem.SetRewardState(bResult, num);
            }
        }
    }

    public override void OnHide()
    {
        // Stopping by name matches the name-based StartCoroutine call, so a fill that is still
        // waiting does not add items after the list is cleared.
        StopCoroutine("FillList");

        firstGetList.ClearList(false);

        if (ActivityManager.Instance.GetActivity<FirstGetActivity>().mActivityInfo.FirstGets != null)
        {
            ActivityManager.Instance.GetActivity<FirstGetActivity>().mActivityInfo.FirstGets.Clear();
        }

        base.OnHide();
    }
    void Update()
    {
        if (!this.Visible)
        {
            return;
        }
        // Throttles the per-item time updates to one pass per second.
        if (SysLocalDataBase.LocalDataBase.ServerTime.Now < this.nextUpdateTime)
        {
            return;
        }

        long time = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        
        for (int i = 0; i < firstGetList.Count; ++i)
        {
            UIListItemContainer container = firstGetList.GetItem(i) as UIListItemContainer;
            if (container == null)
                continue;
            UIElemFirstGetItem elem = container.Data as UIElemFirstGetItem;
            if (elem == null)
                continue;
            elem.UpdateTimeState(time);
        }

        // Measured from the time after the pass, so passes stay at least a second apart.
        this.nextUpdateTime = SysLocalDataBase.LocalDataBase.ServerTime.Now.AddSeconds(1.0);
    }
}
