/*
 * Reward message dialog. OnShow copies a RewardMessageArgs into the title, message, reward and
 * button labels, stores the button data and a callback, and shows or hides the close button. The
 * OK button hides the dialog and then passes the stored button data to the callback, while the
 * close button only hides the dialog.
 */
using UnityEngine;

using WeldaNix.UI;
using WeldaNix.UI.Common;
using WeldaNix.UI.Event;

/// <summary>
/// 奖励文本对话框界面
/// </summary>
public class UIDlgMessageWithRewardText : UIModule
{
    /// <summary>
    /// Receives the OK button's data; OnOK ignores the returned bool.
    /// </summary>
    public delegate bool RewardCallback(object data);

    // 标题
    public SpriteText tittleLabel;
    // 消息内容
    public SpriteText messageLabel;
    // 奖励内容
    public SpriteText rewardLabel;

    // 确定按钮
    public UIButton btn;

    // 关闭按钮
    public UIButton closeBtn;

    /// <summary>
    /// Read-only bundle of everything OnShow needs, all set once through the constructor.
    /// </summary>
    public sealed class RewardMessageArgs
    {
        private string title;
        private string message;
        private string reward;
        private bool hideClose;
        private string buttonText;
        private object buttonData;
        private RewardCallback callback;

        public RewardMessageArgs(string title, string message, string reward, bool hideClose, string buttonText, object buttonData, RewardCallback callback)
        {
            this.title = title;
            this.message = message;
            this.reward = reward;
            this.hideClose = hideClose;
            this.buttonText = buttonText;
            this.buttonData = buttonData;
            this.callback = callback;
        }

        public string Title { get { return title; } }
        public string Message { get { return message; } }
        public string Reward { get { return reward; } }
        public bool HideClose { get { return hideClose; } }
        public string ButtonText { get { return buttonText; } }
        public object ButtonData { get { return buttonData; } }
        public RewardCallback Callback { get { return callback; } }
    }

    /// <summary>
    /// OnShow sets the close button's visibility again from HideClose on every show.
    /// </summary>
    public override bool Initialize()
    {
        if (false == base.Initialize())
            return false;
        // 设置关闭按钮的显示隐藏
        closeBtn.SetVisible(true);

        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (false == base.OnShow(layer, param))
            return false;

        // param[0] is expected to be a RewardMessageArgs.
        RewardMessageArgs dlgData = param[0] as RewardMessageArgs;

        // 设置关闭按钮的显示隐藏
        closeBtn.SetVisible(!dlgData.HideClose);

        // 设置标题
        tittleLabel.Text = dlgData.Title;

        // 设置消息内容
        messageLabel.Text = dlgData.Message;

        // 设置奖励内容
        rewardLabel.Text = dlgData.Reward;

        // 设置btn按钮名称
        btn.Text = dlgData.ButtonText;

        // 设置按钮上data
        btn.Data = dlgData.ButtonData;

        // 保存回调函数
        btnCallBack = dlgData.Callback;

        return true;
    }

    /// <summary>
    /// Public and replaced on every OnShow, so it always refers to the callback from the latest
    /// show.
    /// </summary>
    public RewardCallback btnCallBack;

    #region Event Wrapper
    private void OnClose(UIButton btn)
    {
        // 关闭界面
        HideSelf();
    }

    /// <summary>
    /// Hides the dialog before the callback runs, so the callback may open another dialog. btn.Data
    /// here is the ButtonData set in OnShow.
    /// </summary>
    private void OnOK(UIButton btn)
    {
        // 关闭界面
        HideSelf();

        // 调用保存的回调函数
        if (btnCallBack != null)
            btnCallBack(btn.Data);
    }
    #endregion
}
