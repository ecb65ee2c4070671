using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

		public static XElement WorldPlayer(string account)
		{
			return World.Elements("Player").Single(p => (string)p.Attribute("account") == account);
		}

		// Marks the player's next real-money purchase paid, as only a test may.
		public static void Pay(int playerId)
		{
			Start();
			server.MarkPaid(playerId);
		}

		// A script line "do" runs the next of the actions, as the game's own code would at that point.
		public static string Run(string script, params Action[] actions)
		{
			Start();
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Program.Run(new ScriptReader(script + "\nquit\n", actions), output);
			return output.ToString();
		}

		private class ScriptReader : StringReader
		{
			private readonly Action[] actions;
			private int next;

			public ScriptReader(string script, Action[] actions) : base(script)
			{
				this.actions = actions;
			}

			public override string ReadLine()
			{
				string line = base.ReadLine();
				if (line != "do")
					return line;
				actions[next++]();
				return "wait 1";
			}
		}

		public static string Login(string account, string password, int area, string more, params Action[] actions)
		{
			return Run("type UIDlgRegister.accountInputCtrl " + account + "\ntype UIDlgRegister.passwordInputCtrl " + password
				+ "\nclick UIDlgRegister.okButton OnOkClick\nclick UIPnlSelectArea.areaList[" + area + "] OnAreaClick\n" + more, actions);
		}

		private static void Start()
		{
			if (server == null)
			{
				// A free loopback port, so that runs on one machine don't meet; the game's setting and
				// the world's areas point at it.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				XElement world = GameServer.Server.LoadWorld(Path.Combine(AppContext.BaseDirectory, "world"));
				foreach (XElement e in world.DescendantsAndSelf().Where(e => e.Attribute("port") != null))
					e.SetAttributeValue("port", port);
				new XElement("Server", new XAttribute("ip", "127.0.0.1"), new XAttribute("port", port)).Save(Path.Combine(AppContext.BaseDirectory, "Resources", "texts", "localdata", "Server.xml"));
				server = new GameServer.Server(world);
				server.Start();
			}
		}
	}
}
