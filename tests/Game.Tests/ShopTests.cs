/*
 * Logs in as shop accounts and runs open and click scripts on the mystery, gift, prop and
 * score-welfare shops. It checks the dump's labels, tips and requests, the local Player's money
 * and consumables, and the world XML record for the same player. Purchases and changes are checked
 * on both the local side and the world side, so the two stay in step. Some tests split the dump on
 * a marker to look at one step's output alone.
 */
using System.Linq;
using System.Xml.Linq;
using WeldaNix.ClientClass;
using Xunit;

namespace Game.Tests
{
	// The shop screens from the central city, through the server stand-in (world/shop.xml).
	public class ShopTests
	{
		[Fact]
		public void MysteryShopBuysWithSilverAndRefusesWhatItCannotBuy()
		{
			// Rows: good 101 (200 silver), 103 (5000 silver, too dear), 104 (an avatar, a new entry of the player's: 40 gold).
			string text = GameHost.Login("shopper", "secret", 0, "open UIPnlShopMystery\nclick UIPnlShopMystery.itemList[0].buyBtn OnBuyGoodClick\n"
				+ "click UIPnlShopMystery.itemList[1].buyBtn OnBuyGoodClick\nclick UIPnlShopMystery.itemList[2].buyBtn OnBuyGoodClick");
			// Only the countdown's leading digits are matched, so the seconds that tick by during
			// the session don't change the result.
			Assert.Contains("countDownLabel (SpriteText): \"01:5", text);
			Assert.Contains("resetCostLabel (SpriteText): \"Change for 1 Peach Wine\"\n  resetCountLabel (SpriteText): \"Wine held: 2\"", text);
			Assert.Contains("itemList[0].buyBtn (UIButton): \"\" [disabled]", text);
			Assert.Contains("tipLabel (SpriteText): \"Bought.\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Not enough silver\"", text);
			// Splitting on the request name and subtracting one counts the sends. Each of the
			// three clicks sends the request, including the one answered with the silver refusal.
			Assert.Equal(3, text.Split("send CG_MysteryShopBuyReq").Length - 1);
			Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
			// Money is checked on the local player and, as a string attribute, on the world
			// record, so both sides must agree after the purchases.
			Assert.Equal(800, player.GameMoney);
			Assert.Equal(10, player.RealMoney);
			Assert.Equal(3, player.SearchConsumable(0x07020002).Amount);
			Assert.Equal("800", (string)GameHost.WorldPlayer("shopper").Attribute("gameMoney"));
		}

		[Fact]
		public void MysteryGoodIconTipsItsRewardAndCost()
		{
			string text = GameHost.Login("shopper", "secret", 0, "open UIPnlShopMystery\nclick UIPnlShopMystery.itemList[0].goodIcon.border OnGoodIconClick");
			Assert.Contains("tipLabel (SpriteText): \"Stamina Pill x2 for Silver x200\"", text);
		}

		[Fact]
		public void MysteryShopChangesForWineThenGoldUntilTheGoldRunsOut()
		{
			// The changer holds one wine. The first change spends it, and the label then switches
			// to 10 gold with three paid changes left. The second change spends gold and leaves
			// two. The third is refused for lack of gold.
			string text = GameHost.Login("changer", "secret", 0, "open UIPnlShopMystery\nclick UIPnlShopMystery.changeBtn OnChangeClick\n"
				+ "click UIPnlShopMystery.changeBtn OnChangeClick\nclick UIPnlShopMystery.changeBtn OnChangeClick");
			Assert.Contains("resetCostLabel (SpriteText): \"Change for 1 Peach Wine\"\n  resetCountLabel (SpriteText): \"Wine held: 1\"", text);
			Assert.Contains("resetCostLabel (SpriteText): \"Change for 10 Gold\"\n  resetCountLabel (SpriteText): \"Paid changes left: 3\"", text);
			Assert.Contains("resetCountLabel (SpriteText): \"Paid changes left: 2\"", text);
			Assert.Contains("tipLabel (SpriteText): \"The shop has new goods.\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Not enough gold\"", text);
			Assert.Contains("itemList[2]", text);
			Assert.Equal(5, SysLocalDataBase.LocalDataBase.LocalPlayer.RealMoney);
			Assert.Equal(0, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(0x07020001).Amount);
			XElement shop = GameHost.WorldPlayer("changer").Element("MysteryShop");
			// One free change and one paid change are recorded, and the refused third change adds
			// to neither count.
			Assert.Equal(new[] { "1", "1" }, new[] { (string)shop.Attribute("freeTimes"), (string)shop.Attribute("notFreeTimes") });
		}

		[Fact]
		public void GiftAndPropPagesListTheGoodsTheLevelsShow()
		{
			string text = GameHost.Login("shopper", "secret", 0, "open UIPnlShopGift\nopen UIPnlShopProp");
			// Gift: item type 4 (good 3 needs VIP 3); prop: the rest (good 6 is status 5, good 7 another goods type).
			Assert.Contains("[UIPnlShopGift]\n  scrollList[0]: \"Newcomer Gift Pack\"", text);
			Assert.Contains("scrollList[1]: \"Hero Gift Pack\"", text);
			Assert.Contains("[UIPnlShopProp]\n  scrollList[0]: \"Stamina Pill\"", text);
			Assert.Contains("scrollList[1]: \"Refining Stone\"", text);
			// Neither page shows a third row, so each page lists exactly the two goods checked
			// above.
			Assert.DoesNotContain("scrollList[2]", text);
		}

		[Fact]
		public void ScoreWelfareShowsTheTitleAndTheTiersByPoints()
		{
			string text = GameHost.Login("shopper", "secret", 0, "open UIPnlShopScoreWelfare\nclick UIPnlShopScoreWelfare.btnRule RuleButtonOnClick");
			Assert.Contains("currentTitle (SpriteText): \"Regular\"\n  upgradeTip (SpriteText): \"350 more points to become Patron\"", text);
			// Welfare 1 is not picked, 2 is; the second slot of the last row is empty.
			Assert.Contains("welfareList[0].itemBg1AlreadyGot (UIBox): \"\" [state 0] [hidden]\n  welfareList[0].itemBg2AlreadyGot (UIBox): \"\" [state 0]\n", text);
			Assert.Contains("welfareList[1].itemBg2AlreadyGot (UIBox): \"\" [state 0] [hidden]", text);
			Assert.Contains("welfareList[1].itemBg2GetTips (SpriteText): \"\" [hidden]", text);
			// The tip text carries a colour prefix: green for the title the player holds and red
			// for a title above it.
			Assert.Contains("itemBg2GetTips (SpriteText): \"RGBA(0.000, 1.000, 0.000, 1.000)For the Regular title\"", text);
			Assert.Contains("welfareList[1].itemBg1GetTips (SpriteText): \"RGBA(1.000, 0.180, 0.180, 1.000)For the Patron title\"", text);
			Assert.Contains("titleLabel (SpriteText): \"Points and titles\"", text);
		}

		[Fact]
		public void ScoreWelfareCardIsPickedOnlyAtItsTitle()
		{
			string text = GameHost.Login("picker", "secret", 0, "open UIPnlShopScoreWelfare\nwait 1\nclick UIPnlShopScoreWelfare.welfareList[1].btnItem1 CardButtonOnClick\n"
				+ "click UIPnlScoreWelfareChooseCard.cardList[0].border OnCardClick\nclick UIPnlShopScoreWelfare.welfareList[0].btnItem2 CardButtonOnClick\nclick UIPnlScoreWelfareChooseCard.cardList[1].border OnCardClick");
			// Each part follows one "> click" anywhere in the dump, so the indexes count every
			// printed click, not only the four in this script.
			string[] clicks = text.Split("> click");
			// Picking a card for a welfare above the player's title shows the refusal and sends no
			// request.
			Assert.Contains("tipLabel (SpriteText): \"Your title is too low for this welfare.\"", clicks[4]);
			Assert.DoesNotContain("send", clicks[4]);
			Assert.Contains("cardList[1].assetNameLabel (SpriteText): \"Zhao Shan\"", clicks[5]);
			// After a card is picked, row 0's second slot shows its got mark and the card chooser
			// is gone.
			Assert.Contains("welfareList[0].itemBg2AlreadyGot (UIBox): \"\" [state 0]\n", clicks[6]);
			Assert.DoesNotContain("[UIPnlScoreWelfareChooseCard]", clicks[6]);
			Assert.Equal("1", (string)GameHost.WorldPlayer("picker").Elements("IntegrationWelfare").ElementAt(1).Attribute("isPicked"));
		}
	}
}
