/*
 * Runs the start screen without logging in, types an account and password into the register
 * dialog, and checks that OK reaches the platform login with the password masked and then lists
 * the areas.
 */
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsLoginDialogAndOkReachesPlatformLogin()
		{
			string text = GameHost.Run("type UIDlgRegister.accountInputCtrl hero\ntype UIDlgRegister.passwordInputCtrl secret\nclick UIDlgRegister.okButton OnOkClick");
			Assert.Contains("--- screen (GameState_Login) ---\n[UIDlgRegister]\n  accountInputCtrl (UITextField): \"", text);
			Assert.Contains("Platform.Login account=hero password=******", text);
			// The login's reply lists the areas.
			Assert.Contains("--- screen (GameState_SelectArea) ---", text);
			Assert.Contains("areaList[0]: \"East\"\n  areaList[1]: \"West\"", text);
		}
	}
}
