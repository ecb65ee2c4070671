// Plain stand-in of the game's server: mines (rob, fetch, assisting friends) read from and written
// to the world's Mine elements and player attributes; the world boss and its battle read from its WorldBoss.
using System;
using System.Collections.Generic;
using System.Globalization;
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
			// The world boss battle: every hit so far, and the result once the world holds one.
			server.On<CF_WorldBoss_EnterViewReq>(delegate(Session s, CF_WorldBoss_EnterViewReq req)
			{
				XElement boss = world.Element("WorldBoss");
				FC_WorldBoss_EnterViewRes res = new FC_WorldBoss_EnterViewRes();
				res.challenges.AddRange(boss.Elements("Hit").Select(h => BossRecord(h, "damage", "bonus", "hits", "round")));
				XElement result = boss.Element("Result");
				if (result == null)
					return res;
				string self = s.Player.Attribute("id").Value;
				List<XElement> ranks = result.Elements("Rank").ToList();
				XElement selfRank = ranks.FirstOrDefault(r => (string)r.Attribute("player") == self);
				WorldBoss_RankAndReward rank = new WorldBoss_RankAndReward { selfRank = ranks.IndexOf(selfRank), bossInfo = new WorldBoss_BossInfo { hpMax = (long)boss.Attribute("hpMax") },
					selfPlayerRecord = selfRank == null ? null : BossRecord(selfRank, "damage", "reward"),
					lastDamagePlayer = result.Element("LastHit") == null ? null : BossRecord(result.Element("LastHit"), "damage"),
					lastLuckyPlayer = result.Element("Lucky") == null ? null : BossRecord(result.Element("Lucky"), "reward") };
				rank.rankRecords.AddRange(ranks.Select(r => BossRecord(r, "damage", "reward")));
				WorldBoss_FriendFeed feed = new WorldBoss_FriendFeed();
				feed.friendRecords.AddRange(result.Elements("Feed").Where(f => (string)f.Attribute("to") == self).Select(f => BossRecord(f, "reward")));
				res.viewResult = new WorldBoss_ActiveState_ViewResult { rankAndReward = rank, friendFeed = feed };
				return res;
			});
		}

		static partial void FillMineAndBoss(XElement p, Player player)
		{
			player.mines.AddRange(p.Parent.Elements("Mine").Select(ToMine));
			player.friends.AddRange(Records(p.Parent, (string)p.Attribute("friends")));
			player.assistFriends.AddRange(Records(p.Parent, (string)p.Attribute("assist")));
			// The world's boss: its end is its time left (endsIn, hours:minutes:seconds) from now.
			XElement boss = p.Parent.Element("WorldBoss");
			if (boss != null)
				player.worldBoss = new WorldBoss_Data { worldBossStatus = Int(boss, "status"), intervalTimeSeconds = Int(boss, "interval"),
					endTime = DateTimeOffset.UtcNow.Add(TimeSpan.Parse((string)boss.Attribute("endsIn") ?? "0", CultureInfo.InvariantCulture)).ToUnixTimeMilliseconds(),
					bossInfo = new WorldBoss_BossInfo { bossId = Int(boss, "id"), bossName = (string)boss.Attribute("name"), hpMax = (long)boss.Attribute("hpMax") },
					viewBattle = new WorldBoss_ActiveState_ViewBattle { sceneId = Int(boss, "sceneId") } };
		}

		// A mine with its owner and the owner's assisting friends; its clock is the world's time, or now.
		private static MineInfo ToMine(XElement m)
		{
			XElement owner = m.Attribute("owner") == null ? null : FindPlayer(m.Parent, (int)m.Attribute("owner"));
			MineInfo mine = new MineInfo { mineId = (int)m.Attribute("id"), owner = owner == null ? null : ToRecord(owner), fetchedMoney = (int?)m.Attribute("fetched") ?? 0,
				time = (long?)m.Attribute("time") ?? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastOccupyTime = (long?)m.Attribute("occupied") ?? 0 };
			if (owner != null)
			{
				// The owner's record also carries the avatar the mine shows for the owner.
				mine.owner.datas.Add((int?)owner.Attribute("avatar") ?? mine.owner.datas[0]);
				mine.assistFriends.AddRange(Records(m.Parent, (string)owner.Attribute("assist")));
			}
			return mine;
		}

		// The record of the player an element names, with the element's numbers as its datas.
		private static PlayerRecord BossRecord(XElement e, params string[] numbers)
		{
			XElement world = e.Ancestors("World").Last();
			return RecordOf(FindPlayer(world, (int)e.Attribute("player")), numbers.Select(n => Int(e, n)).ToArray());
		}

		private static IEnumerable<PlayerRecord> Records(XElement world, string ids)
		{
			return Ids(ids).Select(id => ToRecord(FindPlayer(world, int.Parse(id))));
		}
	}
}
