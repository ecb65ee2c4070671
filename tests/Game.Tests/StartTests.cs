using System.IO;
using Xunit;

namespace Game.Tests
{
	// The engine's loop and the game's singletons are process-wide, so the start is run once.
	public class StartTests
	{
		[Fact]
		public void StartShowsLoginDialogAndOkReachesPlatformLogin()
		{
			StringWriter output = new StringWriter();
			System.Console.SetOut(output);
			Program.Run(new StringReader("type UIDlgRegister.accountInputCtrl hero\ntype UIDlgRegister.passwordInputCtrl secret\nclick UIDlgRegister.okButton OnOkClick\nquit\n"), output);
			string text = output.ToString();
			Assert.Contains("[UIDlgRegister]", text);
			Assert.Contains("accountInputCtrl (UITextField): \"hero\"", text);
			Assert.Contains("Platform.Login account=hero password=******", text);
		}
	}
}
