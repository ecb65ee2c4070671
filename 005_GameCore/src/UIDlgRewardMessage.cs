using System.Collections.Generic;
using GameCore;

/// <summary>
/// A message box with a reward line: title, message, the reward's icon between two texts, and
/// buttons that call their callbacks.
/// </summary>
public class UIDlgRewardMessage : UIModule
{
	/// <summary>
	/// What the dialog shows.
	/// </summary>
	public class PdeStruct
	{
		public string title;
		public string message;
		public string rewardTitle;
		public int rewardId;
		public string rewardTail;
		public ClickCallbackInfo[] buttons;

		public void InitEx(string title, string message, string rewardTitle, int rewardId, string rewardTail, ClickCallbackInfo[] buttons)
		{
			this.title = title;
			this.message = message;
			this.rewardTitle = rewardTitle;
			this.rewardId = rewardId;
			this.rewardTail = rewardTail;
			this.buttons = buttons;
		}
	}

	public SpriteText titleLabel;
	public SpriteText messageLabel;
	public SpriteText rewardTitleLabel;
	public UIElemAssetIcon rewardIcon;
	public SpriteText rewardTailLabel;
	public List<UIButton> buttons;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		PdeStruct pde = userDatas.Length > 0 ? userDatas[0] as PdeStruct : null;
		if (pde == null)
			return true;
		titleLabel.Text = pde.title;
		messageLabel.Text = pde.message;
		rewardTitleLabel.Text = pde.rewardTitle;
		rewardIcon.SetData(pde.rewardId);
		rewardTailLabel.Text = pde.rewardTail;
		UIDlgMessage.SetButtons(buttons, pde.buttons, this);
		return true;
	}

	/// <summary>
	/// Calls the button's callback; the dialog closes unless the callback returns false.
	/// </summary>
	private void OnButtonClick(UIButton btn)
	{
		ClickCallbackInfo info = (ClickCallbackInfo)btn.Data;
		if (info.onClick == null || info.onClick(info.param))
			HideSelf();
	}
}
