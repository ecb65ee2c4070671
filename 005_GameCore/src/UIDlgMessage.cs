using System.Collections.Generic;
using GameCore;

/// <summary>
/// A message box: title, message and buttons that call their callbacks.
/// </summary>
public class UIDlgMessage : UIModule
{
	public SpriteText titleLabel;
	public SpriteText messageLabel;
	public List<UIButton> buttons;

	/// <summary>
	/// Shown with the title, the message, whether it may be closed, and its buttons.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		titleLabel.Text = (string)userDatas[0];
		messageLabel.Text = (string)userDatas[1];
		SetButtons(buttons, (ClickCallbackInfo[])userDatas[3], this);
		return true;
	}

	/// <summary>
	/// Shows one button per callback, with its text, and hides the rest; a click calls the owner's
	/// OnButtonClick with the button.
	/// </summary>
	internal static void SetButtons(List<UIButton> buttons, ClickCallbackInfo[] infos, UIModule owner)
	{
		for (int i = 0; i < buttons.Count; i++)
		{
			buttons[i].Hide(i >= infos.Length);
			if (i >= infos.Length)
				continue;
			buttons[i].Text = infos[i].buttonText;
			buttons[i].Data = infos[i];
			buttons[i].scriptWithMethodToInvoke = owner;
			buttons[i].methodToInvoke = "OnButtonClick";
		}
	}

	/// <summary>
	/// Calls the button's callback; the box closes unless the callback returns false or showed the
	/// box again with other buttons.
	/// </summary>
	private void OnButtonClick(UIButton btn)
	{
		ClickCallbackInfo info = (ClickCallbackInfo)btn.Data;
		if ((info.onClick == null || info.onClick(info.param)) && btn.Data == info)
			HideSelf();
	}
}
