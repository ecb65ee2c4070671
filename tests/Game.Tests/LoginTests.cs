/*
 * Walks the login chain by script: register or log in, pick an area, create or take a player, and
 * reach the central city. Run is used directly where the chain stops at the login dialog, and
 * Login adds the account, password and area steps.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The state chain from the login to the central city, through the server stand-in.
	public class LoginTests
	{
		[Fact]
		public void WrongPasswordIsRefused()
		{
			// A plain Run, since the script ends at the login dialog.
			string text = GameHost.Run("type UIDlgRegister.accountInputCtrl hero\ntype UIDlgRegister.passwordInputCtrl guess\nclick UIDlgRegister.okButton OnOkClick");
			Assert.Contains("tipLabel (SpriteText): \"Wrong password\"", text);
			Assert.DoesNotContain("GameState_SelectArea", text);
		}

		[Fact]
		public void RegisterCreatesTheAccountAndLogsIn()
		{
			string text = GameHost.Run("type UIDlgRegister.accountInputCtrl rookie\ntype UIDlgRegister.passwordInputCtrl pw\nclick UIDlgRegister.registerButton OnRegisterClick");
			Assert.Contains("--- screen (GameState_SelectArea) ---", text);
			Assert.Contains(GameHost.World.Elements("Account"), a => (string)a.Attribute("name") == "rookie");
		}

		[Fact]
		public void NewPlayerTakesARandomNameAndReachesTheCentralCity()
		{
			string text = GameHost.Login("newbie", "secret", 1, "click UIPnlSelectPlayerAvatar.selectAvatarButton OnClickStartGame");
			Assert.Contains("--- screen (GameState_SelectPlayerAvatar) ---", text);
			// The name is random, so it is read back from the world and then looked for on the
			// screen and in the creation report.
			string name = (string)GameHost.WorldPlayer("newbie").Attribute("name");
			Assert.Contains("playerNameLabel (UITextField): \"" + name + "\"", text);
			Assert.Contains("report CREATEROLE role=" + name, text);
			Assert.Contains("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]", text);
		}

		[Fact]
		public void NameWithASpaceIsRejectedByTheScreen()
		{
			string text = GameHost.Login("spacey", "secret", 0, "type UIPnlSelectPlayerAvatar.playerNameLabel Two Words\nclick UIPnlSelectPlayerAvatar.selectAvatarButton OnClickStartGame");
			Assert.Contains("tipLabel (SpriteText): \"A name cannot contain spaces.\"", text);
			Assert.DoesNotContain("CG_GetTutorialAvatarAndSetPlayerNameReq", text);
		}

		[Fact]
		public void PlayerChangesNameInTheCentralCity()
		{
			string text = GameHost.Login("elder", "secret", 0, "open UIDlgChangeName\ntype UIDlgChangeName.textName Sage\nclick UIDlgChangeName.okButton OnOKClick");
			// The dialog opens with the current name.
			Assert.Contains("textName (UITextField): \"Elder\"", text);
			// The dialog has closed on the city's screen.
			Assert.StartsWith("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]", text.Substring(text.LastIndexOf("--- screen")));
			Assert.DoesNotContain("[UIDlgChangeName]", text.Substring(text.LastIndexOf("--- screen")));
			Assert.Equal("Sage", SysLocalDataBase.LocalDataBase.LocalPlayer.Name);
		}

		[Fact]
		public void PinCheckHoldsTheLoginUntilTheRightPinAndAResetGivesANewOne()
		{
			XElement account = GameHost.World.Elements("Account").Single(a => (string)a.Attribute("name") == "pinny");
			// Types a wrong PIN, confirms, and asks for a reset. At the do line it sets the field
			// to the account's stored PIN, read only then, after the reset changed it. The last
			// click confirms it.
			string text = GameHost.Login("pinny", "secret", 1, "type UIDlgPINCheck.pinField 0\nclick UIDlgPINCheck.okButton OnOKClick\nclick UIDlgPINCheck.okButton SendPinReset\ndo\nclick UIDlgPINCheck.okButton OnOKClick",
				() => SysUIEnv.UIManager.GetUIModule<UIDlgPINCheck>().pinField.Text = (string)account.Attribute("pin"));
			Assert.Contains("[UIDlgPINCheck]", text);
			Assert.Contains("Wrong PIN. Enter", text);
			// Collects every PIN shown in the prompt. The reset must yield exactly two different
			// ones, the last being the stored PIN.
			string[] pins = Regex.Matches(text, @"go on: RGBA\(1.000, 1.000, 1.000, 1.000\)(\d+)").Select(m => m.Groups[1].Value).Distinct().ToArray();
			Assert.Equal(2, pins.Length);
			Assert.Equal(pins[1], (string)account.Attribute("pin"));
			Assert.Contains("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]", text);
		}
	}
}
