// Guild combat of the server stand-in: the guilds' combat state, their defend positions and who
// attacked whom, as the world holds them (<Guild> with <Defend> and <Attacker> children; a player's
// guild and role are its guild and role attributes).
using System;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterGuildCombat(Server server)
		{
			XElement world = server.World;
			server.On<CF_GuildSetInvinceTimeReq>(delegate(Session s, CF_GuildSetInvinceTimeReq req)
			{
				XElement own = OwnGuild(s.Player);
				if (own == null)
					return new FC_GuildSetInvinceTimeRes { result = 1, errMsg = "Not in a guild" };
				own.SetAttributeValue("invinceTime", string.Format("{0:D2}:{1:D2}", req.hour, req.minute));
				return new FC_GuildSetInvinceTimeRes { tomorrowInvinceTimeEnd = ToCombatData(own).tomorrowInvinceTimeEnd };
			});
			// Type 0: the other guilds, to attack; type 1: the guilds that attacked the own guild.
			server.On<CF_GuildQueryCombatListReq>(delegate(Session s, CF_GuildQueryCombatListReq req)
			{
				XElement own = OwnGuild(s.Player);
				if (own == null)
					return new FC_GuildQueryCombatListRes { result = 1, errMsg = "Not in a guild" };
				FC_GuildQueryCombatListRes res = new FC_GuildQueryCombatListRes();
				if (req.type == 0)
					res.guildRecords.AddRange(world.Elements("Guild").Where(g => g != own).Select(g => ToGuildRecord(g)));
				else
					foreach (XElement attacker in own.Elements("Attacker"))
					{
						GuildRecord record = ToGuildRecord(FindGuild(world, (int)attacker.Attribute("guild")));
						record.lastRevengeeTime = (long)attacker.Attribute("time");
						res.guildRecords.Add(record);
					}
				return res;
			});
			// The attack lasts the world's combat minutes; the target keeps who attacked it and when.
			server.On<CF_GuildRaiseAttackReq>(delegate(Session s, CF_GuildRaiseAttackReq req)
			{
				XElement own = OwnGuild(s.Player), target = FindGuild(world, req.guildId);
				if (own == null || target == null)
					return new FC_GuildRaiseAttackRes { result = 1, errMsg = own == null ? "Not in a guild" : "Unknown guild" };
				long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), end = now + (int)world.Element("GuildCombat").Attribute("combatMinutes") * 60000L;
				own.SetAttributeValue("combatCount", ((int?)own.Attribute("combatCount") ?? 0) + 1);
				own.SetAttributeValue("combatEnd", end);
				own.SetAttributeValue("attacking", req.guildId);
				target.SetAttributeValue("beatenEnd", end);
				target.Elements("Attacker").Where(a => (int)a.Attribute("guild") == (int)own.Attribute("id")).Remove();
				target.Add(new XElement("Attacker", new XAttribute("guild", (int)own.Attribute("id")), new XAttribute("time", now)));
				FC_GuildRaiseAttackRes res = new FC_GuildRaiseAttackRes { guildRecord = ToGuildRecord(target), guildCombatData = ToCombatData(own) };
				res.defendPositionInfos.AddRange(target.Elements("Defend").Select(ToPositionInfo));
				return res;
			});
			server.On<CF_GuildQueryAttackDefendPositionInfoReq>(delegate(Session s, CF_GuildQueryAttackDefendPositionInfoReq req)
			{
				XElement own = OwnGuild(s.Player);
				XElement target = own == null ? null : FindGuild(world, (int?)own.Attribute("attacking") ?? 0);
				if (target == null)
					return new FC_GuildQueryAttackDefendPositionInfoRes { result = 1, errMsg = "Your guild is attacking no guild" };
				FC_GuildQueryAttackDefendPositionInfoRes res = new FC_GuildQueryAttackDefendPositionInfoRes { guildRecord = ToGuildRecord(target) };
				res.defendPositionInfos.AddRange(target.Elements("Defend").Select(ToPositionInfo));
				return res;
			});
			// Fighting for a position takes it: the attacker becomes its conqueror.
			server.On<CF_GuildOccupyDefendPosReq>(delegate(Session s, CF_GuildOccupyDefendPosReq req)
			{
				XElement target = FindGuild(world, req.guildId);
				XElement pos = target == null ? null : target.Elements("Defend").FirstOrDefault(d => (int)d.Attribute("pos") == req.posId);
				if (pos == null)
					return new FC_GuildOccupyDefendPosRes { result = 1, errMsg = "Unknown defend position" };
				pos.SetAttributeValue("conqueror", (int)s.Player.Attribute("id"));
				return new FC_GuildOccupyDefendPosRes { defendPositionInfo = ToPositionInfo(pos) };
			});
			server.On<CF_GuildQueryDefendInfosReq>(delegate(Session s, CF_GuildQueryDefendInfosReq req)
			{
				XElement own = OwnGuild(s.Player);
				if (own == null)
					return new FC_GuildQueryDefendInfosRes { result = 1, errMsg = "Not in a guild" };
				FC_GuildQueryDefendInfosRes res = new FC_GuildQueryDefendInfosRes();
				res.defendPositionInfos.AddRange(own.Elements("Defend").Select(ToPositionInfo));
				return res;
			});
			// The guild's members, as the defender choice shows them: Datas holds role, icon, three
			// unused values, score and the position the member defends (0 for none).
			server.On<CF_GuildQueryPlayerListReq>(delegate(Session s, CF_GuildQueryPlayerListReq req)
			{
				XElement own = OwnGuild(s.Player);
				if (own == null)
					return new FC_GuildQueryPlayerListRes { result = 1, errMsg = "Not in a guild" };
				FC_GuildQueryPlayerListRes res = new FC_GuildQueryPlayerListRes();
				foreach (XElement p in Members(world, own))
				{
					XElement defended = own.Elements("Defend").FirstOrDefault(d => (int?)d.Attribute("defender") == (int)p.Attribute("id"));
					res.playerRecords.Add(RecordOf(p, (int?)p.Attribute("role") ?? 0, (int?)p.Attribute("icon") ?? 0, 0, 0, 0, (int?)p.Attribute("score") ?? 0, defended == null ? 0 : (int)defended.Attribute("pos")));
				}
				return res;
			});
			// A member defends one position at most: setting it on another position leaves the last one.
			server.On<CF_GuildSetDefenderReq>(delegate(Session s, CF_GuildSetDefenderReq req)
			{
				XElement own = OwnGuild(s.Player);
				XElement pos = own == null ? null : own.Elements("Defend").FirstOrDefault(d => (int)d.Attribute("pos") == req.posId);
				if (pos == null)
					return new FC_GuildSetDefenderRes { result = 1, errMsg = "Unknown defend position" };
				XElement last = own.Elements("Defend").FirstOrDefault(d => d != pos && (int?)d.Attribute("defender") == req.defenderId);
				if (last != null)
					last.SetAttributeValue("defender", null);
				pos.SetAttributeValue("defender", req.defenderId);
				return new FC_GuildSetDefenderRes { currentPosInfo = ToPositionInfo(pos), lastPosInfo = last == null ? null : ToPositionInfo(last) };
			});
		}

		static partial void FillGuildCombat(XElement p, Player player)
		{
			XElement guild = OwnGuild(p);
			if (guild != null)
				player.guildCombatData = ToCombatData(guild);
		}

		// The count of attacks is today's: it was last reset at midnight. Protection ends tomorrow at the
		// guild's time of day (0 while it has none).
		private static GuildCombatData ToCombatData(XElement guild)
		{
			string time = (string)guild.Attribute("invinceTime");
			return new GuildCombatData { stage = (int?)guild.Attribute("stage") ?? 0, combatCount = (int?)guild.Attribute("combatCount") ?? 0,
				tomorrowInvinceTimeEnd = time == null ? 0 : new DateTimeOffset(DateTime.Today.AddDays(1) + TimeSpan.Parse(time)).ToUnixTimeMilliseconds(),
				lastCombatCountResetTime = (long?)guild.Attribute("countReset") ?? new DateTimeOffset(DateTime.Today).ToUnixTimeMilliseconds(), combatEndTime = (long?)guild.Attribute("combatEnd") ?? 0 };
		}

		// The guild as the guild part records it, and until when it is under attack.
		private static GuildRecord ToGuildRecord(XElement g)
		{
			GuildRecord record = GuildRecordOf(g.Parent, g);
			record.beatenEndTime = (long?)g.Attribute("beatenEnd") ?? 0;
			return record;
		}

		// A defend position with its defender and conqueror; their Datas hold the score.
		private static GuildDefendPositionInfo ToPositionInfo(XElement d)
		{
			return new GuildDefendPositionInfo { posId = (int)d.Attribute("pos"), defenderRecord = PositionRecord(d, "defender"), conquerRecord = PositionRecord(d, "conqueror") };
		}

		private static PlayerRecord PositionRecord(XElement d, string role)
		{
			XElement p = d.Attribute(role) == null ? null : FindPlayer(d.Parent.Parent, (int)d.Attribute(role));
			return p == null ? null : RecordOf(p, (int?)p.Attribute("score") ?? 0);
		}
	}
}
