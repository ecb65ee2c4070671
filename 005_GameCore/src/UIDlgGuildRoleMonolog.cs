/*
 * Shows a speech bubble over a target transform with the next leader-avatar tip from config,
 * cycling through the tips on each show. Hide plays the closing animation, and the animation event
 * handler then hides the module.
 */
using WeldaNix;
using ClientServerCommon;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgGuildRoleMonolog : UIModule
{
    public SpriteText textMonolog;
    public UnityEngine.Animation bgAnim;

    private int maxTipCount;
    private int currentIndex;

    public override bool Initialize()
    {
        if (!base.Initialize()) return false;
        // The tip count is read once, and currentIndex carries over between shows.
        maxTipCount = ConfigDatabase.DefaultCfg.GuildConfig.leaderAvatarTips.Count;
        currentIndex = 0;
        return true;
    }
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        UnityEngine.Transform obj = (UnityEngine.Transform)args[0];
        // Cycles through the tips; with 3 tips, successive shows use 0, 1, 2, then 0 again.
        textMonolog.Text = ConfigDatabase.DefaultCfg.GuildConfig.leaderAvatarTips[currentIndex % maxTipCount];
        currentIndex++;

        // The handler ignores the event name, so any event raised by the bubble animation hides
        // the dialog.
        bgAnim.transform.GetComponent<AnimationEventHandler>().userEventDelegate = this.OnAnimEvent;
        bgAnim.wrapMode = UnityEngine.WrapMode.Once;
        bgAnim.Play("UI_Talk");
        // Projects a point offset from the target through the main camera to the viewport, then
        // back through the UI camera, so the bubble sits over the object on screen.
        this.CachedTransform.position = SysUIEnv.UIManager.ScreenCamera.ViewportToWorldPoint(
            CameraComponent.MainCamera.WorldToViewportPoint(
            obj.TransformPoint(obj.localPosition + new UnityEngine.Vector3(-5, 10, 0))
            ));
        return true;
    }
    public void Hide()
    {
        bgAnim.wrapMode = UnityEngine.WrapMode.Once;
        // Hiding waits for the close animation to raise its event.
        bgAnim.Play("UI_Talk_Close");
    }//关闭对话
    public void OnAnimEvent(string eventName, object param)
    {
        HideSelf();
    }

}
