// Plain stand-in of the game's server: mines (rob, fetch, assisting friends) read from and written
// to the world's Mine elements and player attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterMineAndBoss(Server server)
		{
			XElement world = server.World;
			server.On<CF_MineRobReq>(delegate(Session s, CF_MineRobReq req)
			{
				XElement mine = world.Elements("Mine").FirstOrDefault(m => (int)m.Attribute("id") == req.mineId);
				if (mine == null)
					return new FC_MineRobRes { result = 1, errMsg = "Unknown mine" };
				long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
				mine.SetAttributeValue("owner", s.Player.Attribute("id").Value);
				mine.SetAttributeValue("occupied", now);
				mine.SetAttributeValue("time", now);
				mine.SetAttributeValue("fetched", 0);
				mine.SetAttributeValue("output", 0);
				return new FC_MineRobRes { mine = ToMine(mine) };
			});
			server.On<CF_MineFetchGameMoneyReq>(delegate(Session s, CF_MineFetchGameMoneyReq req)
			{
				FC_MineFetchGameMoneyRes res = new FC_MineFetchGameMoneyRes();
				int money = (int?)s.Player.Attribute("gameMoney") ?? 0;
				foreach (XElement mine in world.Elements("Mine").Where(m => (string)m.Attribute("owner") == s.Player.Attribute("id").Value))
				{
					money += ((int?)mine.Attribute("output") ?? 0) - ((int?)mine.Attribute("fetched") ?? 0);
					mine.SetAttributeValue("fetched", (int?)mine.Attribute("output") ?? 0);
					res.mines.Add(ToMine(mine));
				}
				s.Player.SetAttributeValue("gameMoney", money);
				res.gameMoney = money;
				return res;
			});
			server.On<CF_MineChangeAssistFriendReq>(delegate(Session s, CF_MineChangeAssistFriendReq req)
			{
				List<string> assist = Ids((string)s.Player.Attribute("assist")).ToList();
				int slot = assist.IndexOf(req.oldFriendId.ToString());
				if (slot < 0)
					assist.Add(req.newFriendId.ToString());
				else
					assist[slot] = req.newFriendId.ToString();
				s.Player.SetAttributeValue("assist", string.Join(" ", assist));
				return new FC_MineChangeAssistFriendRes();
			});
		}

		static partial void FillMineAndBoss(XElement p, Player player)
		{
			player.mines.AddRange(p.Parent.Elements("Mine").Select(ToMine));
			player.friends.AddRange(Records(p.Parent, (string)p.Attribute("friends")));
			player.assistFriends.AddRange(Records(p.Parent, (string)p.Attribute("assist")));
		}

		// A mine with its owner and the owner's assisting friends; its clock is the world's time, or now.
		private static MineInfo ToMine(XElement m)
		{
			XElement owner = m.Parent.Elements("Player").FirstOrDefault(p => p.Attribute("id").Value == (string)m.Attribute("owner"));
			MineInfo mine = new MineInfo { mineId = (int)m.Attribute("id"), owner = owner == null ? null : ToRecord(owner), fetchedMoney = (int?)m.Attribute("fetched") ?? 0,
				time = (long?)m.Attribute("time") ?? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastOccupyTime = (long?)m.Attribute("occupied") ?? 0 };
			// The owner's record also carries the avatar the mine shows for the owner.
			if (owner != null)
				mine.owner.datas.Add((int?)owner.Attribute("avatar") ?? mine.owner.datas[0]);
			if (owner != null)
				mine.assistFriends.AddRange(Records(m.Parent, (string)owner.Attribute("assist")));
			return mine;
		}

		private static IEnumerable<string> Ids(string ids)
		{
			return (ids ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private static IEnumerable<PlayerRecord> Records(XElement world, string ids)
		{
			return Ids(ids).Select(id => ToRecord(world.Elements("Player").First(p => p.Attribute("id").Value == id)));
		}
	}
}
