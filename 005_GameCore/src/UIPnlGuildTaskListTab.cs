using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
using UnityEngine;
using Protocols;
using WeldaNix;
using GameCore;
using Object = UnityEngine.Object;
using System;

public partial class UIPnlGuildTaskListTab : UIModule
{
    //等级
    public SpriteText level;
    public SpriteText overplusRefreshCount;
    public SpriteText refresh;
    public UIButton buyBtn;
    public UIButton getRefresh;

    public UIScrollList guildTaskList;
    public GameObjectPool taskpool;

    public UIBox ball;

    /// <summary>
    /// Server time at the moment the panel was last shown.
    /// </summary>
    protected DateTime showTime;

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param)) return false;

        GameContext.RequestSender.Send(new TaskListRequest());
        showTime = SysLocalDataBase.LocalDataBase.ServerTime.Now;
        
        return true;
    }

    /// <summary>
    /// 加载所有任务列表
    /// </summary>
    /// <param name="guildtasks">Guildtasks.</param>
    public void RefreshTaskList(List<GuildTask> guildtasks)
    {
        // The header is redrawn first. Clear then stops any running FillList and empties the list
        // before a new fill starts, so fills never overlap.
        RefreshHeader();
        Clear();
        StartCoroutine("FillList", guildtasks);

    }

    private IEnumerator FillList(List<GuildTask> guildtasks)
    {
        yield return null;
        // Sorts the caller's list in place by ascending task id, so ids 7, 3, 5 become 3, 5, 7.
        // Tasks with no config get no row.
        guildtasks.Sort(TaskSort);
        for( int i = 0; i < guildtasks.Count; i ++ ) 
        {
            GuildTask task = guildtasks[i];
            ClientServerCommon.GuildConfig.Task taskconfig = ConfigDatabase.DefaultCfg.GuildConfig.guildTaskConfig.GetTaskByTaskId(task.TaskId);
            if(taskconfig == null)
            {
                continue;
            }
            UIListItemContainer container = taskpool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildTaskItem taskitem = container.gameObject.GetComponent<UIElemGuildTaskItem>();
            taskitem.Bind(task, taskconfig);
            container.Data = taskitem;
            guildTaskList.InsertItem(container);
        }
    }

    private int TaskSort(GuildTask g1, GuildTask g2)
    {
        int task1 = g1.TaskId;
        int task2 = g2.TaskId;
        return task1.CompareTo(task2);
    }

    private void Clear()
	{
        StopCoroutine ("FillList");
        this.guildTaskList.ClearList(false);
		// Scrolls back to the top after clearing.
		this.guildTaskList.ScrollListTo (0f);
	}

    public void RefreshHeader()
    {
        GuildInfo guildInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo;
        GuildMiniInfo miniInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo;
        // The refresh limit comes from the guild level config for the local guild level. The level
        // text instead shows the task building's level.
        int maxRefresh = ConfigDatabase.DefaultCfg.GuildConfig.guildLevelConfig.GetGuildLevelByLevel(SysLocalDataBase.LocalDataBase.LocalGuildLevel).maxRefreshTaskCount;
        level.Text = LocalText.GetText("UIPnlGuildTaskListTab_GuildLevel", guildInfo.GetBuildingLevelByBuildingType((int)GameDefines.BuildingType.TASK));
        refresh.Text = LocalText.GetText("UIPnlGuildTaskListTab_TaskRefreshTaskCount", guildInfo.RefreshTaskCount, maxRefresh);
        // Free refreshes left are granted minus taken. With 3 granted and 3 taken the result is 0,
        // which shows the ball and the counter. With 3 granted and 1 taken the result is 2, which
        // hides both and writes 2 to the counter.
        if(guildInfo.RefreshTaskCount - miniInfo.TaskRefreshGotCount <= 0)
        {
            ball.SetVisible (true);
            overplusRefreshCount.SetVisible(true);
        }
        else
        {
            ball.SetVisible (false);
            overplusRefreshCount.SetVisible(false);
            overplusRefreshCount.Text = (guildInfo.RefreshTaskCount - miniInfo.TaskRefreshGotCount).ToString();
        }
    }

    private void RefreshTask(GuildTask task)
    {
        for(int i = 0; i < this.guildTaskList.Count ; i ++)
        {
            UIListItemContainer container = this.guildTaskList.GetItem(i) as UIListItemContainer;
            UIElemGuildTaskItem item = container.Data as UIElemGuildTaskItem;
            // Applies the new task to the first row with the same task id and leaves all other
            // rows as they are.
            if( item.GuildTaskData.TaskId == task.TaskId )
            {
                item.ApplyTask(task);
                break;
            }
        }
    }

    public void RequestTaskList()
    {
        GameContext.RequestSender.Send(new TaskListRequest());
    }

    public void Reset()
    {
        for( int i = 0; i < this.guildTaskList.Count ; i ++)
        {
            UIListItemContainer container = this.guildTaskList.GetItem(i) as UIListItemContainer;
            UIElemGuildTaskItem item = container.Data as UIElemGuildTaskItem;
            // Resets every row's task data and rebinds it with null in place of the config. The
            // header is redrawn after the loop.
            item.GuildTaskData.Reset();
            item.Bind( item.GuildTaskData, null );
        }
        
        RefreshHeader();
    }

    public void ShowLuckyWheel(GuildTask task, int excuteTimes, CostAndRewardAndSync costAndRewardAndSync)
    {
        // The row is updated before the wheel dialog opens. The dialog receives the execute count,
        // the reward ids as an array, the cost and reward data, and the task id, in that order.
        RefreshTask(task);

        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgGuildLucyWheel), excuteTimes, 
                                            task.RewardIds.ToArray(), costAndRewardAndSync, task.TaskId);
    }

    private bool DoGetGuildTaskMedaListResponseCallback(object param)
    {
        // Refreshes the message dialog's tips and returns true.
        SysUIEnv.UIManager.UpdateTips(typeof(UIDlgMessage));

        return true;
    }

    private bool DoGetGetGuildTaskRefreshResponseCallback(object param)
    {
        GuildMiniInfo member = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo;
        // A refresh request is sent only when the player's role has the refresh-tasks right. The
        // callback returns true either way.
        if (ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.IfRoleHasRight(member.RoleId, (int)GameDefines.GuildRight.REFRESH_TASKS))
        {
            GameContext.RequestSender.Send(new RefreshTaskRequest());
        }

        return true;
    }

    private void OnGetRefreshClick(UIButton btn)
    {
        GuildInfo guildInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo;
        GuildMiniInfo guildMiniInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo;
        // A taken count at or above the granted count, or no grants at all, goes to
        // TryBuyRefreshCount. For example, 2 granted and 2 taken goes to buying, while 2 granted
        // and 1 taken opens the free-refresh tips dialog.
        if (guildMiniInfo.TaskRefreshGotCount >= guildInfo.RefreshTaskCount || guildInfo.RefreshTaskCount <= 0)
        {
            TryBuyRefreshCount();
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgGuildGetRefreshTaskTips));
        }
    }

    private void OnBuyClick(UIButton btn)
    {
    }
}
