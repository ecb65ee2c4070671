// The guild part of the server stand-in: guilds, their members and applicants, badge, tasks and
// money, as the world holds them. A <Guild> (id, name, level, money, icon, announcement, leader,
// refreshTaskCount) holds its <Building type level>, its <Task id guildMoney> with <Reward id count>
// children, and the <RefreshPlayer id> who gave it free task refreshes. A player's guild, role,
// application (apply), guild money and free refreshes taken (taskRefreshGot) are its attributes, its
// task progress its <GuildTask id count last> children. <GuildSetting leaderRole rankPageSize> holds
// the founder's role, the rank list's page size and, as children, what a new guild starts with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterGuild(Server server)
		{
			XElement world = server.World;
			server.On<CF_GuildQueryGuildListReq>(delegate(Session s, CF_GuildQueryGuildListReq req)
			{
				FC_GuildQueryGuildListRes res = new FC_GuildQueryGuildListRes();
				res.guildRecords.AddRange(RankedGuilds(world).Where(g => NameHolds(g, req.guildName)).Select(g => GuildRecordOf(world, g)));
				return res;
			});
			// An empty name pages the ranking from req.rank; a name finds the guilds holding it.
			server.On<CF_GuildQueryRankListReq>(delegate(Session s, CF_GuildQueryRankListReq req)
			{
				FC_GuildQueryRankListRes res = new FC_GuildQueryRankListRes();
				List<XElement> guilds = RankedGuilds(world).Where(g => NameHolds(g, req.guildName)).ToList();
				IEnumerable<XElement> page = string.IsNullOrEmpty(req.guildName) ? guilds.Skip(req.rank - 1).Take((int)world.Element("GuildSetting").Attribute("rankPageSize")) : guilds;
				res.guildRecords.AddRange(page.Select(g => GuildRecordOf(world, g)));
				res.totalCount = guilds.Count;
				return res;
			});
			server.On<CF_GuildApplyReq>(delegate(Session s, CF_GuildApplyReq req)
			{
				if (FindGuild(world, req.guildId) == null)
					return new FC_GuildApplyRes { result = 1, errMsg = "Unknown guild" };
				s.Player.SetAttributeValue("apply", req.guildId);
				return new FC_GuildApplyRes();
			});
			// Withdraws the application, or leaves the guild.
			server.On<CF_GuildQuitReq>(delegate(Session s, CF_GuildQuitReq req)
			{
				s.Player.SetAttributeValue("apply", null);
				s.Player.SetAttributeValue("guild", null);
				s.Player.SetAttributeValue("role", null);
				return new FC_GuildQuitRes();
			});
			server.On<CF_GuildCreateReq>(delegate(Session s, CF_GuildCreateReq req)
			{
				if (world.Elements("Guild").Any(g => (string)g.Attribute("name") == req.guildName))
					return new FC_GuildCreateRes { result = 1, errMsg = "Guild name exists" };
				XElement setting = world.Element("GuildSetting");
				int id = world.Elements("Guild").Select(g => (int)g.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
				world.Add(new XElement("Guild", new XAttribute("id", id), new XAttribute("name", req.guildName), new XAttribute("level", 1), new XAttribute("money", 0),
					new XAttribute("leader", (int)s.Player.Attribute("id")), setting.Element("NewGuild").Attributes(), setting.Element("NewGuild").Elements()));
				s.Player.SetAttributeValue("apply", null);
				s.Player.SetAttributeValue("guild", id);
				s.Player.SetAttributeValue("role", (int)setting.Attribute("leaderRole"));
				Player player = new Player();
				FillGuild(s.Player, player);
				return new FC_GuildCreateRes { guildInfo = player.guildInfo, guildMiniInfo = player.guildMiniInfo };
			});
			server.On<CF_GuildSetIconReq>(delegate(Session s, CF_GuildSetIconReq req)
			{
				XElement guild = OwnGuild(s.Player);
				if (guild == null)
					return new FC_GuildSetIconRes { result = 1, errMsg = "Not in a guild" };
				guild.SetAttributeValue("icon", ClientServerCommon.GuildConfig.MergeTextureId(req.textureIds[0], req.textureIds[1], req.textureIds[2]));
				return new FC_GuildSetIconRes();
			});
			server.On<CF_GuildQueryTaskListReq>(delegate(Session s, CF_GuildQueryTaskListReq req)
			{
				XElement guild = OwnGuild(s.Player);
				if (guild == null)
					return new FC_GuildQueryTaskListRes { result = 1, errMsg = "Not in a guild" };
				FC_GuildQueryTaskListRes res = new FC_GuildQueryTaskListRes { refreshTaskCount = (int?)guild.Attribute("refreshTaskCount") ?? 0, taskRefreshGotCount = (int?)s.Player.Attribute("taskRefreshGot") ?? 0 };
				res.tasks.AddRange(guild.Elements("Task").Select(t => GuildTaskOf(s.Player, t)));
				res.refreshPlayers.AddRange(RefreshPlayers(world, guild));
				return res;
			});
			// A refresh, bought or free, lets every task be done again from no completions.
			server.On<CF_GuildRefreshTaskReq>(delegate(Session s, CF_GuildRefreshTaskReq req)
			{
				s.Player.Elements("GuildTask").Remove();
				return new FC_GuildRefreshTaskRes();
			});
			server.On<CF_GuildGetTaskRefreshReq>(delegate(Session s, CF_GuildGetTaskRefreshReq req)
			{
				s.Player.Elements("GuildTask").Remove();
				s.Player.SetAttributeValue("taskRefreshGot", ((int?)s.Player.Attribute("taskRefreshGot") ?? 0) + 1);
				return new FC_GuildGetTaskRefreshRes { taskRefreshGotCount = (int)s.Player.Attribute("taskRefreshGot") };
			});
			// Doing a task counts it, gives its guild money to the player and the guild, and one of its rewards at random.
			server.On<CF_GuildDoTaskReq>(delegate(Session s, CF_GuildDoTaskReq req)
			{
				XElement guild = OwnGuild(s.Player);
				XElement task = guild == null ? null : guild.Elements("Task").FirstOrDefault(t => (int)t.Attribute("id") == req.taskId);
				if (task == null)
					return new FC_GuildDoTaskRes { result = 1, errMsg = "Unknown task" };
				XElement done = s.Player.Elements("GuildTask").FirstOrDefault(t => (int)t.Attribute("id") == req.taskId);
				if (done == null)
					s.Player.Add(done = new XElement("GuildTask", new XAttribute("id", req.taskId), new XAttribute("count", 0)));
				done.SetAttributeValue("count", (int)done.Attribute("count") + 1);
				done.SetAttributeValue("last", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
				int money = (int?)task.Attribute("guildMoney") ?? 0;
				s.Player.SetAttributeValue("guildMoney", ((int?)s.Player.Attribute("guildMoney") ?? 0) + money);
				guild.SetAttributeValue("money", ((long?)guild.Attribute("money") ?? 0) + money);
				List<XElement> rewards = task.Elements("Reward").ToList();
				FC_GuildDoTaskRes res = new FC_GuildDoTaskRes { task = GuildTaskOf(s.Player, task), rewardIndex = random.Next(rewards.Count), guildMoney = (int)s.Player.Attribute("guildMoney") };
				res.reward = new Reward { id = (int)rewards[res.rewardIndex].Attribute("id"), count = (int)rewards[res.rewardIndex].Attribute("count") };
				return res;
			});
			server.On<CF_GuildQueryTotalMoneyReq>(delegate(Session s, CF_GuildQueryTotalMoneyReq req)
			{
				XElement guild = OwnGuild(s.Player);
				if (guild == null)
					return new FC_GuildQueryTotalMoneyRes { result = 1, errMsg = "Not in a guild" };
				return new FC_GuildQueryTotalMoneyRes { totalGuildMoney = (long?)guild.Attribute("money") ?? 0 };
			});
			// Each member in a listed role gets that role's amount out of the guild's money.
			server.On<CF_GuildDistributeGuildMoneyReq>(delegate(Session s, CF_GuildDistributeGuildMoneyReq req)
			{
				XElement guild = OwnGuild(s.Player);
				if (guild == null)
					return new FC_GuildDistributeGuildMoneyRes { result = 1, errMsg = "Not in a guild" };
				for (int i = 0; i < req.roleIds.Count; i++)
					foreach (XElement member in Members(world, guild).Where(p => (int?)p.Attribute("role") == req.roleIds[i]))
					{
						member.SetAttributeValue("guildMoney", ((int?)member.Attribute("guildMoney") ?? 0) + req.moneys[i]);
						guild.SetAttributeValue("money", (long)guild.Attribute("money") - req.moneys[i]);
					}
				return new FC_GuildDistributeGuildMoneyRes();
			});
		}

		// The player's guild (or the guild applied to) and standing in it.
		static partial void FillGuild(XElement p, Player player)
		{
			XElement guild = OwnGuild(p);
			int applied = (int?)p.Attribute("apply") ?? 0;
			if (guild == null && applied == 0)
				return;
			player.guildMiniInfo = new GuildMiniInfo { guildId = guild == null ? applied : (int)guild.Attribute("id"), roleId = (int?)p.Attribute("role") ?? 0,
				guildMoney = (int?)p.Attribute("guildMoney") ?? 0, taskRefreshGotCount = (int?)p.Attribute("taskRefreshGot") ?? 0 };
			if (guild == null)
				return;
			XElement world = p.Parent;
			XElement leader = Leader(world, guild);
			GuildInfo info = new GuildInfo { guildLevel = (int)guild.Attribute("level"), guildIcon = (int?)guild.Attribute("icon") ?? 0, totalGuildMoney = (long?)guild.Attribute("money") ?? 0,
				applicantCount = world.Elements("Player").Count(a => (int?)a.Attribute("apply") == (int)guild.Attribute("id")),
				guildLeader = leader == null ? null : ToRecord(leader), refreshTaskCount = (int?)guild.Attribute("refreshTaskCount") ?? 0 };
			info.refreshPlayers.AddRange(RefreshPlayers(world, guild));
			info.buildingInfos.AddRange(guild.Elements("Building").Select(b => new GuildBuildingInfo { buildingType = (int)b.Attribute("type"), buildingLevel = (int)b.Attribute("level") }));
			player.guildInfo = info;
		}

		private static XElement FindGuild(XElement world, int id)
		{
			return world.Elements("Guild").FirstOrDefault(g => (int)g.Attribute("id") == id);
		}

		private static XElement OwnGuild(XElement p)
		{
			return p == null || p.Attribute("guild") == null ? null : FindGuild(p.Parent, (int)p.Attribute("guild"));
		}

		private static IEnumerable<XElement> Members(XElement world, XElement guild)
		{
			return world.Elements("Player").Where(p => (int?)p.Attribute("guild") == (int)guild.Attribute("id"));
		}

		// The guild's leader attribute, or else its member in the founder's role.
		private static XElement Leader(XElement world, XElement guild)
		{
			int leaderRole = (int)world.Element("GuildSetting").Attribute("leaderRole");
			return Members(world, guild).FirstOrDefault(p => (int?)guild.Attribute("leader") == (int)p.Attribute("id"))
				?? Members(world, guild).FirstOrDefault(p => (int?)p.Attribute("role") == leaderRole);
		}

		// The ranking: higher level first, then more money.
		private static IEnumerable<XElement> RankedGuilds(XElement world)
		{
			return world.Elements("Guild").OrderByDescending(g => (int)g.Attribute("level")).ThenByDescending(g => (long?)g.Attribute("money") ?? 0).ThenBy(g => (int)g.Attribute("id"));
		}

		private static bool NameHolds(XElement guild, string text)
		{
			return string.IsNullOrEmpty(text) || ((string)guild.Attribute("name")).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private static GuildRecord GuildRecordOf(XElement world, XElement guild)
		{
			XElement leader = Leader(world, guild);
			return new GuildRecord { guildId = (int)guild.Attribute("id"), guildName = (string)guild.Attribute("name"), guildLevel = (int)guild.Attribute("level"),
				guildIcon = (int?)guild.Attribute("icon") ?? 0, guildRank = RankedGuilds(world).ToList().IndexOf(guild) + 1, currentGuildMemberCount = Members(world, guild).Count(),
				currentGuildMoney = (long?)guild.Attribute("money") ?? 0, outsideAnnouncement = (string)guild.Attribute("announcement") ?? "", guildLeader = leader == null ? null : ToRecord(leader) };
		}

		private static GuildTask GuildTaskOf(XElement p, XElement task)
		{
			XElement done = p.Elements("GuildTask").FirstOrDefault(t => (int)t.Attribute("id") == (int)task.Attribute("id"));
			GuildTask result = new GuildTask { taskId = (int)task.Attribute("id"), completTaskCount = done == null ? 0 : (int)done.Attribute("count"), lastCompletTime = done == null ? 0 : (long)done.Attribute("last") };
			result.rewardIds.AddRange(task.Elements("Reward").Select(r => (int)r.Attribute("id")));
			return result;
		}

		// Who gave the guild free task refreshes; the first of a record's datas is the giver's role.
		private static IEnumerable<PlayerRecord> RefreshPlayers(XElement world, XElement guild)
		{
			foreach (XElement giver in guild.Elements("RefreshPlayer"))
			{
				XElement p = FindPlayer(world, (int)giver.Attribute("id"));
				yield return RecordOf(p, (int?)p.Attribute("role") ?? 0);
			}
		}
	}
}
