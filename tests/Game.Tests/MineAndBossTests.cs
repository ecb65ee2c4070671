/*
 * Drives the game through GameHost: it logs a test account into area 0 and feeds script lines
 * (open, click, wait, do). It then checks the printed screen dumps, the world XML and the local
 * player's data. The server world and the game's singletons live for the whole process, so changes
 * made by one run stay for later runs. The collect test relies on this on its second login, and
 * the helper test reads the new assist list back from the world. The boss test edits the world's
 * boss end time and puts it back in a finally block, so other tests see it unchanged.
 */
using System.Linq;
using GameCore;
using Xunit;

namespace Game.Tests
{
	// Mines, their helper friends and level sets, the world boss view and the battle results,
	// through the server stand-in (world/mine.xml).
	public class MineAndBossTests
	{
		/// <summary>
		/// Logs in as the "miner" account in area 0, then runs the extra script lines and any "do"
		/// actions.
		/// </summary>
		private static string Miner(string more, params System.Action[] actions)
		{
			return GameHost.Login("miner", "secret", 0, more, actions);
		}

		[Fact]
		public void MineInfoShowsARivalsMineAndRobsAnEmptyOne()
		{
			// Two mines are opened, and the rob button acts on the dialog opened last.
			string text = Miner("open UIDlgMineInfo 16\nopen UIDlgMineInfo 18\nclick UIDlgMineInfo.robBtn");
			Assert.Contains("text_hostName (SpriteText): \"Owner:Buddy\"", text);
			Assert.Contains("text_friendName (SpriteText): \"Helpers: Ally/Chum\"", text);
			Assert.Contains("text_restSilver (SpriteText): \"Ore Silver to collect: 10\"", text);
			// Only the start of the held time is matched, since the seconds grow while the test
			// runs.
			Assert.Contains("text_time (SpriteText): \"Held for:00:2", text);
			Assert.Contains("formatBtn (UIButton): \"Close\"", text);
			Assert.Contains("send CF_MineRobReq", text);
			// After the rob, the same dialog is drawn again with Miner as owner. The asserted
			// lines must appear one after another.
			Assert.Contains("text_robBtn (SpriteText): \"Collect\"\n  text_title (SpriteText): \"Silver Vale\"\n  text_avatar (SpriteText): \"Miner\"\n  text_hostName (SpriteText): \"Owner:Miner\"", text);
		}

		[Fact]
		public void CollectingTakesWhatIsLeftOnceOnly()
		{
			string text = Miner("open UIDlgMineInfo 19\nclick UIDlgMineInfo.robBtn");
			// Before the fetch, 8 is left to collect. After it, the dialog shows 10 mined and 0
			// left.
			Assert.Contains("text_restSilver (SpriteText): \"Ore Silver to collect: 8\"", text);
			Assert.Contains("send CF_MineFetchGameMoneyReq", text);
			Assert.Contains("text_outputSilver (SpriteText): \"Ore Silver mined: 10\"\n  text_restSilver (SpriteText): \"Ore Silver to collect: 0\"", text);
			Assert.Equal(108, SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney);
			// Nothing is left: the rest never goes below zero and the money stays.
			text = Miner("open UIDlgMineInfo 19\nclick UIDlgMineInfo.robBtn");
			Assert.Contains("text_restSilver (SpriteText): \"Ore Silver to collect: 0\"", text);
			Assert.Equal(108, SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney);
		}

		[Fact]
		public void HelperFriendIsChosenForAnEmptySlot()
		{
			// The friend dialog is opened twice. The first OK has no friend chosen. The second
			// follows a tap on row 1.
			string text = Miner("open UIDlgMineFriend\nclick UIDlgMineFriend.friendIcon OnFriendIconClick\nclick UIDlgMineChooseFriend.okBtn OnOKClick"
				+ "\nclick UIDlgMineFriend.friendIcon OnFriendIconClick\nclick UIDlgMineChooseFriend.friendList[1].choiceBg OnChoiceClick\nclick UIDlgMineChooseFriend.okBtn OnOKClick\nopen UIDlgMineInfo 19");
			Assert.Contains("friendList[0].friendName (SpriteText): \"Buddy\"", text);
			Assert.Contains("friendList[1].choiceBg (UIButton): \"\" [disabled]", text);
			// OK with no friend chosen only closes the dialog.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "send CF_MineChangeAssistFriendReq"));
			// Cutting the text at the last friendAttr line of row 1 makes EndsWith check that
			// row's name and power in its final drawing.
			Assert.EndsWith("friendList[1].friendName (SpriteText): \"Chum\"\n  friendList[1].friendScore (SpriteText): \"Power 80\"", text.Substring(0, text.LastIndexOf("\n  friendList[1].friendAttr")));
			// The player's own mine shows its new helper without a fetch.
			Assert.Contains("text_friendName (SpriteText): \"Helpers: Ally/Chum\"", text.Substring(text.LastIndexOf("> open UIDlgMineInfo 19")));
			// The world XML now lists both helper ids for Miner, so the change was stored on the
			// server side.
			Assert.Equal("8002 8004", (string)GameHost.World.Elements("Player").First(p => (string)p.Attribute("name") == "Miner").Attribute("assist"));
		}

		[Fact]
		public void MineLevelListMarksThePlayersLevelRange()
		{
			// Neighbouring rows share level 10 at their boundary.
			string text = Miner("open UIDlgMineLevel 12");
			Assert.Contains("levelList[0].textLevel (SpriteText): \"Level 1 to 10\"", text);
			Assert.Contains("levelList[1].textLevel (SpriteText): \"Level 10 to 20\"", text);
		}

		// A tap on the ranking's friends' feed button opens the feed.
		private const string FeedDetail = "\nclick UIDlgWorldBossRanking.showFriendFeedDetailBase OnClickFriendFeedDetail";

		[Fact]
		public void BossViewReplaysTheNewestHitAndShowsTheRankingOnceLoaded()
		{
			// The first city entry opens the boss view. The wait lets the view load before the
			// feed is opened.
			string text = GameHost.Login("bossfan", "secret", 0, "click UIPnlCentralCity.itemList[0].button\nwait 90" + FeedDetail);
			Assert.Contains("send CF_WorldBoss_EnterViewReq", text);
			// The view shows the world's boss that the player's data holds.
			GameState_ViewBossBattle.ViewBossBattleData boss = SysGameStateMachine.Instance.GetGameState<GameState_ViewBossBattle>().ViewBattleData;
			// The boss fields are joined into one string, so a single failure shows them all.
			Assert.Equal("1 Stone Titan 10000 3", boss.Id + " " + boss.Name + " " + boss.MaxHP + " " + boss.BattleState.SceneId);
			// Label colours are written into the text as RGBA tags around the names.
			Assert.Contains("--- screen (GameState_ViewBossBattle) ---\n[UIDlgWorldBossRanking]\n  lastDamagePlayerNameLabel (SpriteText): \"RGBA(0.937, 0.612, 0.000, 1.000)Last hit: BuddyRGBA(1.000, 1.000, 1.000, 1.000)\"\n  lastDamageCountBox (UIBox): \"900\" [state 0]\n"
				+ "  lastLuckyPlayerNameLabel (SpriteText): \"RGBA(0.937, 0.612, 0.000, 1.000)Lucky: ChumRGBA(1.000, 1.000, 1.000, 1.000)\"\n  lastLuckyRewardBox (UIBox): \"30\" [state 0]", text);
			// Each damage is shown with its share of the boss's MaxHP of 10000: 2500 gives 25% and
			// 1800 gives 18%.
			Assert.Contains("rankingScroll[0].rankingValue (SpriteText): \"RGBA(1.000, 1.000, 1.000, 1.000)2500(25%)\"", text);
			// The viewer's own row is tinted.
			Assert.Contains("rankingScroll[1].rankingValue (SpriteText): \"RGBA(0.812, 0.663, 0.447, 1.000)1800(18%)\"", text);
			Assert.Contains("localPlayerRankLabel (SpriteText): \"Your rank: 2\"\n  localPlayerRewardLabel (SpriteText): \"90\"\n  friendFeedRewardLabel (SpriteText): \"32\"", text);
			// The friends' feed, highest reward first.
			Assert.Contains("scrollList[0].rankingName (SpriteText): \"Chum\"\n  scrollList[0].rankingValue (SpriteText): \"\"\n  scrollList[0].rankingRewardLabel (SpriteText): \"20\"\n  scrollList[1]: \"\"\n  scrollList[1].rankingLvl (SpriteText): \"2\"\n  scrollList[1].rankingName (SpriteText): \"Ally\"", text);
			// Of the three hits only the newest is played; the older ones are dropped.
			GameState_ViewBossBattle state = SysGameStateMachine.Instance.GetGameState<GameState_ViewBossBattle>();
			// Buddy's hit is the one replayed, and the player has reached the Finish stage.
			Assert.Equal("Buddy", state.Player.BattleResult.PlayerName);
			Assert.Equal(BossBattleContext.BattleStage.Finish, state.Player.Phase);
			// No queued challenges remain once the newest has been played.
			Assert.Empty(state.challengeDatas);
			// Once the boss has ended, its entry in the city is hidden.
			System.Xml.Linq.XElement worldBoss = GameHost.World.Element("WorldBoss");
			string endsIn = (string)worldBoss.Attribute("endsIn");
			// A negative remaining time puts the boss's end in the past. The finally block
			// restores the saved value for later tests.
			worldBoss.SetAttributeValue("endsIn", "-0:01:00");
			try { text = GameHost.Login("bossfan", "secret", 0, "wait 1"); }
			finally { worldBoss.SetAttributeValue("endsIn", endsIn); }
			Assert.Contains("itemList[0].popup (UIBox): \"\" [state 0] [hidden]", text);
		}

		[Fact]
		public void BossRankingOfAPlayerWhoDidNotFightShowsNoRankAndNoFeed()
		{
			// A result that comes once the view has loaded shows its ranking at once.
			string text = Miner("click UIPnlCentralCity.itemList[0].button\nwait 1\nclick UIDlgWorldBossRanking.closeButton OnClickClose\ndo" + FeedDetail,
				() => GameContext.RequestSender.Send(new EnterBattleRequest()));
			// After the close, the next screen's log shows the view request that the "do" action
			// caused.
			Assert.Contains("OnClickClose\n--- screen (GameState_ViewBossBattle) ---\n[log] send CF_WorldBoss_EnterViewReq", text);
			// Searching from the close onward shows that the ranking dialog opens again for the
			// result that arrives after loading.
			Assert.Contains("--- screen (GameState_ViewBossBattle) ---\n[UIDlgWorldBossRanking]", text.Substring(text.IndexOf("OnClickClose")));
			Assert.Contains("localPlayerRankLabel (SpriteText): \"Your rank: 0\"\n  localPlayerRewardLabel (SpriteText): \"0\"\n  friendFeedRewardLabel (SpriteText): \"0\"", text);
			// The feed holds no rows, and its no-data label is the last thing drawn before quit.
			Assert.Contains("[UIDlgWorldBossFriendFeed]\n  noDataMessageLabel (SpriteText): \"\"\n> quit", text);
		}

		[Fact]
		public void SpecialRewardCoversTheBattleSceneUntilQuit()
		{
			System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
			// Each "do" records whether the event camera is on and whether the campaign is marked
			// interrupted.
			System.Action look = () => seen.Add(GameLogicCamera.EventCamera.enabled + " " + SysLocalDataBase.LocalDataBase.LocalPlayer.CampaignData.InterruptCampaign);
			string text = Miner("open UIPnlBattleScene\nopen UIDlgBattleSpecialReward 67108865 50331649\ndo\nclick UIDlgBattleSpecialReward.okButton OnClickQuit\ndo\nopen UIDlgBattleSpecialReward 999 0", look, look);
			Assert.Contains("rewardItemLabel (SpriteText): \"Special reward: Iron Sword\"\n  rewardStroyLabel (SpriteText): \"Li Feng left it on the field.\"\n  rewardDescLabel (SpriteText): \"A plain blade of tempered iron.\"\n"
				+ "  okButton (UIButton): \"\"\n  gotoEquipOnButton (UIButton): \"\"\n  gotoArmorOnButton (UIButton): \"\" [hidden]", text);
			// While the reward covers the scene, the camera is off and the campaign is
			// interrupted. After the quit tap, both are reversed.
			Assert.Equal(new[] { "False True", "True False" }, seen);
			// An unknown reward shows its id, no story and only the OK button.
			Assert.EndsWith("\"Special reward: 999\"\n  rewardStroyLabel (SpriteText): \"\"\n  rewardDescLabel (SpriteText): \"\"\n  okButton (UIButton): \"\"\n  gotoEquipOnButton (UIButton): \"\" [hidden]\n"
				+ "  gotoArmorOnButton (UIButton): \"\" [hidden]\n  gotoDecorationOnButton (UIButton): \"\" [hidden]\n  gotoRobButton (UIButton): \"\" [hidden]\n  gotoSillButton (UIButton): \"\" [hidden]\n> quit\n", text);
		}

		[Fact]
		public void TutorialBattleShowsItsResultUntilClosed()
		{
			// The "do" action enters the battle state with tutorial result data, as the game would
			// at the end of a tutorial battle.
			string text = Miner("do\nclick UIPnlTutorialBattleResult.closeBtn HideResult",
				() => SysGameStateMachine.Instance.EnterGameState<GameState_Battle>(new UIPnlTutorialBattleResult.TutorialBattleResultData()));
			Assert.Contains("--- screen (GameState_Battle) ---\n[UIPnlTutorialBattleResult]\n> click", text);
			// After HideResult, the battle screen is drawn with no dialog left before quit.
			Assert.EndsWith("HideResult\n--- screen (GameState_Battle) ---\n> quit\n", text);
		}
	}
}
