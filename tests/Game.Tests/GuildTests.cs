using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The guild screens through the program's start, against the guild part of the world (guild.xml).
	public class GuildTests
	{
		private static XElement Player(string name)
		{
			return GameHost.World.Elements("Player").Single(p => (string)p.Attribute("name") == name);
		}

		[Fact]
		public void ApplyListSearchesAppliesAndWithdraws()
		{
			string text = GameHost.Login("seeker", "secret", 0, "open UIPnlGuildApplyList\ntype UIPnlGuildApplyList.searchInput Hawks\nclick UIPnlGuildApplyList.searchBtn OnSearchGuildClick\n"
				+ "click UIPnlGuildApplyList.guildList[0].applyBtn OnApplyClick\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick\nclick UIDlgMessage.buttons[0]\n"
				+ "type UIPnlGuildApplyList.searchInput Nobody\nclick UIPnlGuildApplyList.searchBtn OnSearchGuildClick");
			Assert.Contains("guildList[0].guildName (SpriteText): \"Silver Hawks\"\n  guildList[0].level (SpriteText): \"Lv.1\"", text);
			Assert.Contains("guildList[0].applyBtn (UIButton): \"\" [hidden]\n  guildList[0].applyed (SpriteText): \"\"\n", text);
			Assert.Contains("messageLabel (SpriteText): \"Withdraw your pending application first?\"", text);
			Assert.Contains("send CF_GuildQuitReq", text);
			Assert.Contains("emptyTip (SpriteText): \"No guild found.\"", text);
			Assert.Null(Player("Rover").Attribute("apply"));
		}

		[Fact]
		public void CreatingAGuildShowsLevelAndCostAndRefusesATakenName()
		{
			string text = GameHost.Login("founder", "secret", 0, "open UIPnlGuildApplyList\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick\n"
				+ "type UIDlgCreateGuildTips.searchInput Jade Lotus\nclick UIDlgCreateGuildTips.createBtn OnCreateClick\n"
				+ "type UIDlgCreateGuildTips.searchInput Crimson Oath\nclick UIDlgCreateGuildTips.createBtn OnCreateClick");
			Assert.Contains("createCostCount (SpriteText): \"5000\"\n  level (SpriteText): \"Needs player level 20\"\n  need (SpriteText): \"RGBA(1.000, 1.000, 1.000, 1.000)Cost\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Guild name exists\"", text);
			Assert.Contains("[UIPnlGuildMenuBot]", text);
			Assert.Contains("infoBtn (UIButton): \"\" [disabled]", text);
			XElement guild = GameHost.World.Elements("Guild").Single(g => (string)g.Attribute("name") == "Crimson Oath");
			Assert.Equal((string)guild.Attribute("id"), (string)Player("Founder").Attribute("guild"));
			// Too little money: the cost shows red.
			text = GameHost.Login("pauper", "secret", 0, "open UIPnlGuildApplyList\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick");
			Assert.Contains("createCostCount (SpriteText): \"RGBA(1.000, 0.180, 0.180, 1.000)5000\"", text);
			Assert.DoesNotContain("createCostCount (SpriteText): \"5000\"", text);
		}

		[Fact]
		public void RankListPagesAndItsGuildInfoTakesAnApplication()
		{
			string text = GameHost.Login("applier", "secret", 0, "open UIPnlGuildRankList\nclick UIPnlGuildRankList.nextBtn OnNextClick\n"
				+ "type UIPnlGuildRankList.searchInput Azure\nclick UIPnlGuildRankList.searchBtn OnSearchGuildClick\n"
				+ "click UIPnlGuildRankList.guildList[0].guildInfoBtn OnGetInfoClick\nclick UIDlgGuildInfoTips.applyBtn OnApplyClick");
			Assert.Contains("guildList[0].rank_text (SpriteText): \"1\"", text);
			Assert.Contains("guildList[1].rank_text (SpriteText): \"4\"", text);
			Assert.Contains("lastBtn (UIButton): \"\"\n", text);
			Assert.Contains("name_text (SpriteText): \"Guild: Azure Dragons\"\n  count_text (SpriteText): \"Members: 4/20\"\n  level_text (SpriteText): \"Level: 2\"\n  boss_text (SpriteText): \"Leader: Ironhand\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Application sent.\"", text);
			Assert.Equal("2000", (string)Player("Petitioner").Attribute("apply"));
		}

		[Fact]
		public void TaskTabListsExecutesAndTakesAFreeRefresh()
		{
			string text = GameHost.Login("guildlord", "secret", 0, "open UIPnlGuildTaskListTab\nclick UIPnlGuildTaskListTab.guildTaskList[1].execute OnExecuteClick\n"
				+ "click UIPnlGuildTaskListTab.getRefresh OnGetRefreshClick\nclick UIDlgGuildGetRefreshTaskTips.refreshBtn OnRefreshClick");
			Assert.Contains("refresh (SpriteText): \"Free refreshes: 2/5\"", text);
			Assert.Contains("guildTaskList[1].taskname (SpriteText): \"Escort the caravan\"\n  guildTaskList[1].requirement (SpriteText): \"RGBA(0.812, 0.663, 0.447, 1.000)Needs Player level 20\"", text);
			Assert.Contains("guildTaskList[1].count (SpriteText): \"1/2\"", text);
			Assert.Contains("playerNameList[1].textPlayerName (SpriteText): \"Elder Ash\"", text);
			Assert.Contains("guildTaskList[1].count (SpriteText): \"0/2\"", text.Substring(text.LastIndexOf("> click UIDlgGuildGetRefreshTaskTips")));
			Assert.Equal("1", (string)Player("Ironhand").Attribute("taskRefreshGot"));
			Assert.Equal("200", (string)Player("Ironhand").Attribute("guildMoney"));
		}
	}
}
