using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	// Runs the game from its start through the example host, against the server stand-in that
	// serves the world folder; the engine loop and the game's singletons are process-wide, so runs are
	// sequential.
	public static class GameHost
	{
		private static GameServer.Server server;

		public static XElement World
		{
			get { Start(); return server.World; }
		}

		public static string Run(string script)
		{
			Start();
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Program.Run(new StringReader(script + "\nquit\n"), output);
			return output.ToString();
		}

		public static string Login(string account, string password, int area, string more)
		{
			return Run("type UIDlgRegister.accountInputCtrl " + account + "\ntype UIDlgRegister.passwordInputCtrl " + password
				+ "\nclick UIDlgRegister.okButton OnOkClick\nclick UIPnlSelectArea.areaList[" + area + "] OnAreaClick\n" + more);
		}

		private static void Start()
		{
			if (server == null)
			{
				server = new GameServer.Server(GameServer.Server.LoadWorld(Path.Combine(AppContext.BaseDirectory, "world")));
				server.Start();
			}
		}
	}
}
