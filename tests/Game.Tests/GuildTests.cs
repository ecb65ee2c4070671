/*
 * Drives the guild screens end to end: log a seeded account in, run a script of clicks, typing and
 * events, then check the dumped screens and the world XML. Player finds a player by display name
 * to read stored results. Tests that depend on values other runs change read them from the world
 * first and build their expectations on them. The count of guilds and a guild's money are such
 * values.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The guild screens through the program's start, against the guild part of the world (guild.xml).
	public class GuildTests
	{
		/// <summary>
		/// Matches the shown name, not the login account. Single throws if no player, or more than
		/// one, has it.
		/// </summary>
		private static XElement Player(string name)
		{
			return GameHost.World.Elements("Player").Single(p => (string)p.Attribute("name") == name);
		}

		[Fact]
		public void ApplyListSearchesAppliesAndWithdraws()
		{
			// Searches and applies to the first hit. It then tries to create a guild, which first
			// asks to withdraw the pending application; accepting sends the quit request. A search
			// with no match ends the script.
			string text = GameHost.Login("seeker", "secret", 0, "open UIPnlGuildApplyList\ntype UIPnlGuildApplyList.searchInput Hawks\nclick UIPnlGuildApplyList.searchBtn OnSearchGuildClick\n"
				+ "click UIPnlGuildApplyList.guildList[0].applyBtn OnApplyClick\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick\nclick UIDlgMessage.buttons[0]\n"
				+ "type UIPnlGuildApplyList.searchInput Nobody\nclick UIPnlGuildApplyList.searchBtn OnSearchGuildClick");
			Assert.Contains("guildList[0].guildName (SpriteText): \"Silver Hawks\"\n  guildList[0].level (SpriteText): \"Lv.1\"", text);
			// After applying, the row's apply button is hidden.
			Assert.Contains("guildList[0].applyBtn (UIButton): \"\" [hidden]\n  guildList[0].applyed (SpriteText): \"\"\n", text);
			Assert.Contains("messageLabel (SpriteText): \"Withdraw your pending application first?\"", text);
			Assert.Contains("send CF_GuildQuitReq", text);
			Assert.Contains("emptyTip (SpriteText): \"No guild found.\"", text);
			// The withdrawal removed the stored application.
			Assert.Null(Player("Rover").Attribute("apply"));
		}

		[Fact]
		public void CreatingAGuildShowsLevelAndCostAndRefusesATakenName()
		{
			// Tries a name already taken, then a free one.
			string text = GameHost.Login("founder", "secret", 0, "open UIPnlGuildApplyList\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick\n"
				+ "type UIDlgCreateGuildTips.searchInput Jade Lotus\nclick UIDlgCreateGuildTips.createBtn OnCreateClick\n"
				+ "type UIDlgCreateGuildTips.searchInput Crimson Oath\nclick UIDlgCreateGuildTips.createBtn OnCreateClick");
			// Label colours appear in the dump as an RGBA prefix; with enough money the cost has
			// none.
			Assert.Contains("createCostCount (SpriteText): \"5000\"\n  level (SpriteText): \"Needs player level 20\"\n  need (SpriteText): \"RGBA(1.000, 1.000, 1.000, 1.000)Cost\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Guild name exists\"", text);
			// Creation leads to the guild menu, whose info button is disabled.
			Assert.Contains("[UIPnlGuildMenuBot]", text);
			Assert.Contains("infoBtn (UIButton): \"\" [disabled]", text);
			XElement guild = GameHost.World.Elements("Guild").Single(g => (string)g.Attribute("name") == "Crimson Oath");
			// The founder's guild attribute holds the new guild's id.
			Assert.Equal((string)guild.Attribute("id"), (string)Player("Founder").Attribute("guild"));
			// Too little money: the cost shows red.
			text = GameHost.Login("pauper", "secret", 0, "open UIPnlGuildApplyList\nclick UIPnlGuildApplyList.createbtn OnCreateGuildClick");
			Assert.Contains("createCostCount (SpriteText): \"RGBA(1.000, 0.180, 0.180, 1.000)5000\"", text);
			// Rules out a plain cost anywhere in the run, not only in the dump checked above.
			Assert.DoesNotContain("createCostCount (SpriteText): \"5000\"", text);
		}

		[Fact]
		public void RankListPagesAndItsGuildInfoTakesAnApplication()
		{
			// Pages forward, searches, opens the found guild's info and applies from there.
			string text = GameHost.Login("wanderer", "secret", 0, "open UIPnlGuildRankList\nclick UIPnlGuildRankList.nextBtn OnNextClick\n"
				+ "type UIPnlGuildRankList.searchInput Azure\nclick UIPnlGuildRankList.searchBtn OnSearchGuildClick\n"
				+ "click UIPnlGuildRankList.guildList[0].guildInfoBtn OnGetInfoClick\nclick UIDlgGuildInfoTips.applyBtn OnApplyClick");
			Assert.Contains("guildList[0].rank_text (SpriteText): \"1\"", text);
			// Pages hold two guilds, so the second page's second row is rank 4.
			Assert.Contains("guildList[1].rank_text (SpriteText): \"4\"", text);
			// No disabled marker: the back button works from the second page.
			Assert.Contains("lastBtn (UIButton): \"\"\n", text);
			Assert.Contains("name_text (SpriteText): \"Guild: Azure Dragons\"\n  count_text (SpriteText): \"Members: 4/20\"\n  level_text (SpriteText): \"Level: 2\"\n  boss_text (SpriteText): \"Leader: Ironhand\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Application sent.\"", text);
			Assert.Equal("2000", (string)Player("Nomad").Attribute("apply"));
		}

		// Pages of 2 end on a page of one guild only with an odd count of guilds (creating one adds
		// one); a member is offered no application.
		[Fact]
		public void RankListPagesOnToTheLastGuildAndOffersAMemberNoApplication()
		{
			// The world is shared and the creation test adds a guild, so the parity is checked
			// rather than a guild always being added. An even count gets an extra guild with its
			// leader. For example, 6 guilds become 7, and count/2 = 3 clicks from page one reach
			// page four, which holds only rank 7.
			if (GameHost.World.Elements("Guild").Count() % 2 == 0)
				GameHost.World.Add(new XElement("Guild", new XAttribute("id", 2099), new XAttribute("name", "Lone Ember"), new XAttribute("level", 0), new XAttribute("leader", 2099)),
					new XElement("Player", new XAttribute("id", 2099), new XAttribute("name", "Ember"), new XAttribute("level", 1), new XAttribute("guild", 2099), new XAttribute("role", 1)));
			int count = GameHost.World.Elements("Guild").Count();
			string text = GameHost.Login("guildlord", "secret", 0, "open UIPnlGuildRankList\n" + string.Concat(Enumerable.Repeat("click UIPnlGuildRankList.nextBtn OnNextClick\n", count / 2))
				+ "click UIPnlGuildRankList.guildList[0].guildInfoBtn OnGetInfoClick");
			// Keeps only the text from the last page turn on, so the asserts see the last page and
			// its info dialog.
			text = text.Substring(text.LastIndexOf("> click UIPnlGuildRankList.nextBtn"));
			Assert.Contains("guildList[0].rank_text (SpriteText): \"" + count + "\"", text);
			Assert.Contains("nextBtn (UIButton): \"\" [disabled]", text);
			// The player is already a member, so the info dialog hides its apply button.
			Assert.Contains("finishBtn (UIButton): \"\"\n  applyBtn (UIButton): \"\" [hidden]", text);
		}

		[Fact]
		public void TaskTabListsExecutesAndTakesAFreeRefresh()
		{
			// Executes the second task, then takes a free refresh through its dialog.
			string text = GameHost.Login("guildlord", "secret", 0, "open UIPnlGuildTaskListTab\nclick UIPnlGuildTaskListTab.guildTaskList[1].execute OnExecuteClick\n"
				+ "click UIPnlGuildTaskListTab.getRefresh OnGetRefreshClick\nclick UIDlgGuildGetRefreshTaskTips.refreshBtn OnRefreshClick");
			Assert.Contains("refresh (SpriteText): \"Free refreshes: 2/5\"", text);
			Assert.Contains("guildTaskList[1].taskname (SpriteText): \"Escort the caravan\"\n  guildTaskList[1].requirement (SpriteText): \"RGBA(0.812, 0.663, 0.447, 1.000)Needs Player level 20\"", text);
			Assert.Contains("guildTaskList[1].count (SpriteText): \"1/2\"", text);
			Assert.Contains("playerNameList[1].textPlayerName (SpriteText): \"Elder Ash\"", text);
			// After the refresh the task's completions start over at 0/2.
			Assert.Contains("guildTaskList[1].count (SpriteText): \"0/2\"", text.Substring(text.LastIndexOf("> click UIDlgGuildGetRefreshTaskTips")));
			// The refresh clears the cooldown with the completions.
			Assert.Contains("guildTaskList[1].completTime (SpriteText): \"00:59:5", text);
			Assert.Contains("guildTaskList[1].completTime (SpriteText): \"\"", text.Substring(text.LastIndexOf("> click UIDlgGuildGetRefreshTaskTips")));
			// One free refresh is recorded as taken.
			Assert.Equal("1", (string)Player("Ironhand").Attribute("taskRefreshGot"));
			Assert.Equal("200", (string)Player("Ironhand").Attribute("guildMoney"));
		}

		// The menu's index opens the hall; its buildings open the main tab, the combat tab, the task
		// list and the medal shop; the leader's tips take turns.
		[Fact]
		public void HallBuildingsOpenTheGuildsScreens()
		{
			// Opens the hall from the menu and clicks each building's button. It opens the
			// leader's tips twice to see them take turns, then sends the close event the animation
			// would raise.
			string text = GameHost.Login("guildlord", "secret", 0, "open UIPnlGuildMenuBot\nclick UIPnlGuildMenuBot.indexBtn OnIndexMenuClick\n"
				+ "click UIPnlGuildScene.mainNameBtn.buildingButtons[0]\nclick UIPnlGuildScene.battleNameBtn.buildingButtons[0]\nclick UIPnlGuildScene.taskNameBtn.buildingButtons[0]\n"
				+ "click UIPnlGuildScene.shopNameBtn.shopButtons[0]\nopen UIDlgGuildRoleMonolog UIPnlGuildScene.mainBuildingTran\nopen UIDlgGuildRoleMonolog UIPnlGuildScene.mainBuildingTran"
				+ "\nevent UIDlgGuildRoleMonolog.bgAnim OnUserEvent Close");
			Assert.Contains("[UIPnlGuildScene]\n  mainNameBtn", text);
			Assert.Contains("[UIPnlGuildMainBase]", text);
			Assert.Contains("[UIPnlGuildCombatTab]", text);
			Assert.Contains("send CF_GuildQueryTaskListReq", text);
			Assert.Contains("scrollList[0]: \"Tempering Stone\"", text);
			// Limits that are met show no colour prefix.
			Assert.Contains("scrollList[1]: \"Refining Stone\"\n  scrollList[1].textGuildLimit (SpriteText): \"Guild Lv.2\"\n  scrollList[1].textPlayerLevelLimit (SpriteText): \"Player Lv.20\"", text);
			// Limits not reached show red; the plain shop's goods stay out.
			Assert.Contains("scrollList[2].textGuildLimit (SpriteText): \"RGBA(1.000, 0.000, 0.000, 1.000)Guild Lv.3\"", text);
			Assert.DoesNotContain("Newcomer Gift Pack", text);
			Assert.Contains("textMonolog (SpriteText): \"Train hard, and the hall will stand for a thousand years.\"", text);
			Assert.Contains("textMonolog (SpriteText): \"Finish the guild tasks each day to fill our treasury.\"", text);
			// The close animation's event hides the tips.
			Assert.DoesNotContain("[UIDlgGuildRoleMonolog]", text.Substring(text.LastIndexOf("> event")));
		}

		[Fact]
		public void BadgeIsChosenSlotBySlotAndSaved()
		{
			// Picks the third top badge, then the first (the empty end), the third again and the
			// second middle badge, then saves.
			string text = GameHost.Login("guildlord", "secret", 0, "open UIPnlGuildBadge\nclick UIPnlGuildBadge.badgeListTop[2]\nclick UIPnlGuildBadge.badgeListTop[0]\n"
				+ "click UIPnlGuildBadge.badgeListTop[2]\nclick UIPnlGuildBadge.badgeListMid[1]\nclick UIPnlGuildBadge.okBtn OnOKButtonClick");
			// Only the text before the first badge click is checked: untouched, the badge costs
			// nothing.
			Assert.Contains("silverValue (SpriteText): \"0\"", text.Substring(0, text.IndexOf("> click UIPnlGuildBadge")));
			// The third top badge costs 200 silver and no gold.
			Assert.Contains("goldValue (SpriteText): \"0\"\n  silverValue (SpriteText): \"200\"", text);
			// The empty end of the list snaps on to its first badge, the stored one: nothing to pay.
			Assert.Contains("silverValue (SpriteText): \"0\"", text.Substring(text.IndexOf("> click UIPnlGuildBadge.badgeListTop[0]")));
			// The middle layer's own texture, not the top one of the same id, adds its cost.
			Assert.Contains("goldValue (SpriteText): \"0\"\n  silverValue (SpriteText): \"250\"", text.Substring(text.IndexOf("> click UIPnlGuildBadge.badgeListMid[1]")));
			Assert.Contains("send CF_GuildSetIconReq", text);
			// After saving, the main base screen is the last one dumped before the appended quit.
			Assert.EndsWith("[UIPnlGuildMainBase]\n  infoBtn (UIButton): \"\"\n  upgrageBtn (UIButton): \"\"\n> quit\n", text);
			// The expected icon is computed with MergeTextureId from the three layer values rather
			// than written as a literal.
			Assert.Equal(ClientServerCommon.GuildConfig.MergeTextureId(2, 3, 6), (int)GameHost.World.Elements("Guild").Single(g => (string)g.Attribute("id") == "2000").Attribute("icon"));
		}

		// Without a guild the badge is refused, and the client's later requests are still answered.
		[Fact]
		public void BadgeSavedWithoutAGuildIsRefused()
		{
			string text = GameHost.Login("pauper", "secret", 0, "open UIPnlGuildBadge\nclick UIPnlGuildBadge.okBtn OnOKButtonClick\nopen UIPnlGuildRankList");
			Assert.Contains("tipLabel (SpriteText): \"Not in a guild\"", text);
			// The rank list opened after the refusal still shows rank 1, so the server goes on
			// answering.
			Assert.Contains("guildList[0].rank_text (SpriteText): \"1\"", text.Substring(text.LastIndexOf("> open")));
		}

		// The guild city's player info shows the local player, and its detail the same player.
		[Fact]
		public void GuildCityPlayerInfoShowsThePlayerAndItsDetail()
		{
			string text = GameHost.Login("guildelder", "secret", 0, "open UIPnlGuildCityPlayerInfo\nclick UIPnlGuildCityPlayerInfo.detailBtn OnPlayerDetailClick");
			Assert.Contains("[UIPnlGuildCityPlayerInfo]\n  btnBack (UIButton): \"\"\n  playerName (SpriteText): \"Ash\"\n  playerLevel (SpriteText): \"18\"", text);
			Assert.Contains("[UIDlgPlayerAttrTip]\n  playerName (SpriteText): \"Ash\"\n  playerLevel (SpriteText): \"18\"", text);
		}

		[Fact]
		public void FoodIsSplitAcrossRanksWithinTheGuildsMoney()
		{
			// The money is read before the run and the expectations are built on it, since other
			// runs may have spent from it.
			XElement guild = GameHost.World.Elements("Guild").Single(g => (string)g.Attribute("id") == "2000");
			long money = (long)guild.Attribute("money");
			// Types 70 then 0 for rank 1, far too much then 50 for rank 2, 100 for rank 1 and 10
			// for rank 3. It then confirms and reopens the dialog.
			string text = GameHost.Login("guildlord", "secret", 0, "open UIDlgGuildFoodDistribution 1,2,3 1,2,1\ntype UIDlgGuildFoodDistribution.textFoodNum[1] 70\ntype UIDlgGuildFoodDistribution.textFoodNum[1] 0\n"
				+ "type UIDlgGuildFoodDistribution.textFoodNum[2] 99999\n"
				+ "type UIDlgGuildFoodDistribution.textFoodNum[2] 50\ntype UIDlgGuildFoodDistribution.textFoodNum[1] 100\ntype UIDlgGuildFoodDistribution.textFoodNum[3] 10\n"
				+ "click UIDlgGuildFoodDistribution.okBtn OnOKClick\nopen UIDlgGuildFoodDistribution 1,2,3 1,2,1");
			Assert.Contains("textGuildPos[1] (SpriteText): \"Member\"\n  textGuildPos[2] (SpriteText): \"Elder\"", text);
			Assert.Contains("textRoleNum[1] (SpriteText): \"x2\"", text);
			// More than the money allows is cut down to it, and rank 1's 70, set back to 0, takes none of it.
			// A rank without members gets nothing.
			Assert.Contains("textFoodNum[2] (UITextField): \"" + money + "\"", text);
			// The search starts at the typing of 10, so the field's starting 0 cannot satisfy the
			// check.
			Assert.Contains("textFoodNum[3] (UITextField): \"0\"\n  textGuildPos", text.Substring(text.IndexOf("textFoodNum[3] 10")));
			Assert.Contains("textdivFood (SpriteText): \"To hand out: 250\"", text);
			// The reopened dialog shows the money after the 250 left the guild.
			Assert.Contains("textTotalFood (SpriteText): \"Guild money: " + (money - 250) + "\"", text.Substring(text.LastIndexOf("> open")));
			Assert.Equal(money - 250, (long)guild.Attribute("money"));
			// A member's personal guild money becomes 100.
			Assert.Equal("100", (string)Player("Birch").Attribute("guildMoney"));
		}

		[Fact]
		public void LuckyWheelStopsOnTheTasksReward()
		{
			// The long wait lets the wheel spin out and stop.
			string text = GameHost.Login("guildelder", "secret", 0, "open UIPnlGuildTaskListTab\nclick UIPnlGuildTaskListTab.guildTaskList[0].execute OnExecuteClick\nwait 300");
			Assert.Contains("grids[3].assetNameLabel (SpriteText): \"Refining Stone\"", text);
			// The prize is not fixed, so any of the four is accepted.
			Assert.Matches("tipLabel \\(SpriteText\\): \"Task done: guild money \\+50, won (Silver x100|Peach Wine x200|Stamina Pill x300|Refining Stone x400)\"", text);
			// By the last wait the wheel dialog has closed.
			Assert.DoesNotContain("[UIDlgGuildLucyWheel]", text.Substring(text.LastIndexOf("> wait")));
		}
	}
}
