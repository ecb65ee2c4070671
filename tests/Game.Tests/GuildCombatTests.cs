/*
 * Drives the guild combat screens end to end. Each test logs a seeded account in with
 * GameHost.Login and runs a script of opens, typing and clicks. It then checks the dumped screen
 * text and, through Guild, the world XML. Some tests first change a guild element to set up a
 * case, such as a reset time or an attack time. Changes made by any run stay in the shared world
 * for later tests in the process.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// Guild combat from the combat tab: attack count and protection time, the enemy and revenge
	// lists, an enemy's defence positions, and the own defenders, through the server stand-in.
	public class GuildCombatTests
	{
		/// <summary>
		/// Looks a guild up by its numeric id in the live world. Single throws when the id is
		/// missing or repeated, which fails the test at once. The element serves both to set state
		/// before a login and to read what a run stored.
		/// </summary>
		private static XElement Guild(int id)
		{
			return GameHost.World.Elements("Guild").Single(g => (int)g.Attribute("id") == id);
		}

		[Fact]
		public void TabShowsAttacksAndProtectionAndSetsTheTime()
		{
			// Opens the time dialog, types hour 20 and a non-numeric minute, confirms, then
			// reopens the tab so the new window is dumped. With the minute kept at 15 the time
			// becomes 20:15. The window moves from 15:15-19:15 to 16:15-20:15: still four hours
			// long, ending at the set time.
			string text = GameHost.Login("keeper", "secret", 0, "open UIPnlGuildCombatTab\nclick UIPnlGuildCombatTab.setTimeBtn OnSetTimeClick\n"
				+ "type UIDlgGuildSetTime.inputTimeHour 20\ntype UIDlgGuildSetTime.inputTimeMinute xx\nclick UIDlgGuildSetTime.okBtn OnOKClick\nopen UIPnlGuildCombatTab");
			Assert.Contains("attackCountTxt (SpriteText): \"Attacks today: 0/3\"\n  invinceTimeTxt (SpriteText): \"Protected 15:15-19:15\"", text);
			// A minute that is no number leaves the stored one.
			Assert.Contains("inputTimeHourText (SpriteText): \"20\"\n  inputTimeMinuteText (SpriteText): \"15\"\n> click", text);
			Assert.Contains("tipLabel (SpriteText): \"Protection time set.\"", text);
			Assert.Contains("\"Protected 16:15-20:15\"", text);
			Assert.Equal("20:15", (string)Guild(3003).Attribute("invinceTime"));
		}

		// A count last reset yesterday is reset by the day, not by the year.
		[Fact]
		public void TabResetsTheAttackCountDaily()
		{
			// Unix milliseconds for this moment a day ago. Only on the first of January does the
			// year differ too, so on other days this case separates a daily reset from a yearly
			// one.
			Guild(3004).SetAttributeValue("countReset", DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeMilliseconds());
			string text = GameHost.Login("raider", "secret", 0, "open UIPnlGuildCombatTab");
			Assert.Contains("attackCountTxt (SpriteText): \"Attacks today: 0/5\"", text);
		}

		[Fact]
		public void AttackRaisedOnAListedGuildOpensItsDefenceAndTakesAPosition()
		{
			// The attack list leaves out the player's own guild 3000, so the target's row is its
			// index among the remaining guilds in world order. The test relies on the list keeping
			// that order.
			int row = GameHost.World.Elements("Guild").Where(g => (int)g.Attribute("id") != 3000).ToList().FindIndex(g => (int)g.Attribute("id") == 3001);
			// Raises the attack, accepts the confirmation and then the begun message, takes the
			// enemy's third defence position, and reopens the tab.
			string text = GameHost.Login("warlord", "secret", 0, "open UIPnlGuildCombatTab\nclick UIPnlGuildCombatTab.attackBtn OnAttackClick\n"
				+ "click UIPnlGuildCombatAttackList.guildList[" + row + "].attackBtn OnAttackClick\nclick UIDlgMessage.buttons[0]\nclick UIDlgMessage.buttons[0]\n"
				+ "click UIPnlGuildCombatDefendList.itemList[2].attackButton OnAttackClick\nopen UIPnlGuildCombatTab");
			// The tab is dumped at the start and at the end, so 1/5 and 2/5 are the counts before
			// and after this run's attack.
			Assert.Contains("\"Attacks today: 1/5\"", text);
			Assert.Contains("guildNameLabel (SpriteText): \"Red Lotus\"\n  guildList[" + row + "].conquerRewardLabel (SpriteText): \"900\"", text);
			Assert.Contains("messageLabel (SpriteText): \"Attack Red Lotus?\"", text);
			Assert.Contains("messageLabel (SpriteText): \"The attack on Red Lotus has begun.\"", text);
			// The countdown is matched only to its tens of seconds, since the time the script
			// takes decides the rest.
			Assert.Contains("enemyNameLabel (SpriteText): \"Enemy: Red Lotus\"\n  coundDownLabel (SpriteText): \"Combat ends in 29:5", text);
			Assert.Contains("itemList[1].posDescLabel (SpriteText): \"Defender: Lotus Shield\"", text);
			Assert.Contains("itemList[2].posDescLabel (SpriteText): \"No defender; taken by Warlord\"\n  itemList[2].attackButton (UIButton): \"\" [hidden]", text);
			Assert.Contains("\"Attacks today: 2/5\"", text);
			Assert.Equal(3001, (int)Guild(3000).Attribute("attacking"));
			// Outside the attack stage the attack is refused.
			row = GameHost.World.Elements("Guild").Where(g => (int)g.Attribute("id") != 3003).ToList().FindIndex(g => (int)g.Attribute("id") == 3004);
			// The row is recomputed for this player's guild, 3003, which the list leaves out in
			// its turn.
			text = GameHost.Login("novice", "secret", 0, "open UIPnlGuildCombatAttackList\nclick UIPnlGuildCombatAttackList.guildList[" + row + "].attackBtn OnAttackClick");
			Assert.Contains("tipLabel (SpriteText): \"Not possible at this stage of the guild combat.\"", text);
			// No request name in the transcript means the refusal happened in the client before
			// anything was sent.
			Assert.DoesNotContain("CF_GuildRaiseAttackReq", text);
		}

		[Fact]
		public void RevengeListShowsWhoAttackedAndWhen()
		{
			// Sets the last attacker's time to 5,400,000 ms, that is 90 minutes, before now. That
			// row then reads 01:30 with the seconds left unmatched, while the older attack shows
			// as over a day.
			Guild(3000).Elements("Attacker").Last().SetAttributeValue("time", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 5400000);
			string text = GameHost.Login("warlord", "secret", 0, "open UIPnlGuildCombatRevengeList\nclick UIPnlGuildCombatRevengeList.guildList[0].viewBtn OnViewGuildClick");
			Assert.Contains("guildList[0].descLabel (SpriteText): \"Attacked us over a day ago\"", text);
			Assert.Contains("guildList[0].guildNameLabel (SpriteText): \"Jade Tigers\"", text);
			Assert.Contains("guildList[1].descLabel (SpriteText): \"Attacked us 01:30:", text);
			Assert.Contains("guildList[1].guildNameLabel (SpriteText): \"Storm Riders\"", text);
			// Searching only after the info dialog's header makes the member name count only where
			// the dialog shows it.
			Assert.Contains("Tiger Claw\"", text.Substring(text.IndexOf("[UIDlgGuildInfoTips]")));
			Assert.Contains("announcement (SpriteText): \"Strike first.\"", text);
			text = GameHost.Login("keeper", "secret", 0, "open UIPnlGuildCombatRevengeList");
			Assert.Contains("emptyTip (SpriteText): \"No guild to take revenge on.\"", text);
		}

		[Fact]
		public void DefendListShowsTheAttackedGuildAndTakesAPosition()
		{
			string text = GameHost.Login("raider", "secret", 0, "open UIPnlGuildCombatDefendList\nclick UIPnlGuildCombatDefendList.itemList[1].attackButton OnAttackClick");
			Assert.Contains("enemyNameLabel (SpriteText): \"Enemy: Jade Tigers\"", text);
			Assert.Contains("itemList[0].posReqLabel (SpriteText): \"Requires level 10\"\n  itemList[0].posDescLabel (SpriteText): \"Defender: Tiger Claw\"", text);
			Assert.Contains("itemList[1].posDescLabel (SpriteText): \"No defender; taken by Raider\"", text);
			// The enemy guild's second Defend element now carries 3020 as its conqueror.
			Assert.Equal(3020, (int)Guild(3002).Elements("Defend").ElementAt(1).Attribute("conqueror"));
			// A guild that attacks no one has no enemy positions to show.
			text = GameHost.Login("keeper", "secret", 0, "open UIPnlGuildCombatDefendList");
			Assert.Contains("tipLabel (SpriteText): \"Your guild is attacking no guild\"", text);
		}

		[Fact]
		public void LeaderMovesAMemberToAnotherDefendPosition()
		{
			// Opens the choice for the second position, picks the third member, who defends the
			// first position, and confirms. The member is moved rather than added.
			string text = GameHost.Login("keeper", "secret", 0, "open UIPnlGuildSetDefender\nclick UIPnlGuildSetDefender.itemList[1].setBtn OnSetBtnClick\n"
				+ "click UIPnlGuildSelectDefender.itemList[2].bgBtn OnItemClick\nclick UIPnlGuildSelectDefender.okBtn OnOkClick");
			Assert.Contains("itemList[0].defenderName (SpriteText): \"Defender: Monk Li\"\n  itemList[0].defenderLevel (SpriteText): \"Lv.18\"\n  itemList[0].defendScore (SpriteText): \"Score 600\"", text);
			Assert.Contains("itemList[2].nameLabel (SpriteText): \"Monk Li\"\n  itemList[2].scoreLabel (SpriteText): \"Score 600\"\n  itemList[2].levelLabel (SpriteText): \"Lv.18\"\n  itemList[2].defendPosLabel (SpriteText): \"Front Gate\"\n  itemList[2].selectedSign (UIBox): \"\" [state 0]", text);
			// The text after the last click, the confirm, holds the panel as it stands after the
			// move.
			string set = text.Substring(text.LastIndexOf("> click"));
			Assert.Contains("itemList[0].defenderName (SpriteText): \"\"", set);
			Assert.Contains("itemList[1].defenderName (SpriteText): \"Defender: Monk Li\"", set);
			// The stored defender is the member's id, kept as text on the guild's second Defend
			// element.
			Assert.Equal("3012", (string)Guild(3003).Elements("Defend").ElementAt(1).Attribute("defender"));
			// A member without the right cannot open the choice.
			text = GameHost.Login("novice", "secret", 0, "open UIPnlGuildSetDefender\nclick UIPnlGuildSetDefender.itemList[1].setBtn OnSetBtnClick");
			Assert.Contains("tipLabel (SpriteText): \"Your guild role lacks this right.\"", text);
			Assert.DoesNotContain("UIPnlGuildSelectDefender", text);
		}
	}
}
