using UnityEngine;

/// <summary>
/// The templates of the PVE screens: the icons of the guessing game's hands.
/// </summary>
public class UIElemPVETemplate : MonoBehaviour
{
	private static UIElemPVETemplate instance;

	// The hidden hand, then rock, scissors and paper (PVE_GuessType 1 to 3).
	public UIButton guessUnknownIcon;
	public UIButton guessShiTouIcon;
	public UIButton guessJianDaoIcon;
	public UIButton guessBuIcon;

	public static UIElemPVETemplate Instance
	{
		get
		{
			if (instance == null)
				instance = new GameObject("UIElemPVETemplate").AddComponent<UIElemPVETemplate>();
			return instance;
		}
	}

	public void SetGuessIcon(AutoSpriteControlBase control, int guessType)
	{
		UIButton[] icons = { guessUnknownIcon, guessShiTouIcon, guessJianDaoIcon, guessBuIcon };
		GameCore.ButtonGroupUtil.CopyStyle(control, icons[guessType]);
	}
}
