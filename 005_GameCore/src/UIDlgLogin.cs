/// <summary>
/// The login dialog: an account and a password, logged in with OK or registered.
/// </summary>
public class UIDlgLogin : UIModule
{
	public UITextField accountInputCtrl;
	public UITextField passwordInputCtrl;

	/// <summary>
	/// Fills the account field with the saved user name.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		accountInputCtrl.Text = SysPrefs.Inst.UserName;
		return true;
	}

	private void OnOkClick(UIButton btn)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Login>().ConnectWithCredentials(accountInputCtrl.Text, passwordInputCtrl.Text, true, 0);
	}

	private void OnRegisterClick(UIButton btn)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Login>().ConnectWithAuthToken(accountInputCtrl.Text, passwordInputCtrl.Text, true, 0);
	}
}
