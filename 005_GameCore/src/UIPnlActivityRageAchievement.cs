using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// Drives the rage achievement page, which shows a bean score bar and a list of quest tasks.
/// Opening the page sends an info request. ShowTasks then updates the bar, capped at the configured
/// maximum, and restarts FillList to rebuild the task rows from the pool, sorted by each quest's
/// configured index. Update refreshes the close countdown about once per second of frame time.
/// Clicking the bean or a task opens a gift preview dialog, listing either the activity rewards or
/// the rewards stored on the clicked button. The dialog's OK button closes it.
/// </summary>
public class UIPnlActivityRageAchievement : UIModule
{
    #region Public Members

    /// <summary>
    /// 活动结束倒计时
    /// </summary>
    public SpriteText textRestTime;

    /// <summary>
    /// 豆荚值
    /// </summary>
    public SpriteText textBaoDouValue;

    /// <summary>
    /// 豆荚值进图条
    /// </summary>
    public UIProgressBar barBeanValue;

    /// <summary>
    /// 任务List
    /// </summary>
    public UIScrollList taskList;

    /// <summary>
    /// 任务Pool
    /// </summary>
    public GameObjectPool taskPool;

    /// <summary>
    /// 未集满豆荚动画
    /// </summary>
    public GameObject animBean;

    /// <summary>
    /// 集满豆荚动画
    /// </summary>
    public GameObject animBeanComplete;

    #endregion

    #region Protected Members
    //计时器
    private float updateTime = 0;

    #endregion

    #region Overrid UModule

    // The page asks the server for its score and tasks each time it opens; the reply shows them.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        // The request goes out before the base show runs, and the base result is still returned to
        // the caller.
        GameContext.RequestSender.Send(new RageAchievementInfoRequest());
        return base.OnShow(layer, userDatas);
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    #endregion

    /// <summary>
    /// 停止填充列表
    /// </summary>
    void StopFillList()
    {
        StopCoroutine("FillList");
        taskList.ClearList(false);
        // Returns the list to the top so a refill does not keep the previous scroll offset.
        taskList.ScrollPosition = 0;
    }

    /// <summary>
    /// 刷新界面进度显示
    /// </summary>
    /// <param name="quests">任务列表</param>
    /// <param name="curScore">当前豆荚值</param>
    public void ShowTasks(List<Quest> quests, int curScore)
    {
        UpdateBeanValue(curScore);
        StopFillList();
        // The quest list is passed to the named coroutine as its single argument.
        StartCoroutine("FillList", quests);
    }

    void UpdateBeanValue(int curScore)
    {
        int maxScore = ConfigDatabase.DefaultCfg.ActivityConfig.rageActivity.maxRageValue;

        // Example: with a maximum of 100, a score of 40 fills the bar to 0.4. A score of 130 is
        // clamped to 100, fills the bar to 1.0 and shows the complete animation.
        if (curScore < maxScore)
        {
            UpdateBeanMask(false);
        }
        else
        {
            curScore = maxScore;
            UpdateBeanMask(true);
        }

        textBaoDouValue.Text = LocalText.GetText("UIPnlActivityRageAchievement_BeanBarValue", curScore, maxScore);
        // The float cast avoids integer division, which would give 0 for any score below the
        // maximum.
        barBeanValue.Value = curScore / (float)maxScore;
    }

    private void UpdateBeanMask(bool isComplete)
    {

        // Toggles only when the state differs, keeping animBean active exactly when the bar is not
        // full.
        if (animBean.activeInHierarchy == isComplete)
        {
            animBean.SetActive(!isComplete);
        }

        if (animBeanComplete.activeInHierarchy != isComplete)
        {
            animBeanComplete.SetActive(isComplete);
        }

    }

    #region Unity Methods

    void Update()
    {
        if (!IsLoaded)
            return;

        // updateTime starts at 0, so the first loaded frame refreshes at once. After that it
        // counts one second of frame time down.
        if (updateTime > 0)
        {
            updateTime -= Time.deltaTime;
            return;
        }

        UpdateCloseTime();
        updateTime = 1;
    }

    /// <summary>
    /// 更新活动关闭时间
    /// </summary>
    void UpdateCloseTime()
    {
        long closeTime = ActivityManager.Instance.GetActivity<SceneActivityRageActivity>().Data.CloseTime;
        long curTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        if (closeTime > curTime)
        {

            // The remaining milliseconds go to the long overload of GetText; after the close time,
            // 0 is passed instead.
            textRestTime.Text = LocalText.GetText(closeTime - curTime);
        }
        else
        {
            textRestTime.Text = LocalText.GetText(0L);
        }
    }

    #endregion

    #region Coroutine Methods

    IEnumerator FillList(List<Quest> quests)
    {
        // Waits one frame so the list size set up in OnEnable takes effect before items are
        // inserted.
        yield return null;//yield this once or the list size setup in OnEnable() lost effect

        //越界检测
        if (quests == null || quests.Count < 0)
        {
            GameCore.Logger.LogError("quests not valid data.");
            yield break;
        }

        //quests排序
        quests.Sort(compareQuest);

        for (int i = 0; i < quests.Count; ++i)
        {
            // Each pooled object must carry UIElemActivityRageAchievementItem; its container, not
            // the item itself, is inserted into the list.
            UIElemActivityRageAchievementItem item = taskPool.AllocateItem().GetComponent<UIElemActivityRageAchievementItem>();
            item.UpdateData(quests[i]);
            taskList.InsertItem(item.container);
        }
    }

    // 排序函数
    private int compareQuest(Quest a, Quest b)
    {
        int nIndexA = ConfigDatabase.DefaultCfg.QuestConfig.GetQuestById(a.QuestId).index;
        int nIndexB = ConfigDatabase.DefaultCfg.QuestConfig.GetQuestById(b.QuestId).index;

        // Example: indices 3 and 5 return -2, placing quest a before quest b.
        return nIndexA - nIndexB;
    }

    #endregion

    #region UI Events 

    void OnBeanClick(UIButton btn)
    {
        string title = LocalText.GetText("UIPnlActivityRageAchievement_BeanPreView_Title");
        string tips = LocalText.GetText("UIPnlActivityRageAchievement_BeanPreView_Tips");
        List<UIDlgShopGiftPreview.sGiftData> giftDatas = new List<UIDlgShopGiftPreview.sGiftData>();
        giftDatas.Add(new UIDlgShopGiftPreview.sGiftData(ConfigDatabase.DefaultCfg.ActivityConfig.rageActivity.rewards));
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgShopGiftPreview, giftDatas, title, tips, LocalText.GetText("UIPnlActivityRageAchievement_BeanPreView_BtnText"), this, "OnPreViewOKClick");

    }

    void OnItemClick(UIButton btn)
    {
        string title = LocalText.GetText("UIPnlActivityRageAchievement_TaskPreView_Title");
        string tips = LocalText.GetText("UIPnlActivityRageAchievement_TaskPreView_Tips");
        List<UIDlgShopGiftPreview.sGiftData> giftDatas = new List<UIDlgShopGiftPreview.sGiftData>();
        // The clicked button's Data must hold the task's List<Reward>, or the cast throws.
        giftDatas.Add(new UIDlgShopGiftPreview.sGiftData((List<ClientServerCommon.Reward>)btn.Data));
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgShopGiftPreview, giftDatas, title, tips, LocalText.GetText("UIPnlActivityRageAchievement_TaskPreView_BtnText"), this, "OnPreViewOKClick");
    }

    void OnPreViewOKClick(UIButton btn)
    {
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgShopGiftPreview)))
        {
            SysUIEnv.UIManager.HideUIModule(typeof(UIDlgShopGiftPreview));
        }
    }

    #endregion

}
