/*
 * Drives logged-in sessions with scripted open and click commands and checks the text dump each
 * session returns, along with the world's Player elements and the local player's consumables. The
 * expected rank and the top name are computed from the world data rather than written in, so these
 * tests follow any change to that data. Several checks cut the dump at the last click or the last
 * panel header so that they see only the state after the final action.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
	// Rankings, daily quests, the newcomer's advice and the generic menu and message dialogs.
	public class RankingQuestTests
	{
		[Fact]
		public void RankingsShowEachListAndTheOwnPlace()
		{
			string text = GameHost.Login("quester", "secret", 0, "open UIPnlRankingTab\nclick UIPnlRankingTab.activeBtns[1] OnRankingButtonClick");
			Assert.Contains("txtUserValue (SpriteText): \"Your fighting power: 500\"", text);
			// Counts the players above the logged-in one, who is level 20 with id 9001: anyone of
			// a higher level, or of level 20 with a lower id. For example, two players above level
			// 20 and one at level 20 with id 8000 give a place of 4.
			int place = GameHost.World.Elements("Player").Count(p => (int)p.Attribute("level") > 20 || ((int)p.Attribute("level") == 20 && (int)p.Attribute("id") < 9001)) + 1;
			Assert.Contains("txtUserRank (SpriteText): \"" + place + "\"\n  txtUserValue (SpriteText): \"Your level: 20\"", text);
			// Uses the same order as the place count: highest level first, with ties going to the
			// lower id, so the first name is rank 1.
			string top = (string)GameHost.World.Elements("Player").OrderByDescending(p => (int)p.Attribute("level")).ThenBy(p => (int)p.Attribute("id")).First().Attribute("name");
			Assert.Contains("listCtrlRank[0].nameLabel (SpriteText): \"" + top + "\"", text);
		}

		[Fact]
		public void ClaimedDailyQuestLeavesTheGuideAndPaysItsReward()
		{
			string text = GameHost.Login("quester", "secret", 0, "open UIPnlQuest\nopen UIPnlDailyGuid\nclick UIPnlDailyGuid.scrollList[0].operatorBtn");
			Assert.Contains("tabCountButtons[0] (UIButton): \"1\"", text);
			Assert.Contains("scrollList[1].phaseBox (UIBox): \"\" [state 1]", text);
			Assert.Contains("send CG_PickQuestRewardReq", text);
			Assert.Equal(5, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(16777217).Amount);
			// Only the guide's last redraw is searched, so the row's absence is checked after the
			// claim rather than anywhere in the dump.
			string after = text.Substring(text.LastIndexOf("[UIPnlDailyGuid]"));
			Assert.DoesNotContain("scrollList[1]", after);
			// The tab's claimable count follows the claim.
			Assert.Contains("tabCountButtons[0] (UIButton): \"0\"", text.Substring(text.LastIndexOf("> click")));
			Assert.Equal("4", (string)GameHost.World.Elements("Player").Single(p => (int)p.Attribute("id") == 9001).Element("Quest").Attribute("phase"));
		}

		[Fact]
		public void QuestTabListsItsQuests()
		{
			string text = GameHost.Login("goer", "secret", 0, "open UIPnlQuest\nclick UIPnlQuest.tabButtons[1] OnClickTabButton");
			// steps[0] holds the dump up to the tab click and steps[1] what follows it, so the
			// same row's phase box is compared before and after the tab change.
			string[] steps = text.Split("> click UIPnlQuest");
			Assert.Contains("[UIPnlDailyGuid]\n  scrollList[0]: \"\"\n  scrollList[0].phaseBox (UIBox): \"\" [state 1]", steps[0]);
			Assert.Contains("tabButtons[1] (UIButton): \"\" [disabled]", steps[1]);
			Assert.Contains("[UIPnlDailyGuid]\n  scrollList[0]: \"\"\n  scrollList[0].phaseBox (UIBox): \"\" [state 2]", steps[1]);
			Assert.DoesNotContain("scrollList[1]", steps[1]);
		}

		[Fact]
		public void DailyQuestsGoOpensWhatTheQuestAsksFor()
		{
			string text = GameHost.Login("goer", "secret", 0, "open UIPnlDailyGuid\nclick UIPnlDailyGuid.scrollList[0].operatorBtn");
			Assert.Contains("[UIPnlTowerShop]", text.Substring(text.LastIndexOf("> click")));
			Assert.DoesNotContain("[UIPnlSelectPlayerAvatar]", text);
		}

		[Fact]
		public void FreshmanAdviceOpensItsDetails()
		{
			string text = GameHost.Login("elder", "secret", 0, "open UIPnlFreshmanAdvise\nwait 1\nclick UIPnlFreshmanAdvise.itemList[0].guideInfoBtn OnAdviseClick");
			// Back shows in the details only.
			Assert.Contains("backButton (UIButton): \"\" [hidden]\n> click", text);
			// Cutting at the quit makes the back button the last printed line, and there it has no
			// hidden flag.
			Assert.EndsWith("backButton (UIButton): \"\"\n", text.Substring(0, text.LastIndexOf("> quit")));
			Assert.Contains("itemList[1].guideTitleLabel (SpriteText): \"Grow your heroes\"", text);
			Assert.Contains("itemList[2].descLabel (SpriteText): \"Keep your stamina spent.\"", text);
		}

		[Fact]
		public void MenuAndRewardMessageRunTheirCallbacks()
		{
			object picked = null;
			// The script's two do steps line up with the two actions passed after it. The menu
			// callback stores 7 and the reward callback stores 9, so picked ending at 9 shows that
			// the reward dialog's OK ran its callback last.
			string text = GameHost.Run("do\nclick UIDlgMenu.btnMenuList[0].btnMenu OnMenuBtn\ndo\nclick UIDlgMessageWithRewardText.btn OnOK",
				() => SysUIEnv.UIManager.GetUIModule<UIDlgMenu>().ShowMenu(new UIDlgMenu.MenuArgs { Title = "Pick", Items = new[] { new GameCore.ClickCallbackInfo { buttonText = "Go", param = 7, onClick = p => { picked = p; return true; } } } }),
				() => SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgMessageWithRewardText), new UIDlgMessageWithRewardText.RewardMessageArgs("Done", "Well done", "5 gold", true, "OK", 9, d => { picked = d; return true; })));
			Assert.Contains("btnMenuList[0].textMenu (SpriteText): \"Go\"", text);
			Assert.Contains("rewardLabel (SpriteText): \"5 gold\"", text);
			Assert.Contains("closeBtn (UIButton): \"\" [hidden]", text);
			Assert.Equal(9, picked);
			Assert.DoesNotContain("[UIDlgMessageWithRewardText]", text.Substring(text.LastIndexOf("> click")));
		}
	}
}
