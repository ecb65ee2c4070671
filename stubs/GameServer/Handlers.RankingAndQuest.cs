// Plain stand-in of the game's server: rankings, other players' line-ups and daily quests, read
// from the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterRankingAndQuest(Server server)
		{
			XElement world = server.World;
			server.On<CF_QueryRankInfoReq>(delegate(Session s, CF_QueryRankInfoReq req)
			{
				FC_QueryRankInfoRes res = new FC_QueryRankInfoRes { selfRecord = Ranked(s.Player) };
				res.selfSupermanRank = Rank(world, res.supermanRank, s.Player, p => Int(p, "score"));
				res.selfLevelRank = Rank(world, res.levelRank, s.Player, p => (int)p.Attribute("level"));
				res.selfPlayerValueRank = Rank(world, res.playerValueRank, s.Player, p => Int(p, "value"));
				return res;
			});
			server.On<CF_QueryPlayerAvatarReq>(delegate(Session s, CF_QueryPlayerAvatarReq req)
			{
				XElement player = FindPlayer(world, req.playerId);
				return player == null ? new FC_QueryPlayerAvatarRes { result = 1, errMsg = "Unknown player" } : new FC_QueryPlayerAvatarRes { player = ToPlayer(player) };
			});
			server.On<CG_PickQuestRewardReq>(delegate(Session s, CG_PickQuestRewardReq req)
			{
				XElement quest = s.Player.Elements("Quest").FirstOrDefault(q => (int)q.Attribute("id") == req.questId);
				if (quest == null)
					return new GC_PickQuestRewardRes { result = 1, errMsg = "Unknown quest" };
				quest.SetAttributeValue("phase", 4);
				GC_PickQuestRewardRes res = new GC_PickQuestRewardRes { questQuick = ToQuestQuick(s.Player) };
				res.quests.Add(ToQuest(quest));
				foreach (XElement reward in quest.Elements("Reward"))
					res.rewards.Add(new Reward { id = (int)reward.Attribute("id"), count = (int)reward.Attribute("count") });
				return res;
			});
		}

		static partial void FillRankingAndQuest(XElement p, Player player)
		{
			player.quests.AddRange(p.Elements("Quest").Select(ToQuest));
			QuestQuick quick = ToQuestQuick(p);
			player.canPickDailyQuestsCount = quick.canPickDailyQuestsCount;
			player.canPickGoalQuestsCount = quick.canPickGoalQuestsCount;
		}

		// How many daily and other quests the player can claim.
		private static QuestQuick ToQuestQuick(XElement p)
		{
			return new QuestQuick { canPickDailyQuestsCount = p.Elements("Quest").Count(q => (int)q.Attribute("module") == 1 && (int)q.Attribute("phase") == 3),
				canPickGoalQuestsCount = p.Elements("Quest").Count(q => (int)q.Attribute("module") != 1 && (int)q.Attribute("phase") == 3) };
		}

		private static Quest ToQuest(XElement q)
		{
			return new Quest { questId = (int)q.Attribute("id"), phase = (int)q.Attribute("phase"), module = (int)q.Attribute("module") };
		}

		// A ranking record: Datas holds the player's value and score.
		private static PlayerRecord Ranked(XElement p)
		{
			return RecordOf(p, Int(p, "value"), Int(p, "score"));
		}

		// Fills the ranking by the key, highest first, and gives the player's zero-based place (-1 past 200).
		private static int Rank(XElement world, List<PlayerRecord> ranking, XElement self, Func<XElement, int> key)
		{
			List<XElement> players = world.Elements("Player").OrderByDescending(key).ThenBy(p => (int)p.Attribute("id")).ToList();
			ranking.AddRange(players.Select(Ranked));
			int place = players.IndexOf(self);
			return place < 200 ? place : -1;
		}
	}
}
