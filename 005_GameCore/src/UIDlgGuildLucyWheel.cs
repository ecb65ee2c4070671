/*
 * Plays a lucky wheel: an arrow circles four grid cells and a select box follows the cell under
 * it. OnShow sets the speed, radius and target angle from the reward index, fills the cell icons
 * and keeps the reward data. Update waits out a 1.2 second delay, then turns the arrow each frame,
 * places it on its circle, calls Stop and moves the select box. ShowRewardResult shows the reward
 * tip and closes the dialog 0.8 seconds later.
 */
using WeldaNix;
using ClientServerCommon;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIDlgGuildLucyWheel : UIModule
{
    public UnityEngine.Transform arrow;//指针
    public UnityEngine.Animation selectBox;//在格子中转动的红色边框
    public UIElemAssetIcon[] grids;
    public UnityEngine.GameObject wheel;//格子盘的底盘
    public UnityEngine.Animation wheelAnim;

    /// <summary>
    /// speed is in degrees per second, r is the wheel radius, and angle is the target arrow angle
    /// in degrees.
    /// </summary>
    private float speed;
    private float r;
    private float angle;
    private float delayTime = 1.2f;
    private bool isLastRound;
    private bool isStop;

    private WeldaNix.ClientClass.CostAndRewardAndSync costAndRewardAndSync;
    private int guildMoneyReward;

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;

        wheelAnim.Play();

        speed = 700;
        // The radius is the mean of the absolute x positions of cells 0 and 2; for example, -100
        // and 120 give 110.
        r = (UnityEngine.Mathf.Abs(grids[0].transform.localPosition.x) + UnityEngine.Mathf.Abs(grids[2].transform.localPosition.x)) /2;
        
        delayTime = 1.2f;
        isLastRound = false;
        isStop = false;

        selectBox.wrapMode = UnityEngine.WrapMode.Loop;
        selectBox.Play();

        int rewardIndex = (int)args[0];
        // Reward index 0 gives 360, wrapped to 0; index 1 gives 270, index 2 gives 180 and index 3
        // gives 90. Each angle falls in the sector that GetIndex maps back to the same index.
        angle = 270 + (1 - rewardIndex) * 90;
        this.angle = (angle >= 360) ? angle - 360 : angle;

        InitGridIcons((int[])args[1]);

        // args[2] holds the reward data and args[3] the task id, whose guild money reward is shown
        // in the result tip.
        costAndRewardAndSync = (CostAndRewardAndSync)args[2];
        guildMoneyReward = ConfigDatabase.DefaultCfg.GuildConfig.guildTaskConfig.GetTaskByTaskId((int)args[3]).guildMoneyReward;

        return true;
    }
    void Update()
    {
        //延时出现选择框
        if (delayTime > 0)
        {
            // During the delay the arrow does not move; when the delay runs out, the select box
            // animation is switched to play once.
            delayTime -= UnityEngine.Time.deltaTime;
            if (delayTime <= 0)
            {
                selectBox.wrapMode = UnityEngine.WrapMode.Once;
                selectBox.Play();
            }
            return;
        }

        // Rotating about Vector3.back turns the arrow so its z angle decreases by speed times
        // frame time.
        arrow.Rotate(UnityEngine.Vector3.back * UnityEngine.Time.deltaTime * speed);
        Boundary();
        Stop();

        // The select box moves to the x and y of the cell under the arrow and keeps its own z.
        selectBox.transform.localPosition = new UnityEngine.Vector3(grids[GetIndex(arrow.eulerAngles.z)].transform.localPosition.x,
            grids[GetIndex(arrow.eulerAngles.z)].transform.localPosition.y, selectBox.transform.localPosition.z);
    }
    private void InitGridIcons(int[] ids)
    {
        for (int i = 0; i != ids.Length; ++i)
        {
            grids[i].SetData(ids[i]);
        }
    }
    private void CloseSelf()
    {
        this.HideSelf();
    }

    //转动边界
    private void Boundary()
    {
        // Places the arrow on a circle of radius r minus 32 at its own angle; for example, an
        // angle of 90 puts it at (0, r - 32).
        float arrowX = (r - 32) * UnityEngine.Mathf.Cos(arrow.eulerAngles.z * UnityEngine.Mathf.PI / 180);//指针的中心活动圆边界
        float arrowY = (r - 32) * UnityEngine.Mathf.Sin(arrow.eulerAngles.z * UnityEngine.Mathf.PI / 180);
        arrow.localPosition = new UnityEngine.Vector3(arrowX, arrowY, arrow.localPosition.z);
    }
    //停止显示奖励
    public void ShowRewardResult(object sender)
    {
        // Without reward data, the tip shows only the guild money; otherwise it also lists the
        // reward assets.
        if (costAndRewardAndSync == null || costAndRewardAndSync.Reward == null)
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlGuildLucyWheel_Tip1", guildMoneyReward));
        else
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlGuildLucyWheel_Tip2", guildMoneyReward, SysLocalDataBase.GetAssetString(costAndRewardAndSync.Reward, false)));
        // Invoke finds CloseSelf by name, so renaming that method stops the dialog from closing.
        Invoke("CloseSelf", 0.8f);
    }
    //指针对应的grids下标
    private int GetIndex(float angle)
    {
        int index = 0;
        if ((angle < 45f) || (angle >= 315f))
        {
            index = 0;
        }
        else if (angle >= 225)
        {
            index = 1;
        }
        else if (angle >= 135)
        {
            index = 2;
        }
        else if (angle >= 45)
        {
            index = 3;
        }
        return index;
    }
}
