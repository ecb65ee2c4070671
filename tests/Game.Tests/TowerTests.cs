/*
 * Tests the tower screens by logging in as tower accounts and clicking from the tower home page.
 * It checks the dump together with the local player's TowerInfo and consumables and with the
 * matching world Player record, which Player finds by id. Floor progress and rewards are compared
 * on both the local side and the world side. Several checks search only the dump after a given
 * click, so they see the screen that click leads to. The rankings test walks several tabs in one
 * session and then reads each screen in turn.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The tower from its home page: rules, climbing and its battle results, the guards' rewards,
	// the weekly rankings and rank reward, and the tower shop; through the server stand-in.
	public class TowerTests
	{
		/// <summary>
		/// Single throws when no record, or more than one, has the id, so a test fails at once on a
		/// missing or doubled player.
		/// </summary>
		private static XElement Player(int id)
		{
			return GameHost.World.Elements("Player").Single(p => (int)p.Attribute("id") == id);
		}

		[Fact]
		public void HomeShowsTheRulesAndTheClimbFromThePlayersFloor()
		{
			string text = GameHost.Login("towerranker", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.ruleBtn OnRuleBtnClick\nclick UIDlgIntroduction.closeBtn OnCloseClick\n"
				+ "click UIPnlTowerIndex.attackBtn OnAttackBtnClick\nclick UIPnlTowerAttack.attackOptions[2] OnSingleAttackBtnClick");
			Assert.Contains("reply GC_TowerQueryPlayerInfoRes", text);
			Assert.Contains("titleLabel (SpriteText): \"Tower Rules\"", text);
			Assert.Contains("rulesList[0].ruleText (SpriteText): \"RGBA(1.000, 1.000, 1.000, 1.000)Each floor's guard must be beaten to climb to the next.\"", text);
			Assert.Contains("scrollList[1].layers[0] (SpriteText): \"Floor 7\"", text);
			Assert.Contains("attackOptions[1] (UIButton): \"Climb 五 floor(s)\"\n  attackOptions[2] (UIButton): \"\" [hidden]", text);
			Assert.Contains("attackRewards[1] (SpriteText): \"Reward: Tower Token x12\"", text);
			// A button with no challenge behind it is hidden, and sends nothing.
			Assert.DoesNotContain("CG_TowerCombatReq", text);
			// Clicking the hidden third option leaves the current floor where it was.
			Assert.Equal(6, SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.CurrentLayer);
		}

		[Fact]
		public void SingleCombatWinsAFloorReplaysAndClimbsBackInTheCity()
		{
			string text = GameHost.Login("towerclimber", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.attackBtn OnAttackBtnClick\nclick UIPnlTowerAttack.attackOptions[0] OnSingleAttackBtnClick\n"
				+ "click UIPnlTowerSingleAttackBattleResult.replayBtn OnReplayClick\nclick UIPnlTowerSingleAttackBattleResult.closeBtn OnCloseClick");
			Assert.Contains("send CG_TowerCombatReq", text);
			// The result panel opens under the battle state, showing the floor range and the
			// reached floor of the single climb.
			Assert.Contains("--- screen (GameState_Battle) ---\n[UIPnlTowerSingleAttackBattleResult]\n  layerSign (UIBox): \"\" [state 0]\n  titleLabel (SpriteText): \"Rewards of floors 3 to 3\"\n  battleTipLabel (SpriteText): \"You reached floor 3!\"", text);
			// There are two copies of the tip: one for the fight and one for the replay.
			Assert.Equal(2, text.Split("battleTipLabel (SpriteText): \"You reached floor 3!\"").Length - 1);
			// Only the dump after the close is searched; there the city returns with the attack
			// panel shown again.
			Assert.Contains("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]", text.Substring(text.IndexOf("closeBtn OnCloseClick")));
			Assert.Contains("\n[UIPnlTowerAttack]", text.Substring(text.IndexOf("closeBtn OnCloseClick")));
			Assert.DoesNotContain("! System", text);
			// Progress is checked on both sides: the world record's floor as text and the local
			// TowerInfo's best floor.
			Assert.Equal("3", (string)Player(5001).Attribute("towerLayer"));
			Assert.Equal(3, SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.MaxPassLayer);
			// The floor's rewards reach the player on both sides.
			Assert.Equal(2, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(117768193).Amount);
			Assert.Equal("2", (string)Player(5001).Elements("Consumable").Single(c => (string)c.Attribute("id") == "117768193").Attribute("amount"));
		}

		[Fact]
		public void ConsequentCombatStopsWhereTheGuardsHold()
		{
			string text = GameHost.Login("towersweeper", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.attackBtn OnAttackBtnClick\nclick UIPnlTowerAttack.attackOptions[1] OnSingleAttackBtnClick\n"
				+ "click UIPnlTowerMultiAttackBattleResult.replayBtn OnReplayClick\nclick UIPnlTowerMultiAttackBattleResult.closeBtn OnCloseClick");
			Assert.Contains("send CG_TowerConsequentCombatReq", text);
			// Floors 6 and 7 won (7 passed for the first time), floor 8 held.
			Assert.Contains("reachLayerLabel (SpriteText): \"Reached floor 7\"\n  scoreLabel (SpriteText): \"60\"\n  scrollList[0]: \"\"\n  scrollList[0].titleLabel (SpriteText): \"Floors 6 to 10\"", text);
			Assert.Contains("scrollList[1].layerLabel (SpriteText): \"Floor 6\"", text);
			// Floor 7's label carries a gold-coloured prefix, unlike floors 6 and 8, which marks
			// it as the first-time pass.
			Assert.Contains("scrollList[2].layerLabel (SpriteText): \"RGBA(1.000, 0.820, 0.000, 1.000)Floor 7\"", text);
			Assert.Contains("scrollList[3].layerLabel (SpriteText): \"Floor 8\"", text);
			// There are two result panels: the climb's and the replay's.
			Assert.Equal(2, text.Split("[UIPnlTowerMultiAttackBattleResult]").Length - 1);
			Assert.Contains("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]", text.Substring(text.IndexOf("closeBtn OnCloseClick")));
			Assert.Contains("\n[UIPnlTowerAttack]", text.Substring(text.IndexOf("closeBtn OnCloseClick")));
			// The stored floor is the highest floor won, not the floor that held.
			Assert.Equal("7", (string)Player(5002).Attribute("towerLayer"));
			// Both floors' rewards and floor 7's first-pass reward are the player's.
			Assert.Equal(6, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(117768193).Amount);
			Assert.Equal("1", (string)Player(5002).Elements("Consumable").Single(c => (string)c.Attribute("id") == "117637121").Attribute("amount"));
		}

		[Fact]
		public void GuardsPreviewShowsTheFloorsRewardsAndAnUnknownFloorIsRefused()
		{
			// Row 1's guard opens floor 7's preview with its first-pass mark hidden. After that
			// preview is closed, row 2's guard shows floor 9 in the title, while the unknown-floor
			// tip refuses it.
			string text = GameHost.Login("towerranker", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.attackBtn OnAttackBtnClick\n"
				+ "click UIPnlTowerAttack.scrollList[1].npcs[0].border OnNPCIconClick\nclick UIPnlTowerBossRewardPreview.btnClose OnCloseClick\n"
				+ "click UIPnlTowerAttack.scrollList[2].npcs[0].border OnNPCIconClick");
			Assert.Contains("title (SpriteText): \"Guards of floor 7\"\n  missionCompletedReward (SpriteText): \"Clearing reward: 3\"\n  firstGetRewardAlreadyGot (UIBox): \"\" [state 0] [hidden]", text);
			Assert.Contains("title (SpriteText): \"Guards of floor 9\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Unknown floor 9\"", text);
			Assert.DoesNotContain("! System", text);
		}

		[Fact]
		public void RankingsListTheWeeksAndTheRankRewardIsClaimedOnce()
		{
			// Visits this week's list, one lineup, the second tab, and the reward tab with its
			// claim, then returns to this week, and checks each screen in turn.
			string text = GameHost.Login("towerranker", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.rankBtn OnRankBtnClick\n"
				+ "click UIPnlTowerRankingListThisWeek.rankList[0].lineupButton OnLineupButtonClick\nclick UIPnlTowerRankingList.tabButtons[1] OnTabBtnClick\n"
				+ "click UIPnlTowerRankingList.tabButtons[2] OnTabBtnClick\nclick UIPnlTowerRankingListReward.pickRewardButton OnPickRewardButtonClick\nclick UIPnlTowerRankingList.tabButtons[0] OnTabBtnClick");
			// Shown again, the week is listed from its first rank.
			Assert.Contains("currentScore (SpriteText): \"Score: 120\"\n  tip (SpriteText): \"\"\n  rankList[0]: \"\"", text.Substring(text.LastIndexOf("> click")));
			Assert.Contains("currentRank (SpriteText): \"Rank: 2\"\n  currentFloor (SpriteText): \"Floor: 6\"\n  thisWeekMaxScore (SpriteText): \"Best this week: 120\"", text);
			Assert.Contains("rankList[0].playerName (SpriteText): \"Blade\"\n  rankList[0].playerReachedFloor (SpriteText): \"Floor 9\"\n  rankList[0].playerMaxScore (SpriteText): \"210\"", text);
			Assert.Contains("rankList[1].lineupButton (UIButton): \"\" [hidden]", text);
			Assert.Contains("tabButtons[0] (UIButton): \"\" [disabled]", text);
			// The lineup button asks for the ranked player's avatar, and this reply answers it.
			Assert.Contains("reply FC_QueryPlayerAvatarRes", text);
			// The second tab's list has its own floors and scores, separate from this week's.
			Assert.Contains("rankList[0].playerReachedFloor (SpriteText): \"Floor 12\"\n  rankList[0].playerMaxScore (SpriteText): \"300\"", text);
			// The reward tiers read rank 1, ranks 2 to 3, and rank 4 and below, so the player's
			// rank 2 falls in the second tier.
			Assert.Contains("rewardList[0].rankText (SpriteText): \"Rank 1\"", text);
			Assert.Contains("rewardList[1].rankText (SpriteText): \"Ranks 2 to 3\"", text);
			Assert.Contains("rewardList[2].rankText (SpriteText): \"Rank 4 and below\"", text);
			// After the claim, the button hides and the got box shows, so the reward can't be
			// claimed twice.
			Assert.Contains("pickRewardButton (UIButton): \"\" [hidden]\n  pickRewardText (SpriteText): \"Claim\"\n  alreadyGot (UIBox): \"\" [state 0]\n", text);
			Assert.Contains("tipLabel (SpriteText): \"Reward claimed.\"", text);
			// The claim is stored on the world record, and the reward item's amount matches on
			// both sides.
			Assert.Equal("true", (string)Player(5005).Attribute("towerRewardGot"));
			Assert.Equal(5, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(117571586).Amount);
			Assert.Equal("5", (string)Player(5005).Elements("Consumable").Single(c => (string)c.Attribute("id") == "117571586").Attribute("amount"));
		}

		[Fact]
		public void UnrankedPlayerHasNoRewardToClaim()
		{
			// Opened directly for a player with no rank, the reward panel hides both the claim
			// button and the got box.
			string text = GameHost.Login("towersweeper", "secret", 0, "open UIPnlTowerRankingListReward");
			Assert.Contains("pickRewardButton (UIButton): \"\" [hidden]", text);
			Assert.Contains("alreadyGot (UIBox): \"\" [state 0] [hidden]", text);
		}

		[Fact]
		public void TowerShopSellsForTowerTokens()
		{
			// The first good is bought and the second is refused for lacking items. The consumable
			// amount left is checked on the local player only.
			string text = GameHost.Login("towerranker", "secret", 0, "open UIPnlTowerIndex\nclick UIPnlTowerIndex.shopBtn OnShopBtnClick\n"
				+ "click UIPnlTowerShop.itemList[0].buyBtn OnBuyGoodClick\nclick UIPnlTowerShop.itemList[1].buyBtn OnBuyGoodClick");
			Assert.Contains("resetCostLabel (SpriteText): \"5\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Bought.\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Not enough items\"", text);
			Assert.Equal(20, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(0x07050001).Amount);
		}
	}
}
