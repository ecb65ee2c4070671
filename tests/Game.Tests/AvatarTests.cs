using System.Linq;
using System.Xml.Linq;
using WeldaNix.ClientClass;
using Xunit;

namespace Game.Tests
{
	// The line-up, equipment, skill, breakthrough, level-up and melting screens, through the server
	// stand-in (world/avatar.xml). Each test plays a fresh copy of the player "warrior".
	public class AvatarTests
	{
		private static int copies;

		private static string Play(string script)
		{
			string account = "warrior" + ++copies;
			XElement player = new XElement(WorldPlayer("warrior"));
			player.SetAttributeValue("account", account);
			player.SetAttributeValue("id", 1000 + copies);
			GameHost.World.Add(new XElement("Account", new XAttribute("name", account), new XAttribute("password", "secret")), player);
			return GameHost.Login(account, "secret", 0, script);
		}

		private static XElement WorldPlayer(string account)
		{
			return GameHost.World.Elements("Player").Single(p => (string)p.Attribute("account") == account);
		}

		private static string Item(string kind, string guid, string attribute)
		{
			return (string)WorldPlayer("warrior" + copies).Elements(kind).Single(e => (string)e.Attribute("guid") == guid).Attribute(attribute);
		}

		[Fact]
		public void EmptySlotTakesAnAvatarFromTheList()
		{
			// Slot 2 is the first open empty one; the list holds Mo Shan, Li Feng and Su Yun.
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.avatarIconList[2].avatarIcon.border\nclick UIPnlSelectAvatarList.okBtn OnOKClick\n"
				+ "click UIPnlAvatar.avatarIconList[2].avatarIcon.border\nclick UIPnlSelectAvatarList.avatarList[1].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			Assert.Contains("healthLabel (SpriteText): \"904\"", text);
			Assert.Contains("avatarList[2].selectBtn", text);
			Assert.Single(text.Split("send CG_AvatarChangeReq").Skip(1));
			Assert.Contains("levelLabel (SpriteText): \"Lv.6\"", text.Split("reply GC_AvatarChangeRes")[1]);
			Assert.Equal("2", Item("Avatar", "a7", "battlePosition"));
		}

		[Fact]
		public void CheerSlotTakesAnAvatarAndALockedSlotSaysWhy()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.encourage OnEncourageAvatarIconClick\nclick UIPnlAvatar.encourageAvatarList[2].border\n"
				+ "click UIPnlAvatar.encourageAvatarList[1].border\nclick UIPnlSelectAvatarList.avatarList[1].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			Assert.Contains("tipLabel (SpriteText): \"Cheer position 二 is closed.\"", text);
			Assert.Contains("reply GC_CheerAvatarChangeRes", text);
			Assert.Equal("1", Item("Avatar", "a7", "cheerPosition"));
			Assert.Equal(1, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar("a7").CheerPosition);
		}

		[Fact]
		public void EmptyOrnamentSlotTakesAPieceFromTheList()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.ornamentBtn.border OnChangeOrnamentEquipmentClick\nclick UIPnlSelectEquipmentList.alterBtn OnClickAlterEquipment\n"
				+ "click UIPnlAvatar.ornamentBtn.border OnChangeOrnamentEquipmentClick\nclick UIPnlSelectEquipmentList.scrollList[1].itemBgIcon OnAlterClick\nclick UIPnlSelectEquipmentList.alterBtn OnClickAlterEquipment");
			Assert.Contains("scrollList[1].equipName (SpriteText): \"Jade Ring\"", text);
			Assert.Contains("tabButton (UIButton): \"Decoration\" [disabled]", text);
			Assert.Single(text.Split("send CG_EquipChangeReq").Skip(1));
			Assert.Contains("healthLabel (SpriteText): \"954\"", text.Split("reply GC_EquipChangeRes")[1]);
			Assert.Equal("a1", Item("Equipment", "e4", "avatar"));
		}

		[Fact]
		public void EmptySkillSlotTakesASkillFromTheList()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.passiveSkillBtnMid.border OnChangePassiveMidSkillClick\nclick UIPnlSelectSkillList.okBtn OnOKClick\n"
				+ "click UIPnlAvatar.passiveSkillBtnMid.border OnChangePassiveMidSkillClick\nclick UIPnlSelectSkillList.skillList[0].listItemBgBtn\nclick UIPnlSelectSkillList.okBtn OnOKClick");
			Assert.Contains("skillList[0].skillEquipLabel (SpriteText): \"Used by Lu Qing\"", text);
			Assert.Contains("skillList[1].defAddition (SpriteText): \"+5%\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Lu Qing uses this now.\"", text);
			Assert.Single(text.Split("send CG_SkillChangeReq").Skip(1));
			Assert.Contains("defenceLabel (SpriteText): \"125\"", text.Split("reply GC_SkillChangeRes")[1]);
			Assert.Equal("a1", Item("Skill", "s4", "avatar"));
		}

		[Fact]
		public void LineUpDialogSwapsDraggedAvatarsAndRefusesLockedOrCheerSlots()
		{
			string slot = "UIDlgLineUpAvatars.{0}Avatars[{1}].avatarIconBtn.border ";
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick\ndrag " + string.Format(slot, "cheer", 0) + string.Format(slot, "cheer", 2)
				+ "\ndrag " + string.Format(slot, "lineUp", 0) + string.Format(slot, "cheer", 0) + "\ndrag " + string.Format(slot, "lineUp", 0) + string.Format(slot, "lineUp", 1)
				+ "\nclick UIDlgLineUpAvatars.closeBtn OnClickClose\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick");
			Assert.Contains("cheerAvatars[2].avatarIconBtn.border (UIButton): \"\" [hidden] [disabled]", text);
			Assert.Contains("tipLabel (SpriteText): \"A line-up avatar cannot swap with a cheering one.\"", text);
			Assert.Single(text.Split("send CG_ChangePositionsReq").Skip(1));
			string after = text.Split("reply GC_ChangePositionsRes")[1];
			Assert.Contains("lineUpAvatars[0].avatarIconBtn.assetNameLabel (SpriteText): \"Lu Qing\"", after.Substring(after.LastIndexOf("[UIDlgLineUpAvatars]")));
			Assert.Contains("lineUpAvatars[1].avatarIconBtn.border (UIButton): \"12\"\n  lineUpAvatars[1].avatarIconBtn.assetNameLabel (SpriteText): \"Han Tie\"", after);
			Assert.Contains("cheerAvatars[0].avatarIconBtn.assetNameLabel (SpriteText): \"Mo Shan\"", after);
			Assert.Equal("1", Item("Avatar", "a1", "battlePosition"));
			Assert.Equal("0", Item("Avatar", "a2", "battlePosition"));
		}

		[Fact]
		public void RankingRowShowsAnotherLineUpAndTheMineAddsItsBuffs()
		{
			// Jade Tiger's row follows the players of higher score. Mine 16 (world/mine.xml) is Buddy's: his Su Yun has
			// 100 health alone, times 1.033 for the helpers' scores (250 and 80) and 1.179 for the owner buff held 25 minutes.
			int row = GameHost.World.Elements("Player").Count(p => GameServer.Handlers.Int(p, "score") > 950);
			string[] steps = Play("open UIPnlRankingTab\nclick UIPnlRankingTab.listCtrlRank[" + row + "].playerInforBtn OnPlayerInforClick\n"
				+ "click UIPnlViewAvatar.avatarList[2].avatarIcon.border OnAvatarIconClick\nclick UIPnlViewAvatar.avatarList[1].avatarIcon.border OnAvatarIconClick\n"
				+ "click UIPnlViewAvatar.x OnClose\nopen UIDlgMineInfo 16\nclick UIDlgMineInfo.formatBtn").Split("\n> ").Reverse().ToArray();
			Assert.Contains("send CF_QueryPlayerAvatarReq", steps[6]);
			Assert.Contains("avatarName (SpriteText): \"Han Tie\"", steps[5]);
			Assert.Contains("healthLabel (SpriteText): \"1546\"", steps[5]);
			Assert.Contains("avatarName (SpriteText): \"Lu Qing\"", steps[4]);
			Assert.Contains("attackLabel (SpriteText): \"210\"", steps[4]);
			Assert.Contains("avatarName (SpriteText): \"Su Yun\"", steps[1]);
			Assert.Contains("healthLabel (SpriteText): \"122\"", steps[1]);
		}

		[Fact]
		public void BreakthroughSpendsOneLikeAvatarAndRefusesASecond()
		{
			string text = Play("open UIPnlAvatarBreakThroughTab a1\nclick UIPnlAvatarBreakThroughTab.avatarList[0].avatarIcon.border OnAvatarItemClick\n"
				+ "click UIPnlAvatarBreakThroughTab.avatarList[1].avatarIcon.border OnAvatarItemClick\nclick UIPnlAvatarBreakThroughTab.ingotBtn OnIngotBreakThroughClick");
			Assert.Contains("ingotCostLabel (SpriteText): \"Costs 2 Spirit Jade\"", text);
			Assert.Contains("tipLabel (SpriteText): \"No more like avatars are needed.\"", text);
			Assert.Contains("originalAvatarHealth (SpriteText): \"Health 904\"", text);
			Assert.Contains("powerUpAvatarHealth (SpriteText): \"Health 1213 RGBA(0.447, 0.910, 0.412, 1.000)+309", text);
			Assert.Equal("1", Item("Avatar", "a1", "breakthrough"));
			Assert.Equal(7, WorldPlayer("warrior" + copies).Elements("Avatar").Count());
		}

		[Fact]
		public void LevelUpPreviewAddsTheFedAvatarsExperience()
		{
			string text = Play("open UIPnlAvatarLevelUpTab a1\nclick UIPnlAvatarLevelUpTab.avatarPageList[0].avatarList[0].avatarIcon.border OnAvatarItemClick\n"
				+ "click UIPnlAvatarLevelUpTab.avatarPageList[0].avatarList[1].avatarIcon.border OnAvatarItemClick");
			Assert.Contains("avatarRunTimeLvLabel (SpriteText): \"Lv.14\"\n  avatarRunTimeExpLabel (SpriteText): \"90/360\"", text);
			Assert.Contains("avatarRunTimeLvLabel (SpriteText): \"Lv.15\"\n  avatarRunTimeExpLabel (SpriteText): \"90/380\"", text);
			Assert.Contains("Costs 500 silver", text);
		}

		[Fact]
		public void MeltingPreviewsThenTurnsEquipmentIntoItems()
		{
			string text = Play("open UIPnlDismantling\nclick UIPnlDismantling.preview OnPreViewClick\nclick UIPnlDismantling.setBtn OnSetBtnClick\n"
				+ "click UIPnlDismantling.preview OnPreViewClick\nclick UIDlgShopGiftPreview.okBtn\nopen UIPnlPlayerInfos");
			Assert.Contains("tipLabel (SpriteText): \"Choose equipment to melt first.\"", text);
			Assert.Contains("textEquipName[1] (SpriteText): \"Bronze Sword\"", text);
			Assert.Contains("rewardList[0].border (UIButton): \"9\"\n  rewardList[0].assetNameLabel (SpriteText): \"Iron Shard\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Melted into new items.\"", text);
			Assert.Contains("playerAvatarBreakthrough (UIBox): \"4\"", text);
			Assert.Equal(3, WorldPlayer("warrior" + copies).Elements("Equipment").Count());
			Assert.Equal(9, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(0x07010002).Amount);
		}

		[Fact]
		public void ResourceBarShowsThePlayersStock()
		{
			string text = Play("open UIPnlPlayerInfos");
			Assert.Contains("playerGameMoney (UIBox): \"5,000\"", text);
			Assert.Contains("playerHealth (UIBox): \"40/60\"", text);
			Assert.Contains("playerPower (UIBox): \"8/10\"", text);
			Assert.Contains("playerSoul (UIBox): \"30\"", text);
		}

		// A level-15+ player's 4th line-up avatar stands in the second row (battle position 256).
		[Fact]
		public void SecondRowAvatarShowsOnThePanelAndInTheLineUp()
		{
			XElement player = new XElement(WorldPlayer("warrior"));
			player.SetAttributeValue("account", "secondrow");
			player.SetAttributeValue("id", 1098);
			player.Elements("Avatar").Single(a => (string)a.Attribute("guid") == "a7").SetAttributeValue("battlePosition", 256);
			GameHost.World.Add(new XElement("Account", new XAttribute("name", "secondrow"), new XAttribute("password", "secret")), player);
			string text = GameHost.Login("secondrow", "secret", 0, "open UIPnlAvatar\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick");
			Assert.DoesNotContain("\n! ", text);
			Assert.Contains("lineUpAvatars[3].avatarIconBtn.assetNameLabel (SpriteText): \"Li Feng\"", text);
		}
	}
}
