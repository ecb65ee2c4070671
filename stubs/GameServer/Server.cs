// Plain stand-in of the game's server (not the server): listens on loopback, decodes each request
// with the game's own Protocols_c and answers it with a reply built from the request and from the
// world file given at its start. It has no game rules; what a request changes is kept in the
// in-memory world for later replies of the same run. Purchases with real money answer unpaid unless
// a test has called MarkPaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace GameServer
{
	public class Server
	{
		public readonly XElement World;
		private readonly TcpListener listener;
		private readonly Dictionary<Type, Func<Session, object, object>> handlers = new Dictionary<Type, Func<Session, object, object>>();

		public Server(XElement world)
		{
			World = world;
			listener = new TcpListener(IPAddress.Loopback, (int)world.Attribute("port"));
			Handlers.Register(this);
		}

		// Players whose next real-money purchase a test's own call has marked paid; world files can't mark it.
		private readonly HashSet<int> paid = new HashSet<int>();

		public void MarkPaid(int playerId)
		{
			lock (World)
				paid.Add(playerId);
		}

		// Whether the player's purchase is paid; the mark is used up.
		internal bool TakePaid(int playerId)
		{
			return paid.Remove(playerId);
		}

		public void On<TRequest>(Func<Session, TRequest, object> handler)
		{
			handlers[typeof(TRequest)] = delegate(Session s, object req) { return handler(s, (TRequest)req); };
		}

		public void Start()
		{
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		private void Accept()
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(delegate() { Serve(client); }) { IsBackground = true }.Start();
			}
		}

		// One connection; a request that its handler can't answer closes it.
		private void Serve(TcpClient client)
		{
			Protocols_c protocol = new Protocols_c();
			Session session = new Session();
			using (Stream stream = client.GetStream())
			try
			{
				object request;
				while ((request = protocol.ReadMessage(stream)) != null)
				{
					Func<Session, object, object> handler;
					if (!handlers.TryGetValue(request.GetType(), out handler))
					{
						Console.WriteLine("no reply for " + request.GetType().Name);
						break;
					}
					object reply;
					lock (World)
						reply = handler(session, request);
					Console.WriteLine(request.GetType().Name + " -> " + reply.GetType().Name);
					protocol.WriteMessage(stream, reply);
				}
			}
			catch (IOException)
			{
				// The client went away (a new login closes the old connection): nothing to tell.
			}
			catch (Exception e)
			{
				Console.WriteLine("connection closed: " + e);
			}
		}

		// The world: one file, or every .xml file of a folder joined under one root (with every root's attributes).
		public static XElement LoadWorld(string path)
		{
			if (!Directory.Exists(path))
				return XElement.Load(path);
			XElement world = null;
			foreach (string file in Directory.GetFiles(path, "*.xml").OrderBy(f => f))
			{
				XElement part = XElement.Load(file);
				if (world == null)
					world = part;
				else
					world.Add(part.Attributes().Where(a => world.Attribute(a.Name) == null), part.Elements());
			}
			return world;
		}

		public static void Main(string[] args)
		{
			Server server = new Server(LoadWorld(args[0]));
			server.Start();
			Console.WriteLine("listening on 127.0.0.1:" + server.World.Attribute("port").Value);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	// What one connection has said so far: its account, area and player.
	public class Session
	{
		public XElement Account;
		public XElement Player;
		public int AreaId;
	}
}
