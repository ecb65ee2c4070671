// The PVE transcript (grid dungeon) of the server stand-in: a player's game is the <Pve> element under its <Player>; each
// request writes what it changes there, and the world says which step (sub state) comes next with
// the element's next<Request> attributes, or a grid's subState for a move (0, the board, otherwise).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterPve(Server server)
		{
			XElement world = server.World;
			server.On<CG_PVEGamingMoveReq>(delegate(Session s, CG_PVEGamingMoveReq req)
			{
				return PveReply(s, "Sweep", delegate(XElement pve)
				{
					if (req.gridIndex < -1)
						pve.SetAttributeValue("hideBattle", req.gridIndex == -2);
					if (req.gridIndex < 0)
						return req.gridIndex == -1;
					// The grid index is the way (Up, Down, Left, Right) from the current grid on a board of five grids a row.
					int pos = (int)pve.Attribute("curPos") + new int[] { -5, 5, -1, 1 }[req.gridIndex];
					XElement grid = pve.Elements("Grid").ElementAt(pos);
					pve.SetAttributeValue("curPos", pos);
					pve.SetAttributeValue("curStep", Int(pve, "curStep") + 1);
					pve.SetAttributeValue("subState", Int(grid, "subState"));
					pve.SetAttributeValue("isWinner", (bool?)grid.Attribute("isWinner") ?? false);
					return false;
				}, (r, g) => new GC_PVEGamingMoveRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingBattleResultReq>(delegate(Session s, CG_PVEGamingBattleResultReq req)
			{
				return PveReply(s, req.win ? "Win" : "Lose", pve => true, (r, g) => new GC_PVEGamingBattleResultRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingBattleAddAttributeReq>(delegate(Session s, CG_PVEGamingBattleAddAttributeReq req)
			{
				string error = null;
				GC_PVEGamingBattleAddAttributeRes res = (GC_PVEGamingBattleAddAttributeRes)PveReply(s, "Addition", delegate(XElement pve)
				{
					XElement attribute = pve.Elements("AddAttribute").ElementAtOrDefault(req.index);
					if (attribute == null || Int(attribute, "cost") > Int(pve, "totalLeftPvePoint"))
					{
						error = attribute == null ? "Unknown attribute" : "Not enough PVE points";
						return false;
					}
					pve.SetAttributeValue("totalLeftPvePoint", Int(pve, "totalLeftPvePoint") - Int(attribute, "cost"));
					pve.Add(new XElement("Modifier", new XAttribute("set", "front"), new XAttribute("type", Int(attribute, "type")), new XAttribute("value", Int(attribute, "addPercent") / 100f)));
					return true;
				}, (r, g) => new GC_PVEGamingBattleAddAttributeRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
				return error == null ? res : new GC_PVEGamingBattleAddAttributeRes { result = 1, errMsg = error };
			});
			server.On<CG_PVEGamingPrepareAddAttributeReq>(delegate(Session s, CG_PVEGamingPrepareAddAttributeReq req)
			{
				return PveReply(s, "LastAddition", delegate(XElement pve)
				{
					XElement attribute = pve.Elements("AddAttribute").ElementAt(req.index);
					pve.Add(new XElement("Modifier", new XAttribute("set", "front"), new XAttribute("type", Int(attribute, "type")), new XAttribute("value", Int(pve, "preparePercent") / 100f)));
					return true;
				}, (r, g) => new GC_PVEGamingPrepareAddAttributeRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingGuessChooseReq>(delegate(Session s, CG_PVEGamingGuessChooseReq req)
			{
				// The server's hand is the world's: guessResult says how the player's pick fares (1 win, 0 draw, -1 loss).
				return PveReply(s, "Guess", delegate(XElement pve)
				{
					pve.SetAttributeValue("guessDouble", Int(pve, "guessResult") == 1);
					return true;
				}, (r, g) => new GC_PVEGamingGuessChooseRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingFinishReq>(delegate(Session s, CG_PVEGamingFinishReq req)
			{
				return PveReply(s, "Claim", pve => true, (r, g) => new GC_PVEGamingFinishRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingRewardRandomReq>(delegate(Session s, CG_PVEGamingRewardRandomReq req)
			{
				return PveReply(s, req.close ? "RewardClose" : "RandomReward", pve => true, (r, g) => new GC_PVEGamingRewardRandomRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingSaveRecordReq>(delegate(Session s, CG_PVEGamingSaveRecordReq req)
			{
				return PveReply(s, "Save", delegate(XElement pve)
				{
					if (req.index == 1)
						foreach (string name in new string[] { "PvePoint", "AddAttributeCount" })
							pve.SetAttributeValue("history" + name, Int(pve, char.ToLower(name[0]) + name.Substring(1)));
					return true;
				}, (r, g) => new GC_PVEGamingSaveRecordRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingOneKeySweepChooseLevelReq>(delegate(Session s, CG_PVEGamingOneKeySweepChooseLevelReq req)
			{
				return PveReply(s, req.level == 0 ? "Begin" : "SweepLevel", delegate(XElement pve)
				{
					pve.SetAttributeValue("sweepFinishLevel", req.level);
					return true;
				}, (r, g) => new GC_PVEGamingOneKeySweepChooseLevelRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CG_PVEGamingQuickFinishReq>(delegate(Session s, CG_PVEGamingQuickFinishReq req)
			{
				return PveReply(s, "SweepReward", pve => true, (r, g) => new GC_PVEGamingQuickFinishRes { result = r, errMsg = g == null ? "No PVE game" : null, gamingData = g });
			});
			server.On<CF_PVEQueryRankReq>(delegate(Session s, CF_PVEQueryRankReq req)
			{
				FC_PVEQueryRankRes res = new FC_PVEQueryRankRes { rank = new PVE_Rank() };
				foreach (string id in ((string)world.Element("PveRank").Attribute("players")).Split(' '))
					res.rank.rank6s.Add(RecordOf(FindPlayer(world, int.Parse(id))));
				return res;
			});
		}

		static partial void FillPve(XElement p, Player player)
		{
			XElement pve = p.Element("Pve");
			if (pve != null)
			{
				player.pvePlayerData = new PVE_PlayerData { prevDayTopPvePoint = Int(pve, "prevDayTopPvePoint") };
				player.pveGamingData = PveGamingData(pve);
			}
		}

		// The session player's game after the change; change answers whether the step to come is the
		// one the world names after the request (next<request>), rather than the one change set.
		private static object PveReply(Session s, string request, Func<XElement, bool> change, Func<int, PVE_GamingData, object> reply)
		{
			XElement pve = s.Player == null ? null : s.Player.Element("Pve");
			if (pve == null)
				return reply(1, null);
			if (change(pve))
				pve.SetAttributeValue("subState", Int(pve, "next" + request));
			return reply(0, PveGamingData(pve));
		}

		private static PVE_GamingData PveGamingData(XElement pve)
		{
			PVE_GamingData g = new PVE_GamingData
			{
				pveSubState = Int(pve, "subState"), curPos = Int(pve, "curPos"), curStep = Int(pve, "curStep"), maxStep = Int(pve, "maxStep"),
				levelRecordNow = PveLevelRecord(pve, "", "level"), levelRecordHistroy = PveLevelRecord(pve, "history", null),
				totalPvePoint = Int(pve, "totalPvePoint"), totalLeftPvePoint = Int(pve, "totalLeftPvePoint"), totalBattleCount = Int(pve, "totalBattleCount"),
				leftBattleCountForAttribute = Int(pve, "leftBattleCountForAttribute"), attributeExtra = Int(pve, "attributeExtra"), preparePercent = Int(pve, "preparePercent"),
				propertyModifierSetFront = PveModifierSet(pve, "front"), propertyModifierSetBack = PveModifierSet(pve, "back"),
				maxPveQuickLevel = Int(pve, "maxPveQuickLevel"), sweepFinishLevel = Int(pve, "sweepFinishLevel"), swepPvePoint = Int(pve, "swepPvePoint"),
				detailFront = PveModifierSet(pve, "detailFront"), detailBack = PveModifierSet(pve, "detailBack"),
				sweepReward = PveLevelRecord(pve, "sweep", "sweep"), throughLevelReward = PveLevelRecord(pve, "through", "through"),
				showTipType = Int(pve, "showTipType"), guessResult = Int(pve, "guessResult"), guessDouble = (bool?)pve.Attribute("guessDouble") ?? false,
				hideBattle = (bool?)pve.Attribute("hideBattle") ?? false, isWinner = (bool?)pve.Attribute("isWinner") ?? false
			};
			foreach (XElement grid in pve.Elements("Grid"))
				g.grids.Add(new PVE_Grid { grid_type = Int(grid, "type"), resourceId = Int(grid, "resourceId") });
			g.pvePoints.AddRange(Ids((string)pve.Attribute("pvePoints")).Select(int.Parse));
			foreach (XElement a in pve.Elements("AddAttribute"))
				g.addAttributes.Add(new PVE_AddAttributeDesc { pveBuffId = Int(a, "buffId"), addPercent = Int(a, "addPercent"), costPvePoint = Int(a, "cost") });
			return g;
		}

		// The level record under the prefix (level, pvePoint, addAttributeCount), with the <Reward> items of the set.
		private static PVE_LevelRecord PveLevelRecord(XElement pve, string prefix, string rewardSet)
		{
			Func<string, string> name = n => prefix == "" ? n : prefix + char.ToUpper(n[0]) + n.Substring(1);
			PVE_LevelRecord record = new PVE_LevelRecord { level = Int(pve, name("level")), pvePoint = Int(pve, name("pvePoint")), addAttributeCount = Int(pve, name("addAttributeCount")) };
			foreach (XElement reward in pve.Elements("Reward").Where(r => (string)r.Attribute("set") == rewardSet))
			{
				record.rewardKeys.Add((string)reward.Attribute("key"));
				record.rewardCounts.Add(Int(reward, "count"));
			}
			return record;
		}

		private static PVE_PropertyModifierSet PveModifierSet(XElement pve, string set)
		{
			PVE_PropertyModifierSet modifiers = new PVE_PropertyModifierSet();
			foreach (XElement m in pve.Elements("Modifier").Where(x => (string)x.Attribute("set") == set))
				modifiers.modifiers.Add(new PVE_PropertyModifier { attributeType = Int(m, "type"), attributeValue = (float)m.Attribute("value") });
			return modifiers;
		}
	}
}
