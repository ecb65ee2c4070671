// Plain stand-in of the game's server: the tower. Its floors (<TowerFloor layer=".." npcs=".." score="..">
// with the rewards of beating its guards and the first-pass rewards; holds="true" where they win),
// the weekly rankings (<TowerRanking week="this|last">, last week's entries with the rank reward)
// and each player's progress (tower* attributes) are read from and kept in the world; what is won
// goes to the player's items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterTower(Server server)
		{
			XElement world = server.World;
			server.On<CG_TowerQueryPlayerInfoReq>(delegate(Session s, CG_TowerQueryPlayerInfoReq req)
			{
				return new GC_TowerQueryPlayerInfoRes { towerInfo = ToTowerInfo(world, s.Player) };
			});
			server.On<CG_TowerCombatReq>(delegate(Session s, CG_TowerCombatReq req)
			{
				GC_TowerCombatRes res = new GC_TowerCombatRes { combatResult = new CombatResultAndReward(), baseLayer = Int(s.Player, "towerLayer") };
				List<int> passed = new List<int>();
				if (!TowerClimb(world, s.Player, 1, res.combatResult, passed))
					return new GC_TowerCombatRes { result = 1, errMsg = "No floor above floor " + res.baseLayer };
				res.reachLayer = Int(s.Player, "towerLayer");
				res.rewardLayers.AddRange(Enumerable.Range(res.baseLayer + 1, res.reachLayer - res.baseLayer));
				res.towerInfo = ToTowerInfo(world, s.Player);
				return res;
			});
			server.On<CG_TowerConsequentCombatReq>(delegate(Session s, CG_TowerConsequentCombatReq req)
			{
				GC_TowerConsequentCombatRes res = new GC_TowerConsequentCombatRes { combatResult = new CombatResultAndReward(), baseLayer = Int(s.Player, "towerLayer"),
					groupSize = (int)world.Element("Tower").Attribute("groupSize") };
				int score = Int(s.Player, "towerScore");
				if (!TowerClimb(world, s.Player, req.layers, res.combatResult, res.highlightedLayers))
					return new GC_TowerConsequentCombatRes { result = 1, errMsg = "No floor above floor " + res.baseLayer };
				res.reachLayer = Int(s.Player, "towerLayer");
				res.score = Int(s.Player, "towerScore") - score;
				res.towerInfo = ToTowerInfo(world, s.Player);
				return res;
			});
			server.On<CG_TowerQueryFloorInfoReq>(delegate(Session s, CG_TowerQueryFloorInfoReq req)
			{
				XElement floor = TowerFloor(world, req.layer);
				if (floor == null)
					return new GC_TowerQueryFloorInfoRes { result = 1, errMsg = "Unknown floor " + req.layer };
				GC_TowerQueryFloorInfoRes res = new GC_TowerQueryFloorInfoRes();
				res.npcIds.AddRange(((string)floor.Attribute("npcs")).Split(' ').Select(int.Parse));
				res.completedRewards.AddRange(floor.Elements("Reward").Select(ToTowerConsumable));
				res.firstPassRewards.AddRange(floor.Elements("FirstPassReward").Select(ToTowerConsumable));
				return res;
			});
			server.On<CG_TowerQueryThisWeekRankReq>(delegate(Session s, CG_TowerQueryThisWeekRankReq req)
			{
				GC_TowerQueryThisWeekRankRes res = new GC_TowerQueryThisWeekRankRes { currentLayer = Int(s.Player, "towerLayer"), currentScore = Int(s.Player, "towerScore"),
					maxScore = Int(s.Player, "towerWeekMax"), rank = TowerRank(world, "this", s.Player) };
				// This week's records are the ranked players' own best score and floor.
				foreach (XElement entry in TowerRanking(world, "this"))
				{
					XElement p = FindPlayer(world, (int)entry.Attribute("player"));
					res.records.Add(RecordOf(p, Int(p, "towerWeekMax"), Int(p, "towerMaxPass")));
				}
				return res;
			});
			server.On<CG_TowerQueryLastWeekRankReq>(delegate(Session s, CG_TowerQueryLastWeekRankReq req)
			{
				GC_TowerQueryLastWeekRankRes res = new GC_TowerQueryLastWeekRankRes { rank = TowerRank(world, "last", s.Player) };
				// Last week's records keep the score and floor the week ended with.
				foreach (XElement entry in TowerRanking(world, "last"))
				{
					XElement p = FindPlayer(world, (int)entry.Attribute("player"));
					res.records.Add(RecordOf(p, (int)entry.Attribute("score"), (int)entry.Attribute("layer")));
					if (p == s.Player)
					{
						res.score = (int)entry.Attribute("score");
						res.layer = (int)entry.Attribute("layer");
					}
				}
				return res;
			});
			server.On<CG_TowerGetRewardReq>(delegate(Session s, CG_TowerGetRewardReq req)
			{
				if (TowerRank(world, "last", s.Player) == 0)
					return new GC_TowerGetRewardRes { result = 1, errMsg = "No rank last week" };
				bool got = (bool?)s.Player.Attribute("towerRewardGot") ?? false;
				s.Player.SetAttributeValue("towerRewardGot", true);
				GC_TowerGetRewardRes res = new GC_TowerGetRewardRes { alreadyGot = got };
				if (!got)
					res.rewards.AddRange(TowerRanking(world, "last").First(e => (int)e.Attribute("player") == (int)s.Player.Attribute("id")).Elements("Reward").Select(ToTowerConsumable));
				GiveRewards(s.Player, res.rewards);
				return res;
			});
		}

		static partial void FillTower(XElement p, Player player)
		{
			player.towerInfo = ToTowerInfo(p.Parent, p);
		}

		// Fights the floors above the player's one by one, up to count of them, until a guard holds;
		// false when there is no floor above. Each fought floor leaves a record, with its rewards (and
		// first-pass rewards) when won, which go to the player's items; the player's floor, best floor
		// (passed floors beyond it are listed) and score follow.
		private static bool TowerClimb(XElement world, XElement p, int count, CombatResultAndReward combat, List<int> firstPassed)
		{
			int layer = Int(p, "towerLayer");
			if (TowerFloor(world, layer + 1) == null)
				return false;
			for (int i = 1; i <= count && TowerFloor(world, layer + 1) != null; i++)
			{
				XElement floor = TowerFloor(world, layer + 1);
				BattleRecord record = new BattleRecord();
				combat.battleRecords.Add(record);
				if ((bool?)floor.Attribute("holds") ?? false)
					break;
				record.rewards.AddRange(floor.Elements("Reward").Select(ToTowerConsumable));
				layer++;
				if (layer > Int(p, "towerMaxPass"))
				{
					firstPassed.Add(layer);
					p.SetAttributeValue("towerMaxPass", layer);
					record.rewards.AddRange(floor.Elements("FirstPassReward").Select(ToTowerConsumable));
				}
				GiveRewards(p, record.rewards);
				p.SetAttributeValue("towerScore", Int(p, "towerScore") + (int)floor.Attribute("score"));
			}
			p.SetAttributeValue("towerLayer", layer);
			p.SetAttributeValue("towerWeekMax", Math.Max(Int(p, "towerWeekMax"), Int(p, "towerScore")));
			return true;
		}

		private static TowerInfo ToTowerInfo(XElement world, XElement p)
		{
			return new TowerInfo { currentLayer = Int(p, "towerLayer"), maxPassLayer = Int(p, "towerMaxPass"),
				miniInfo = new TowerMiniInfo { rank = TowerRank(world, "last", p), isGetWeekReward = (bool?)p.Attribute("towerRewardGot") ?? false } };
		}

		private static XElement TowerFloor(XElement world, int layer)
		{
			return world.Elements("TowerFloor").FirstOrDefault(f => (int)f.Attribute("layer") == layer);
		}

		private static IEnumerable<XElement> TowerRanking(XElement world, string week)
		{
			return world.Elements("TowerRanking").Where(r => (string)r.Attribute("week") == week).Elements("Entry");
		}

		// The player's place in the week's ranking, from 1; 0 when not ranked.
		private static int TowerRank(XElement world, string week, XElement p)
		{
			return TowerRanking(world, week).Select(e => (int)e.Attribute("player")).ToList().IndexOf((int)p.Attribute("id")) + 1;
		}

		private static Consumable ToTowerConsumable(XElement reward)
		{
			return new Consumable { id = (int)reward.Attribute("id"), amount = (int)reward.Attribute("count") };
		}
	}
}
