// Plain stand-in of the game's server: the reply to each request, built from the request and the
// world file, with no game rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		private static readonly Random random = new Random();

		public static void Register(Server server)
		{
			RegisterLogin(server);
			RegisterAvatar(server);
			RegisterGuild(server);
			RegisterGuildCombat(server);
			RegisterPve(server);
			RegisterTower(server);
			RegisterShop(server);
			RegisterActivity(server);
			RegisterMineAndBoss(server);
			RegisterRankingAndQuest(server);
		}

		static partial void RegisterAvatar(Server server);
		static partial void RegisterGuild(Server server);
		static partial void RegisterGuildCombat(Server server);
		static partial void RegisterPve(Server server);
		static partial void RegisterTower(Server server);
		static partial void RegisterShop(Server server);
		static partial void RegisterActivity(Server server);
		static partial void RegisterMineAndBoss(Server server);
		static partial void RegisterRankingAndQuest(Server server);

		private static void RegisterLogin(Server server)
		{
			XElement world = server.World;
			server.On<CA_LoginReq>(delegate(Session s, CA_LoginReq req)
			{
				AC_LoginRes res = new AC_LoginRes();
				XElement account = world.Elements("Account").FirstOrDefault(a => (string)a.Attribute("name") == req.localLoginReq.account);
				if (account == null || (string)account.Attribute("password") != req.localLoginReq.password)
				{
					res.result = 1;
					res.errMsg = account == null ? "Unknown account" : "Wrong password";
					return res;
				}
				res.token = Guid.NewGuid().ToString("N");
				account.SetAttributeValue("token", res.token);
				foreach (XElement area in world.Elements("Area"))
				{
					res.areas.Add(new Area { areaId = (int)area.Attribute("id"), areaName = (string)area.Attribute("name"), ip = (string)area.Attribute("ip"), port = (int)area.Attribute("port"),
						playerCount = world.Elements("Player").Count(p => (string)p.Attribute("account") == req.localLoginReq.account && (int)p.Attribute("area") == (int)area.Attribute("id")) });
				}
				return res;
			});
			server.On<CA_CreateAccountReq>(delegate(Session s, CA_CreateAccountReq req)
			{
				if (world.Elements("Account").Any(a => (string)a.Attribute("name") == req.account))
					return new AC_CreateAccountRes { result = 1, errMsg = "Account exists" };
				world.Add(new XElement("Account", new XAttribute("name", req.account), new XAttribute("password", req.password)));
				return new AC_CreateAccountRes();
			});
			server.On<CI_AuthTokenReq>(delegate(Session s, CI_AuthTokenReq req)
			{
				s.Account = world.Elements("Account").FirstOrDefault(a => req.token != null && (string)a.Attribute("token") == req.token);
				s.AreaId = req.areaId;
				return s.Account == null ? new IC_AuthTokenRes { result = 1, errMsg = "Invalid token" } : new IC_AuthTokenRes();
			});
			server.On<CG_GetAuthCodeReq>(delegate(Session s, CG_GetAuthCodeReq req)
			{
				if (string.IsNullOrEmpty(req.code))
				{
					// A PIN only for an account that the world file marks as needing one; each ask makes a new one.
					string pin = (string)s.Account.Attribute("pin");
					if (pin == null)
						return new GC_GetAuthCodeRes();
					while (pin == (string)s.Account.Attribute("pin"))
						pin = random.Next(1000, 10000).ToString();
					s.Account.SetAttributeValue("pin", pin);
					return new GC_GetAuthCodeRes { code = pin };
				}
				return req.code == (string)s.Account.Attribute("pin") ? new GC_GetAuthCodeRes() : new GC_GetAuthCodeRes { result = 1, errMsg = "Wrong PIN" };
			});
			server.On<CG_QueryInitInfoReq>(delegate(Session s, CG_QueryInitInfoReq req)
			{
				s.Player = world.Elements("Player").FirstOrDefault(p => (string)p.Attribute("account") == (string)s.Account.Attribute("name") && (int)p.Attribute("area") == s.AreaId);
				return new GC_QueryInitInfoRes { player = ToPlayer(s.Player) };
			});
			server.On<CF_FetchRandomPlayerNamesReq>(delegate(Session s, CF_FetchRandomPlayerNamesReq req)
			{
				FC_FetchRandomPlayerNamesRes res = new FC_FetchRandomPlayerNamesRes();
				string[] names = ((string)world.Element("Names")).Split(new char[] { ' ', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				res.names.AddRange(names.OrderBy(n => random.Next()).Take(3));
				return res;
			});
			server.On<CG_GetTutorialAvatarAndSetPlayerNameReq>(delegate(Session s, CG_GetTutorialAvatarAndSetPlayerNameReq req)
			{
				int id = world.Elements("Player").Select(p => (int)p.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
				s.Player = new XElement("Player", new XAttribute("account", (string)s.Account.Attribute("name")), new XAttribute("area", s.AreaId),
					new XAttribute("id", id), new XAttribute("name", req.playerName), new XAttribute("level", 1), new XAttribute("avatar", req.avatarResourceId),
					// The chosen starter is the player's first avatar, on the first line-up position.
					new XElement("Avatar", new XAttribute("guid", "a1"), new XAttribute("resourceId", req.avatarResourceId), new XAttribute("level", 1), new XAttribute("battlePosition", 0)));
				world.Add(s.Player);
				return new GC_GetTutorialAvatarAndSetPlayerNameRes { player = ToPlayer(s.Player) };
			});
			server.On<CF_ChangeNameReq>(delegate(Session s, CF_ChangeNameReq req)
			{
				s.Player.SetAttributeValue("name", req.name);
				return new FC_ChangeNameRes();
			});
		}

		// A player as lists and rankings show it: Datas holds its icon (avatar id) and score.
		public static PlayerRecord ToRecord(XElement p)
		{
			return RecordOf(p, Int(p, "icon"), Int(p, "score"));
		}

		// A player's record with these numbers as its Datas.
		private static PlayerRecord RecordOf(XElement p, params int[] datas)
		{
			PlayerRecord record = new PlayerRecord { playerId = (int)p.Attribute("id"), playerName = (string)p.Attribute("name"), playerLevel = (int)p.Attribute("level") };
			record.datas.AddRange(datas);
			return record;
		}

		private static XElement FindPlayer(XElement world, int id)
		{
			return world.Elements("Player").FirstOrDefault(p => (int)p.Attribute("id") == id);
		}

		// A list of the world: its words apart by spaces; none when absent.
		private static IEnumerable<string> Ids(string ids)
		{
			return (ids ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}

		// A number of the world: decimal, or hex after 0x as ids are written; missing (0) when absent.
		public static int Int(XElement e, string name, int missing = 0)
		{
			string text = (string)e.Attribute(name);
			if (text == null)
				return missing;
			return text.StartsWith("0x") ? unchecked((int)Convert.ToUInt32(text.Substring(2), 16)) : int.Parse(text);
		}

		// The player's data as the init info carries it; each part of the game fills its own members.
		private static Player ToPlayer(XElement p)
		{
			if (p == null)
				return null;
			Player player = new Player { playerId = (int)p.Attribute("id"), name = (string)p.Attribute("name"), level = (int)p.Attribute("level") };
			FillAvatar(p, player);
			FillGuild(p, player);
			FillGuildCombat(p, player);
			FillPve(p, player);
			FillTower(p, player);
			FillShop(p, player);
			FillActivity(p, player);
			FillMineAndBoss(p, player);
			FillRankingAndQuest(p, player);
			return player;
		}

		static partial void FillAvatar(XElement p, Player player);
		static partial void FillGuild(XElement p, Player player);
		static partial void FillGuildCombat(XElement p, Player player);
		static partial void FillPve(XElement p, Player player);
		static partial void FillTower(XElement p, Player player);
		static partial void FillShop(XElement p, Player player);
		static partial void FillActivity(XElement p, Player player);
		static partial void FillMineAndBoss(XElement p, Player player);
		static partial void FillRankingAndQuest(XElement p, Player player);
	}
}
