/*
 * Plays the PVE board of one seeded player by script. Play loads a clean copy of the player's Pve
 * element from pve.xml and sets the sub-state to start at. It lets the test change the copy
 * further, swaps it into the live world and logs in. World returns the Pve element afterwards to
 * check what the run stored. Asserts read the screen dump and count the requests sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The PVE transcript (grid dungeon) of pveplayer: a run on level 3 at the middle of the board
	// (world/pve.xml), taken up with the resume panel; each test starts it afresh at a step.
	public class PveTests
	{
		/// <summary>
		/// Loading from the file on each call drops whatever an earlier run saved into the Pve
		/// element. The change runs after subState is set, so a test can override that too.
		/// </summary>
		private static string Play(int subState, string script, Action<XElement> change = null)
		{
			XElement pve = XElement.Load(Path.Combine(AppContext.BaseDirectory, "world", "pve.xml")).Element("Player").Element("Pve");
			pve.SetAttributeValue("subState", subState);
			change?.Invoke(pve);
			// Replaces the player's Pve node in the shared world, so the login below runs against
			// this copy.
			World().ReplaceWith(pve);
			return GameHost.Login("pveplayer", "secret", 0, "open UIPnlPveBlankBoard\n" + script);
		}

		private static XElement World()
		{
			// Looked up anew on each call, since Play replaces the element.
			return GameHost.World.Elements("Player").Single(p => (string)p.Attribute("id") == "4000").Element("Pve");
		}

		[Fact]
		public void WonBattleLeadsToBonusRewardsAndSaving()
		{
			// Moves onto a battle and waits it out. It then goes through the result, attribute
			// bonus, reward, random reward and saving panels. The change lowers attributes by 3
			// and sets a tip type.
			string text = Play(0, "click UIPnlPVETranscript.chessGrids[13].itemBtn\nclick UIPnlPVETranscript.chessGrids[7].itemBtn\nwait 20\nclick UIPnlPVEBattleResult.closeBtn OnCloseClick"
				+ "\nclick UIPnlPVEAttrAddition.x OnDFAttrAddition\nclick UIPnlPVEAttrAddition.x OnATKAttrAddition\nclick UIPnlPVEReward.getRewardBtn OnGetRewardClick"
				+ "\nclick UIPnlPVERodomReward.x OnGetRewardClick\nclick UIDlgPVERandomReward.x OnOKClick\nclick UIDlgPVESaveDetail.x OnSaveClick",
				pve => { pve.SetAttributeValue("attributeExtra", -3); pve.SetAttributeValue("showTipType", 1); });
			Assert.Contains("pveLevelLabel (SpriteText): \"Level 3\"\n  pveLeftStep (SpriteText): \"Steps left: 17\"", text);
			// Grid 13 is idle: never offered, so its click sends nothing; grid 7 above is a battle won.
			Assert.Equal(1, text.Split("CG_PVEGamingMoveReq ->").Length - 1);
			Assert.Contains("pveEventStateMsg (SpriteText): \"Attributes down -3%\"", text);
			Assert.Contains("pveEncourage (SpriteText): \"Victory!\"\n  pveBattleDetail (SpriteText): \"2 more battles to a bonus\"", text);
			Assert.Contains("pveScoreCostDF (SpriteText): \"Costs 50 points\"", text);
			Assert.Contains("Not enough PVE points", text);
			// The attribute costs 50 and only 10 points are there, so the bonus is refused and the
			// 10 stay to spend.
			Assert.Contains("pveLeftScore (SpriteText): \"Points to spend: 10\"", text);
			Assert.Contains("pveLevelTotalScore (SpriteText): \"Level 3 cleared: 15 points\"", text);
			Assert.Contains("pveSkipCombatLabel (SpriteText): \"Battle skipping is now open.\"", text);
			Assert.Contains("pveRewardList[0].nameLabel (SpriteText): \"EXP\"\n  pveRewardList[0].countLabel (SpriteText): \"300\"", text);
			Assert.Contains("pveRewardList[2].countLabel (SpriteText): \"2\"", text);
			Assert.Contains("pveRandomRewardList[1].nameLabel (SpriteText): \"GOLD\"\n  pveRandomRewardList[1].countLabel (SpriteText): \"500\"", text);
			Assert.Contains("rewardDesc (SpriteText): \"501 x2\"", text);
			Assert.Contains("historyScoreGet (SpriteText): \"Points: 80\"", text);
			Assert.Contains("[UIDlgPVEHistoryBest]\n  pveScoreGet (SpriteText): \"Points: 15\"", text);
			Assert.Equal("15", (string)World().Attribute("historyPvePoint"));
			Assert.Contains("0.04", World().Elements("Modifier").Select(m => (string)m.Attribute("value")));
		}

		[Fact]
		public void MovesUpOntoTheTopRowAndOnAlongIt()
		{
			string text = Play(0, "click UIPnlPVETranscript.chessGrids[1].itemBtn\nclick UIPnlPVETranscript.chessGrids[0].itemBtn", pve => pve.SetAttributeValue("curPos", 6));
			// Two accepted moves cost a step each: 17 left becomes 15, ending at position 0.
			Assert.Equal(2, text.Split("CG_PVEGamingMoveReq ->").Length - 1);
			Assert.Contains("pveLeftStep (SpriteText): \"Steps left: 15\"", text);
			Assert.Equal("0", (string)World().Attribute("curPos"));
		}

		[Fact]
		public void FirstRunShowsItsBoardWithTheTutorial()
		{
			// Level 0 gives the newcomer title, and the guess flag shows its doubled points.
			string text = Play(0, "", pve => { pve.SetAttributeValue("level", 0); pve.SetAttributeValue("guessDouble", true); });
			Assert.Contains("pveLevelLabel (SpriteText): \"New challenger\"", text);
			Assert.Contains("UIManager: no module has id 325", text);
			Assert.Contains("pveEventStateMsg (SpriteText): \"Guess won: points doubled\"", text);
		}

		[Fact]
		public void LevelRewardWithoutExperienceListsGoldFirst()
		{
			// With the EXP reward removed, gold moves up to the first row.
			string text = Play(4, "", pve => pve.Elements("Reward").First(r => (string)r.Attribute("key") == "EXP").Remove());
			Assert.Contains("pveRewardList[0].nameLabel (SpriteText): \"GOLD\"\n  pveRewardList[0].countLabel (SpriteText): \"500\"", text);
			Assert.Contains("pveRewardList[1].countLabel (SpriteText): \"2\"", text);
		}

		[Fact]
		public void SkippedBattleLostShowsTheTipAndTheFailure()
		{
			// Turns battle display off in the detail dialog, then moves onto a battle grid that is
			// lost.
			string text = Play(0, "click UIPnlPVETranscript.viewDetailBtn OnViewDetailClick\nclick UIDlgPVETranscriptDetail.skipBattle OnSkipBattleClick"
				+ "\nclick UIDlgPVETranscriptDetail.x OnClose\nclick UIPnlPVETranscript.chessGrids[17].itemBtn\nwait 20");
			Assert.Contains("titleLabel (SpriteText): \"Level 3 details\"", text);
			Assert.Contains("attackBack (SpriteText): \"+10%\"", text);
			Assert.Equal("true", (string)World().Attribute("hideBattle"));
			Assert.Contains("Battle lost", text);
			Assert.Contains("[UIDlgPVEFailed]\n  levelLabel (SpriteText): \"3\"\n  scoreLabel (SpriteText): \"95\"", text);
			// With the battle hidden, the failure shows without the result panel.
			Assert.DoesNotContain("[UIPnlPVEBattleResult]", text);
		}

		[Fact]
		public void GuessGameDoublesThePoints()
		{
			// Moves onto the guess grid, picks a hand, then fires the animation event the engine
			// would send.
			string text = Play(0, "click UIPnlPVETranscript.chessGrids[11].itemBtn\nwait 20\nclick UIDlgPVEGuess.guessChooseShiTouBtn OnGuessTypeChooseClick"
				+ "\nevent UIDlgPVEGuess.guessAnim OnUserEvent SetCtrlIcons\nclick UIDlgPVEGuess.okBtn HideSelf");
			Assert.Contains("[UIDlgPVEGuess]", text);
			Assert.Contains("CG_PVEGamingGuessChooseReq -> GC_PVEGamingGuessChooseRes", text);
			Assert.Contains("pveEventStateMsg (SpriteText): \"Guess won: points doubled\"", text);
			// The animation's event shows the result and the OK button, which leaves the dialog.
			Assert.Contains("guessResult (SpriteText): \"You win!\"\n  guessReward (SpriteText): \"Guess won: points doubled\"\n  okBtn (UIButton): \"\"\n", text);
			Assert.DoesNotContain("[UIDlgPVEGuess]", text.Substring(text.LastIndexOf("> click")));
		}

		[Fact]
		public void SweepFromTheBestRecordToTheCarryOverBonus()
		{
			// Sub-state 14 opens on the best record, and the script sweeps from there through the
			// reward and bonus panels.
			string text = Play(14, "click UIDlgPVEHistoryBest.x OnSweepClick\nclick UIDlgPVEOneKeySweepChooseLevel.detailBtn OnPVEPointClick\nclick UIDlgPVEPointHistoryDetail.x OnTabClose"
				+ "\nclick UIDlgPVEOneKeySweepChooseLevel.sweepBtn OnSweepClick\nclick UIPnlPVEOneKeySweepAttributeDetail.x OnGetRewardClick\nclick UIPnlPVELastAddition.x OnAttackClick");
			Assert.Contains("tipLabel (SpriteText): \"Sweep straight to level 3\"", text);
			Assert.Contains("totalPVEPoint (SpriteText): \"75\"", text);
			Assert.Contains("recordList[0].rightPointLabel (SpriteText): \"25\"\n  recordList[1]: \"\"\n  recordList[1].leftLevelLabel (SpriteText): \"Level 3\"", text);
			Assert.Contains("sweepPVEPointReward (SpriteText): \"Swept to level 2 for 55 points\"", text);
			Assert.Contains("attrHPFront (SpriteText): \"+12%\"", text);
			Assert.Contains("lastScoreLabel (SpriteText): \"Yesterday's best: 120 points\"\n  attrAdditionLabel (SpriteText): \"Carry over +5%\"", text);
			Assert.Equal("0", (string)World().Attribute("subState"));
		}

		[Fact]
		public void DailyRankingShowsOwnPlaceAndALineUp()
		{
			// The wait lets the ranking reply arrive before a line-up is viewed.
			string text = Play(0, "click UIPnlPVETranscript.x OnRankClick\nwait 5\nclick UIPnlPVERank.rankList[0].viewLineUpBtn");
			Assert.Contains("myRankLabel (SpriteText): \"2\"", text);
			Assert.Contains("rankList[0].nameLabel (SpriteText): \"Cora\"\n  rankList[0].levelLabel (SpriteText): \"25\"", text);
			Assert.Contains("CF_QueryPlayerAvatarReq", text);
		}

		[Fact]
		public void PlayerWithoutARunIsTold()
		{
			// This player has no run: the opening query is answered, the tip shows, and the board
			// never opens.
			string text = GameHost.Login("pverookie", "secret", 0, "open UIPnlPveBlankBoard");
			Assert.Contains("CG_PVEGamingBattleResultReq -> GC_PVEGamingBattleResultRes", text);
			Assert.Contains("No PVE game", text);
			Assert.DoesNotContain("[UIPnlPVETranscript]", text);
		}
	}
}
