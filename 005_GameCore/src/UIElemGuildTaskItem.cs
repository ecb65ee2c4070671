/*
 * Shows one guild task row and keeps its cooldown countdown current. Bind stores the server task
 * state and, when given, the config, then RefreshView writes the name, reward, requirement texts,
 * progress and the done or execute look. ApplyTask redoes only the progress, reward and that look.
 * RefreshTaskProgress also sets needUpdate, which tells the per-frame Update whether to write the
 * countdown at all.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;
using GameCore;
public class UIElemGuildTaskItem : MonoBehaviour {

    /// <summary>
    /// This count is shown when any requirement is unmet, so progress reads 0 out of maxCount.
    /// </summary>
    private const int defaultTaskcout = 0;
    public UIButton execute;
    public SpriteText completTime;
    public SpriteText taskname;
    public SpriteText requirement;
    public SpriteText otherRequirement;
    public SpriteText progressBarText;
    public SpriteText count;
    public SpriteText reward;
    public UIProgressBar progress;
    public UIBox sucess;
    public SpriteText executeText;
    private bool needUpdate;
    private WeldaNix.ClientClass.GuildTask guildtask;
    public WeldaNix.ClientClass.GuildTask GuildTaskData {
        get { return guildtask; }
        set { guildtask = value; }
    }
    private GuildConfig.Task task;
    public GuildConfig.Task TaskConfig {
        get { return task; }
        set { task = value; }
    }

    private static Color TXT_NOT_DO = ColorTags.SoftRed;
    private static Color TXT_COULD_DO = ColorTags.Tan;


    public void Bind(WeldaNix.ClientClass.GuildTask guildtask, GuildConfig.Task task) {
        this.guildtask = guildtask;
        // A null config keeps the one bound before, so the first Bind must pass a config before
        // RefreshView reads it.
        if (task != null)
            this.task = task;
        RefreshView();
    }
    public void RefreshView() {
        this.completTime.Text = string.Empty;
        this.taskname.Text = task.name;
        RefreshTaskProgress();
        this.reward.Text = task.guildMoneyReward.ToString();
        // The first two requirements fill the two labels; with no requirements, both labels show
        // the no-requirement text.
        if (this.task.taskRequirements.Count> 0) {
            this.requirement.Text = RefreshRequirement(0);
            if (this.task.taskRequirements.Count > 1)
                this.otherRequirement.Text = RefreshRequirement(1);
            else
                this.otherRequirement.Text = LocalText.GetText("UIElemGuildTaskItem_NOTitle", TXT_COULD_DO.ToString());
        }
        else {
            this.requirement.Text = LocalText.GetText("UIElemGuildTaskItem_NOTitle", TXT_COULD_DO.ToString());
            this.otherRequirement.Text = LocalText.GetText("UIElemGuildTaskItem_NOTitle", TXT_COULD_DO.ToString());
        }

        if (guildtask.CompletTaskCount >= task.maxCount) {
            this.sucess.Hide(false);
            this.execute.Hide(true);
            this.executeText.Hide(true);
        }
        else {
            this.execute.Hide(false);
            this.sucess.Hide(true);
            this.executeText.Hide(false);
        }
    }

    private void RefreshRemainTime(long currentTime) {
        if (!this.needUpdate) return;
        // Cooldown ends at the last completion time plus coolDownTime, e.g. 1000000 + 60000 =
        // 1060000. At 1030000, the label shows 30000 ms remaining.
        long cdFinishTime = guildtask.LastCompletTime + task.coolDownTime;
        // The countdown is written only while cooldown is running, the completion cap is not
        // reached and LocalText.IsEqual returns false for the current text. Otherwise the label is
        // cleared, assigning only if it is not already empty.
        if (cdFinishTime > currentTime && !LocalText.IsEqual(this.completTime.Text, cdFinishTime) && guildtask.CompletTaskCount < task.maxCount) {
            this.completTime.Text = LocalText.GetText(cdFinishTime - currentTime);
        }
        else {
            if (!completTime.Text.Equals(string.Empty))
                this.completTime.Text = string.Empty;
        }
    }

    public void ApplyTask(WeldaNix.ClientClass.GuildTask item) {
        this.guildtask = item;
        RefreshTaskProgress();
        this.reward.Text = task.guildMoneyReward.ToString();
        if (guildtask.CompletTaskCount >= task.maxCount) {
            this.sucess.Hide(false);
            this.execute.Hide(true);
            this.executeText.Hide(true);
        }
        else {
            this.execute.Hide(false);
            this.sucess.Hide(true);
            this.executeText.Hide(false);
        }
    }

    private string RefreshRequirement(int i) {
        string title = string.Empty;
        // Index 0 uses the main title format and any other index uses the other-title format. Each
        // title text is looked up first and then used as the format for the requirement.
        if (i == 0)
            title = LocalText.GetText(LocalText.GetText("UIElemGuildTaskItem_Title"), task.taskRequirements[i]);
        else
            title = LocalText.GetText(LocalText.GetText("UIElemGuildTaskItem_OtherTitle"), task.taskRequirements[i]);
        // The text is tan when LocalText.DoMyGuildTask accepts the requirement and soft red
        // otherwise.
        if (LocalText.DoMyGuildTask(task.taskRequirements[i])) // 存在符合完成的条件
            return LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", TXT_COULD_DO.ToString(), title);
        else
            return LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", TXT_NOT_DO.ToString(), title);
    }

    private void RefreshTaskProgress() {

        // Any unmet requirement stops the loop, shows 0 progress and turns the countdown off. Only
        // when all are met does the real count show, e.g. 2 of 5 completions gives a progress
        // value of 0.4.
        for (int i = 0; i < task.taskRequirements.Count; i++) {
            /////如果这个条件不满足  则表明任务不能执行
            if (!LocalText.DoMyGuildTask(task.taskRequirements[i])) {
                this.count.Text = LocalText.GetText("UIPnlGuildRankList_MemberCount", defaultTaskcout, task.maxCount);
                this.progress.Value = (float)defaultTaskcout / task.maxCount;
                this.needUpdate = false;
                return;
            }
        }
        this.count.Text = LocalText.GetText("UIPnlGuildRankList_MemberCount", guildtask.CompletTaskCount, task.maxCount);
        this.progress.Value = (float)(guildtask.CompletTaskCount) / task.maxCount;
        this.needUpdate = true;
    }

    void Update() {
        RefreshRemainTime(SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds);
    }

    void OnExecuteClick(UIButton btn) {
        GameContext.RequestSender.Send(new GuildTaskExecuteRequest(guildtask.TaskId));
    }
}
