using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Game.Tests
{
	// The activity tabs, opened from the central city against the server stand-in's activity.xml.
	public class ActivityTests
	{
		[Fact]
		public void CentralCityItemsShowTheirStateAndOpenTheirTabs()
		{
			// The taps run in the order items 2, 4, 3. The first assertion stops at the
			// countdown's minutes because the seconds depend on when the test runs.
			string text = GameHost.Login("citizen", "secret", 0, "click UIPnlCentralCity.itemList[2].button\nclick UIPnlCentralCity.itemList[4].button\nclick UIPnlCentralCity.itemList[3].button");
			// The boss ends in two hours and its battle interval is ten minutes: it waits for the battle.
			Assert.Contains("--- screen (GameState_CentralCity) ---\n[UIPnlCentralCity]\n  itemList[0]: \"\"\n  itemList[0].button (UIButton): \"\"\n  itemList[0].popup (UIBox): \"\" [state 2]\n  itemList[0].timeLabel (SpriteText): \"01:49:", text);
			// Today's welfare and a single purchase tier are there to take.
			Assert.Contains("itemList[2].popup (UIBox): \"\" [state 1]", text);
			Assert.Contains("itemList[4].popup (UIBox): \"\" [state 1]", text);
			Assert.Contains("send CG_QueryJiangHuWelfareDataReq", text);
			Assert.Contains("[UIPnlActivityJiangHuWelfare]", text);
			Assert.Contains("[UIPnlActivitySinglePurchaseTab]", text);
			// One of the taps asks the UI manager for a module id it has no entry for. The test
			// expects that logged line in place of a panel.
			Assert.Contains("UIManager: no module has id 294", text);
			// Without those activities their items are hidden.
			text = GameHost.Login("fanb", "secret", 0, "");
			Assert.Contains("itemList[2].button (UIButton): \"\" [hidden]", text);
			Assert.Contains("itemList[4].button (UIButton): \"\" [hidden]", text);
		}

		[Fact]
		public void MonthCardTabClaimsTodaysRewardAndListsTheRules()
		{
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityMonthCardTab\nclick UIPnlActivityMonthCardTab.getRewardBtn OnGetClick\nclick UIPnlActivityMonthCardTab.getExplain OnGetRuleClick\nwait 1");
			// The time left is ms until the end date, divided by one day, plus one. Integer
			// division drops the partial day and the +1 counts it as a whole day. For example,
			// 10.3 days left gives 10 + 1 = "11 days left".
			long days = (DateTimeOffset.Parse("2099-01-01Z").ToUnixTimeMilliseconds() - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) / 86400000 + 1;
			Assert.Contains("endTimeText (SpriteText): \"" + days + " days left\"", text);
			Assert.Contains("currentQuotaText (SpriteText): \"450\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Today's month card reward is yours.\"", text);
			// The newline ties the hidden claim button to the received box that follows it on the
			// same panel dump.
			Assert.Contains("getRewardBtn (UIButton): \"\" [hidden]\n  received (UIBox): \"\" [state 0]\n", text);
			Assert.Contains("rulesList[1].ruleText (SpriteText): \"One more sweep a day\"", text);
		}

		[Fact]
		public void ExpiredMonthCardIsBoughtOnlyOncePaid()
		{
			// The same script is used for the unpaid run and for the paid run. The last step
			// confirms the dialog's first button.
			string script = "open UIPnlActivityMonthCardTab\nclick UIPnlActivityMonthCardTab.buyBtn OnBuyClick\nclick UIDlgMessage.buttons[0]";
			string text = GameHost.Login("fanb", "secret", 0, script);
			Assert.Contains("costText (SpriteText): \"Buy a month card for a reward every day.\"", text);
			Assert.Contains("messageLabel (SpriteText): \"Buy the month card for 300?\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Not paid\"", text);
			// Marks a purchase as paid between the two runs. The paid answers therefore appear
			// only in the second transcript, which replaces the first in text.
			GameHost.Pay(7001);
			text = GameHost.Login("fanb", "secret", 0, script);
			// Both checks look only at the text after the last click, the dialog confirmation. The
			// card's new state is read there, not from the panel shown before buying.
			Assert.Contains("endTimeText (SpriteText): \"30 days left\"", text.Substring(text.LastIndexOf("> click")));
			Assert.Contains("getRewardBtn (UIButton): \"\"\n", text.Substring(text.LastIndexOf("> click")));
		}

		[Fact]
		public void SinglePurchaseTiersRefillAfterTheShopAndClaimOncePaid()
		{
			// The tab is opened, left through the recharge button, opened again, then tier 0 is
			// claimed. The first open is what shows the tiers before the shop trip.
			string script = "open UIPnlActivitySinglePurchaseTab\nclick UIPnlActivitySinglePurchaseTab.recharge OnRechargeClick\nopen UIPnlActivitySinglePurchaseTab\nwait 1\nclick UIPnlActivitySinglePurchaseTab.rewardlist[0].getrewardLabel OnGetPickClick";
			string text = GameHost.Login("fan", "secret", 0, script);
			// The tiers are listed at the first show, before any trip to the shop.
			Assert.Contains("rewardlist[0].moneyamountLabel (SpriteText): \"60\"", text.Substring(0, text.IndexOf("> click UIPnlActivitySinglePurchaseTab")));
			Assert.Contains("rewardlist[1].maxpickcountLabel (SpriteText): \"Claimed 1/1\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Not paid\"", text);
			GameHost.Pay(7000);
			// After GameHost.Pay the claim goes through. Tier 0's counter then reads 1/2 in the
			// same transcript.
			text = GameHost.Login("fan", "secret", 0, script);
			Assert.Contains("tipLabel (SpriteText): \"Reward claimed.\"", text);
			Assert.Contains("rewardlist[0].maxpickcountLabel (SpriteText): \"Claimed 1/2\"", text);
		}

		[Fact]
		public void TreasureBowlPaysOnlyOncePaidAndShowsItsRecords()
		{
			// The wait of 2 after paying leaves time for the tab's refreshed state and its record
			// list to appear in the transcript.
			string script = "open UIPnlActivityTreasureBowlTab\nclick UIPnlActivityTreasureBowlTab.activityPartInBtn OnClickPayAndGetRealMoney\nwait 2";
			string text = GameHost.Login("fan", "secret", 0, script);
			Assert.Contains("tipLabel (SpriteText): \"Not paid\"", text);
			GameHost.Pay(7000);
			text = GameHost.Login("fan", "secret", 0, script);
			// While the event runs, the tries left and the next cost are shown.
			Assert.Contains("activityPartInCountLabel (SpriteText): \"2 tries left\"\n", text);
			// The trailing newline makes the match exact, so a longer cost such as "2000" would
			// not pass.
			Assert.Contains("activityCostBtn (UIBox): \"200\" [state 0]\n", text);
			Assert.Contains("recordList[0]: \"Lin paid 100 and got 180\"", text);
		}

		[Fact]
		public void MilestoneTabsShowTheAmountAndTheirSteps()
		{
			// Each tab is opened and given two waits so its data reply is drawn before the next
			// step.
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityProcessRechargeTab\nwait 2\nopen UIPnlActivityProcessSpendTab\nwait 2");
			Assert.Contains("[UIPnlActivityProcessRechargeTab]\n  rechargeCoin (UIBox): \"\" [state 1]\n  leftTimeLabel", text);
			Assert.Contains("closeLabel (SpriteText): \"\" [hidden]\n  rechargeBtn (UIButton): \"\"\n", text);
			// The panel dump order is asserted as well: the done amount comes directly before the
			// first milestone row.
			Assert.Contains("doneAmountLabel (SpriteText): \"250\"\n  itemList[0]: \"\"\n  itemList[0].targetLabel (SpriteText): \"一百\"", text);
			Assert.Contains("itemList[2].targetLabel (SpriteText): \"600\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Spend to reach each step.\"", text);
			// The second account sees the ended event. Its recharge button is hidden right after
			// the close label.
			text = GameHost.Login("fanb", "secret", 0, "open UIPnlActivityProcessRechargeTab\nwait 2");
			Assert.Contains("doneAmountLabel (SpriteText): \"零\"", text);
			Assert.Contains("closeLabel (SpriteText): \"The event has ended.\"\n  rechargeBtn (UIButton): \"\" [hidden]\n", text);
		}

		[Fact]
		public void CycleTabAndSixDoorRulesReadTheirData()
		{
			// The join button opens the cycle detail panel. The rules panel is opened, then closed
			// by its own close button as the last step.
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityCycleTab\nclick UIPnlActivityCycleTab.joinButton OnClickJoinButton\nopen UIPnlActivitySixDoorRules\nwait 1\nclick UIPnlActivitySixDoorRules.closebtn OnClickClose");
			Assert.Contains("currentCycleLable (SpriteText): \"Cycle 二\"\n  freeTimesBase (UIButton): \"x3\"", text);
			Assert.Contains("[UIPnlActivityCycleDetail]", text);
			Assert.Contains("rulelist[1].descLabel (SpriteText): \"The best ten share the prize\"", text);
			// Only the text after the final click is checked, so the rules panel must be gone once
			// it has closed.
			Assert.DoesNotContain("[UIPnlActivitySixDoorRules]", text.Substring(text.LastIndexOf("> click")));
		}

		[Fact]
		public void FirstGetTabListsTheRewardsAndClaimsOneButNotASoldOutOne()
		{
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityFirstGetTab\nwait 1\nclick UIPnlActivityFirstGetTab.firstGetList[0].getReward OnGetRewardClick\nclick UIPnlActivityFirstGetTab.firstGetList[1].getReward OnGetRewardClick");
			// No +1 here: the label shows whole days remaining, rounded down. For example, 10.3
			// days gives "Ends in 10 d ".
			long days = (DateTimeOffset.Parse("2099-01-01Z").ToUnixTimeMilliseconds() - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) / 86400000;
			// Label texts carry their colour markup, printed as RGBA values, so the colours are
			// part of the expected string.
			Assert.Contains("firstGetList[0].timeLabel (SpriteText): \"RGBA(0.314, 0.969, 0.976, 1.000)Ends in " + days + " d ", text);
			Assert.Contains("firstGetList[1].remainCountLabel (SpriteText): \"RGBA(0.812, 0.663, 0.447, 1.000)Left: RGBA(1.000, 1.000, 1.000, 1.000)0\"", text);
			// Everything after the second claim tap. The checks below describe the state once both
			// taps have been handled.
			string last = text.Substring(text.LastIndexOf("> click"));
			Assert.Contains("firstGetList[0].remainCountLabel (SpriteText): \"RGBA(0.812, 0.663, 0.447, 1.000)Left: RGBA(1.000, 1.000, 1.000, 1.000)4\"", last);
			Assert.Contains("firstGetList[0].getReward (UIButton): \"\" [hidden]\n  firstGetList[0].signGot (UIBox): \"\" [state 0]\n", last);
			Assert.Contains("tipLabel (SpriteText): \"Reward claimed.\"", last);
			// The sold-out reward hides its claim button, so the second tap sends nothing.
			Assert.Contains("firstGetList[1].getReward (UIButton): \"\" [hidden]\n  firstGetList[1].signGot (UIBox): \"\" [state 0] [hidden]\n  firstGetList[1].signNoLeft (UIBox): \"\" [state 0]\n", last);
			Assert.DoesNotContain("send", last);
		}

		[Fact]
		public void FirstGetIconPreviewsTheGiftPack()
		{
			// The reward icon's tap opens the gift-pack preview. Its first row lists the pack's
			// contents with their amounts.
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityFirstGetTab\nwait 1\nclick UIPnlActivityFirstGetTab.firstGetList[0].iconBtn OnIconClick");
			Assert.Contains("[UIDlgShopGiftPreview]", text);
			Assert.Contains("rewardList[0].border (UIButton): \"5\"\n  rewardList[0].assetNameLabel (SpriteText): \"Peach Wine\"", text);
		}

		[Fact]
		public void JiangHuWelfareShowsTheOpenRewardAndIsClaimedOnce()
		{
			// The exchange runs after the welfare claims in the same login, so it can spend what
			// the welfare gave.
			string exchange = "\nopen UIPnlActivityDailyExchangeTab\nclick UIPnlActivityDailyExchangeTab.exchangeList[0].exchangeBtn OnExchangeClick";
			string text = GameHost.Login("feast", "secret", 0, "open UIPnlActivityJiangHuWelfare\nclick UIPnlActivityJiangHuWelfare.btnGet OnClickBtnGet\nclick UIPnlActivityJiangHuWelfare.btnGet OnClickBtnGet" + exchange);
			Assert.Contains("textDailyRefreshTime (SpriteText): \"Refreshes daily at 05:00:00\"\n  textActivityTime (SpriteText): \"Noon meal:\nrice and wine\"", text);
			Assert.Contains("rewards[1].border (UIButton): \"2\"\n  rewards[1].assetNameLabel (SpriteText): \"Peach Wine\"", text);
			Assert.Contains("rewards[2].border (UIButton): \"\" [hidden]", text);
			Assert.Contains("tipLabel (SpriteText): \"You got Silver x50, Peach Wine x2\"", text);
			// From the second welfare tap on. The flag set by the first claim must have hidden the
			// button so no purchase request follows.
			string second = text.Substring(text.LastIndexOf("> click UIPnlActivityJiangHuWelfare"));
			Assert.Contains("getFlag (UIBox): \"\" [state 0]\n  btnGet (UIButton): \"\" [hidden]", second);
			Assert.DoesNotContain("send CG_BuyGoodsReq", second);
			// The two Peach Wine given pay for the exchange, on the player's side and the server's.
			Assert.Contains("tipLabel (SpriteText): \"You got Stamina Pill x1\"", text.Substring(text.LastIndexOf("> click")));
			// Reads the client's local database after the script: the local silver matches the 50
			// the welfare tip reports.
			Assert.Equal(50, SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney);
			// The server side is checked too. The feast player's first consumable in the shared
			// world is down to 0 after the exchange.
			Assert.Equal("0", GameHost.World.Elements("Player").Single(p => (int)p.Attribute("id") == 7003).Elements("Consumable").First().Attribute("amount").Value);
		}

		[Fact]
		public void RageAchievementShowsTheScoreCappedAndTheTasksInConfigOrder()
		{
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityRageAchievement\nwait 1\nclick UIPnlActivityRageAchievement.taskList[0].rewardBtn OnItemClick");
			// The score shows against its cap of 100.
			Assert.Contains("textBaoDouValue (SpriteText): \"40/100\"", text);
			Assert.Contains("taskList[0].phaseBox (UIBox): \"\" [state 3]", text);
			Assert.Contains("taskList[1].phaseBox (UIBox): \"\" [state 2]", text);
			Assert.Contains("titleLabel (SpriteText): \"Task rewards\"", text);
			Assert.Contains("rewardList[1].assetNameLabel (SpriteText): \"Gold\"", text);
			// The second account's event has run out: the rest time reads zero and the score sits
			// at the cap.
			text = GameHost.Login("fanb", "secret", 0, "open UIPnlActivityRageAchievement\nwait 1");
			Assert.Contains("textRestTime (SpriteText): \"00:00:00\"\n  textBaoDouValue (SpriteText): \"100/100\"", text);
		}

		[Fact]
		public void DailyExchangeTabExchangesItemsUntilTooFewAreLeft()
		{
			// The exchange step is reused as the separator when the transcript is split below.
			string row = "click UIPnlActivityDailyExchangeTab.exchangeList[0].exchangeBtn OnExchangeClick";
			string text = GameHost.Login("fan", "secret", 0, "open UIPnlActivityDailyExchangeTab\n" + row + "\n" + row);
			Assert.Contains("exchangeList[1].costLabel (SpriteText): \"Give: Refining Stone x5\"\n  exchangeList[1].rewardLabel (SpriteText): \"Get: Peach Wine x3\"", text);
			// Splitting on the step gives the text before the first exchange in clicks[0], after
			// the first in clicks[1], and after the second in clicks[2].
			string[] clicks = text.Split(row);
			Assert.Contains("tipLabel (SpriteText): \"You got Stamina Pill x1\"", clicks[1]);
			Assert.Contains("exchangeList[0].leftCountLabel (SpriteText): \"1 left\"", clicks[1]);
			// One Peach Wine is left of three, and the exchange costs two: the tab tips and sends nothing.
			Assert.Contains("tipLabel (SpriteText): \"Not enough Peach Wine.\"", clicks[2]);
			Assert.DoesNotContain("send", clicks[2]);
			// The server's count is 1, not below it: the refused second exchange never reached the
			// server.
			Assert.Equal("1", GameHost.World.Elements("Player").Single(p => (int)p.Attribute("id") == 7000).Elements("Consumable").First().Attribute("amount").Value);
		}

		[Fact]
		public void CampaignActivityZonesOpenByTheirActivityAndTheLevel()
		{
			// A zone's button sits in the scene data's zone entry, above the zone's name control.
			string taps = string.Concat(Enumerable.Range(0, 3).Select(i => "\nclick UIPnlCampaignActivityScene.activityCampaignNames[" + i + "].activityCampaignInfos[" + i + "].zoneButton"));
			// The taps pair entry i with info i. Splitting on the tap prefix gives the opened
			// scene in steps[0] and each zone tap's result in steps[1] to steps[3].
			string[] steps = GameHost.Login("fan", "secret", 0, "open UIPnlCampaignActivityScene" + taps).Split("> click UIPnlCampaignActivityScene.");
			// Zone 1's open-time label is hidden, while zone 2's label says it opens with its
			// event.
			Assert.Contains("activityCampaignOpenTime[1] (UIButton): \"\" [hidden]\n  activityCampaignOpenTime[2] (UIButton): \"Opens with its event\"\n", steps[0]);
			Assert.Contains("[UIPnlCampaignSceneMid]", steps[1]);
			Assert.Contains("tipLabel (SpriteText): \"Levels 30 to 60 may enter.\"", steps[2]);
			Assert.Contains("tipLabel (SpriteText): \"This zone is closed now.\"", steps[3]);
		}
	}
}
