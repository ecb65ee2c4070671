/*
 * Tests the avatar screens by giving each test its own player. The test deep-copies the world's
 * "warrior" player under a new account and id, optionally alters it, adds it to the shared server
 * world and logs in with a script. Assertions read the transcript, often split at a sent request
 * or reply, so a check sees only the screens drawn after the server answered. Item and WorldPlayer
 * then read the same copy back from GameHost.World to confirm what the server stored. A static
 * counter names the copies, so Item always refers to the copy made by the latest Play.
 */
using System;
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
		/// <summary>
		/// Counts the copies made so far. Each one gets account "warrior" + n and player id 1000 +
		/// n, so no two tests share a player in the world.
		/// </summary>
		private static int copies;

		// The copy may first be changed for the test.
		private static string Play(string script, Action<XElement> change = null)
		{
			// The counter is raised before use: the first copy is warrior1 with id 1001.
			string account = "warrior" + ++copies;
			// The XElement copy constructor copies the whole player element, so the changes below
			// leave the template player untouched.
			XElement player = new XElement(GameHost.WorldPlayer("warrior"));
			player.SetAttributeValue("account", account);
			player.SetAttributeValue("id", 1000 + copies);
			// The change runs before the copy is added to the world, so the login already sees the
			// altered player.
			change?.Invoke(player);
			// The account and player are added together. The login below finds the account by name
			// and password "secret" and plays the copy.
			GameHost.World.Add(new XElement("Account", new XAttribute("name", account), new XAttribute("password", "secret")), player);
			return GameHost.Login(account, "secret", 0, script);
		}

		private static string Item(string kind, string guid, string attribute)
		{
			// Reads the latest copy by the counter. Single throws unless exactly one item of that
			// kind has the guid, and a missing attribute gives null.
			return (string)GameHost.WorldPlayer("warrior" + copies).Elements(kind).Single(e => (string)e.Attribute("guid") == guid).Attribute(attribute);
		}

		[Fact]
		public void EmptySlotTakesAnAvatarFromTheList()
		{
			// Slot 2 is the first open empty one; the list holds Mo Shan, Li Feng and Su Yun.
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.avatarIconList[2].avatarIcon.border\nclick UIPnlSelectAvatarList.okBtn OnOKClick\n"
				+ "click UIPnlAvatar.avatarIconList[2].avatarIcon.border\nclick UIPnlSelectAvatarList.avatarList[1].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			// The health label is drawn from the server's numbers before any change.
			Assert.Contains("healthLabel (SpriteText): \"904\"", text);
			Assert.Contains("avatarList[2].selectBtn", text);
			// The first OK with nothing selected must send nothing, so exactly one change request
			// appears: splitting on it leaves a single tail after Skip(1).
			Assert.Single(text.Split("send CG_AvatarChangeReq").Skip(1));
			// Only the text after the first change reply is checked, where the new avatar is drawn
			// in the slot.
			Assert.Contains("levelLabel (SpriteText): \"Lv.6\"", text.Split("reply GC_AvatarChangeRes")[1]);
			// The server stored the chosen avatar in slot 2.
			Assert.Equal("2", Item("Avatar", "a7", "battlePosition"));
		}

		[Fact]
		public void CheerSlotTakesAnAvatarAndALockedSlotSaysWhy()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.encourage OnEncourageAvatarIconClick\nclick UIPnlAvatar.encourageAvatarList[2].border\n"
				+ "click UIPnlAvatar.encourageAvatarList[1].border\nclick UIPnlSelectAvatarList.avatarList[1].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			Assert.Contains("tipLabel (SpriteText): \"Cheer position 二 is closed.\"", text);
			Assert.Contains("reply GC_CheerAvatarChangeRes", text);
			// The server stored the cheer position as 1.
			Assert.Equal("1", Item("Avatar", "a7", "cheerPosition"));
			// The client's own copy of the avatar agrees with the server's world.
			Assert.Equal(1, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar("a7").CheerPosition);
		}

		[Fact]
		public void EmptyOrnamentSlotTakesAPieceFromTheList()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.ornamentBtn.border OnChangeOrnamentEquipmentClick\nclick UIPnlSelectEquipmentList.alterBtn OnClickAlterEquipment\n"
				+ "click UIPnlAvatar.ornamentBtn.border OnChangeOrnamentEquipmentClick\nclick UIPnlSelectEquipmentList.scrollList[1].itemBgIcon OnAlterClick\nclick UIPnlSelectEquipmentList.alterBtn OnClickAlterEquipment");
			Assert.Contains("scrollList[1].equipName (SpriteText): \"Jade Ring\"", text);
			Assert.Contains("tabButton (UIButton): \"Decoration\" [disabled]", text);
			// Exactly one equip request: the first alter press with no piece chosen sends nothing.
			Assert.Single(text.Split("send CG_EquipChangeReq").Skip(1));
			// The health after the reply includes the ring: 954 against the 904 shown before.
			Assert.Contains("healthLabel (SpriteText): \"954\"", text.Split("reply GC_EquipChangeRes")[1]);
			// The server moved the piece to the first avatar.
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
			// As with equipment, the first OK without a choice sends no request, so only one
			// appears.
			Assert.Single(text.Split("send CG_SkillChangeReq").Skip(1));
			Assert.Contains("defenceLabel (SpriteText): \"125\"", text.Split("reply GC_SkillChangeRes")[1]);
			Assert.Equal("a1", Item("Skill", "s4", "avatar"));
		}

		[Fact]
		public void LineUpDialogSwapsDraggedAvatarsAndRefusesLockedOrCheerSlots()
		{
			// The format fills the list name and slot index. For example, ("cheer", 0) gives
			// UIDlgLineUpAvatars.cheerAvatars[0].avatarIconBtn.border.
			string slot = "UIDlgLineUpAvatars.{0}Avatars[{1}].avatarIconBtn.border ";
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick\ndrag " + string.Format(slot, "cheer", 0) + string.Format(slot, "cheer", 2)
				+ "\ndrag " + string.Format(slot, "lineUp", 0) + string.Format(slot, "cheer", 0) + "\ndrag " + string.Format(slot, "lineUp", 0) + string.Format(slot, "lineUp", 1)
				+ "\nclick UIDlgLineUpAvatars.closeBtn OnClickClose\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick");
			// Cheer slot 2 is locked: it is hidden and disabled, so the first drag onto it does
			// nothing.
			Assert.Contains("cheerAvatars[2].avatarIconBtn.border (UIButton): \"\" [hidden] [disabled]", text);
			Assert.Contains("tipLabel (SpriteText): \"A line-up avatar cannot swap with a cheering one.\"", text);
			// Only the line-up-to-line-up drag is sent. The refused drag onto the cheer slot sends
			// no request.
			Assert.Single(text.Split("send CG_ChangePositionsReq").Skip(1));
			string after = text.Split("reply GC_ChangePositionsRes")[1];
			// Reads the last dialog dump after the reply, the one from reopening, so the swap is
			// seen as stored and not just as dragged.
			Assert.Contains("lineUpAvatars[0].avatarIconBtn.assetNameLabel (SpriteText): \"Lu Qing\"", after.Substring(after.LastIndexOf("[UIDlgLineUpAvatars]")));
			Assert.Contains("lineUpAvatars[1].avatarIconBtn.border (UIButton): \"12\"\n  lineUpAvatars[1].avatarIconBtn.assetNameLabel (SpriteText): \"Han Tie\"", after);
			Assert.Contains("cheerAvatars[0].avatarIconBtn.assetNameLabel (SpriteText): \"Mo Shan\"", after);
			// The server swapped the two avatars' battle positions, 0 and 1.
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
			// The ingot breakthrough's cost label.
			Assert.Contains("ingotCostLabel (SpriteText): \"Costs 2 Spirit Jade\"", text);
			Assert.Contains("tipLabel (SpriteText): \"No more like avatars are needed.\"", text);
			Assert.Contains("originalAvatarHealth (SpriteText): \"Health 904\"", text);
			// The preview shows the new health with the gain in colour markup: 1213 − 904 = 309.
			Assert.Contains("powerUpAvatarHealth (SpriteText): \"Health 1213 RGBA(0.447, 0.910, 0.412, 1.000)+309", text);
			// The server raised the breakthrough level to 1.
			Assert.Equal("1", Item("Avatar", "a1", "breakthrough"));
			// The avatar count after breakthrough: the one like avatar was spent and the refused
			// second pick was not.
			Assert.Equal(7, GameHost.WorldPlayer("warrior" + copies).Elements("Avatar").Count());
		}

		[Fact]
		public void LevelUpPreviewAddsTheFedAvatarsExperience()
		{
			string text = Play("open UIPnlAvatarLevelUpTab a1\nclick UIPnlAvatarLevelUpTab.avatarPageList[0].avatarList[0].avatarIcon.border OnAvatarItemClick\n"
				+ "click UIPnlAvatarLevelUpTab.avatarPageList[0].avatarList[1].avatarIcon.border OnAvatarItemClick");
			// The first fed avatar lifts the preview to level 14 with 90/360 experience.
			Assert.Contains("avatarRunTimeLvLabel (SpriteText): \"Lv.14\"\n  avatarRunTimeExpLabel (SpriteText): \"90/360\"", text);
			// The second fed avatar carries it on to level 15, 90/380.
			Assert.Contains("avatarRunTimeLvLabel (SpriteText): \"Lv.15\"\n  avatarRunTimeExpLabel (SpriteText): \"90/380\"", text);
			Assert.Contains("Costs 500 silver", text);
		}

		[Fact]
		public void MeltingPreviewsThenTurnsEquipmentIntoItems()
		{
			string text = Play("open UIPnlDismantling\nclick UIPnlDismantling.preview OnPreViewClick\nclick UIPnlDismantling.setBtn OnSetBtnClick\n"
				+ "click UIPnlDismantling.preview OnPreViewClick\nclick UIDlgShopGiftPreview.okBtn\nopen UIPnlPlayerInfos");
			// Previewing before choosing anything only tips.
			Assert.Contains("tipLabel (SpriteText): \"Choose equipment to melt first.\"", text);
			Assert.Contains("textEquipName[1] (SpriteText): \"Bronze Sword\"", text);
			Assert.Contains("rewardList[0].border (UIButton): \"9\"\n  rewardList[0].assetNameLabel (SpriteText): \"Iron Shard\"", text);
			Assert.Contains("tipLabel (SpriteText): \"Melted into new items.\"", text);
			Assert.Contains("playerAvatarBreakthrough (UIBox): \"4\"", text);
			// The server's equipment count after melting.
			Assert.Equal(3, GameHost.WorldPlayer("warrior" + copies).Elements("Equipment").Count());
			// The client's count of that consumable matches the 9 shown on the preview's first
			// reward.
			Assert.Equal(9, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(0x07010002).Amount);
		}

		[Fact]
		public void ResourceBarShowsThePlayersStock()
		{
			string text = Play("open UIPnlPlayerInfos");
			// Amounts are drawn with thousands separators.
			Assert.Contains("playerGameMoney (UIBox): \"5,000\"", text);
			Assert.Contains("playerHealth (UIBox): \"40/60\"", text);
			Assert.Contains("playerPower (UIBox): \"8/10\"", text);
			Assert.Contains("playerSoul (UIBox): \"30\"", text);
		}

		// A level-15+ player's 4th line-up avatar stands in the second row (battle position 256).
		[Fact]
		public void SecondRowAvatarShowsOnThePanelAndInTheLineUp()
		{
			// The change moves one avatar into battle position 256 before login.
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.LineUpBtn OnLineUpBtnClick",
				player => player.Elements("Avatar").Single(a => (string)a.Attribute("guid") == "a7").SetAttributeValue("battlePosition", 256));
			// No line of the transcript begins with "! ".
			Assert.DoesNotContain("\n! ", text);
			Assert.Contains("lineUpAvatars[3].avatarIconBtn.assetNameLabel (SpriteText): \"Li Feng\"", text);
		}

		[Fact]
		public void NewPlayersStarterIsHisFirstLineUpAvatar()
		{
			// An account with no player, so the login shows the starter selection first.
			GameHost.World.Add(new XElement("Account", new XAttribute("name", "starter"), new XAttribute("password", "secret")));
			string text = GameHost.Login("starter", "secret", 0, "click UIPnlSelectPlayerAvatar.selectAvatarButton OnClickStartGame\nopen UIPnlAvatar");
			// Once the starter is chosen, the server has given the new player his first avatar.
			XElement avatar = GameHost.WorldPlayer("starter").Element("Avatar");
			Assert.Equal("0", (string)avatar.Attribute("battlePosition"));
			// The starter offered is the one chosen; the screen shows its name a letter a line.
			string name = GameCore.AttributeTextHelper.GetName(GameServer.Handlers.Int(avatar, "resourceId"));
			Assert.Contains("selectAvatarNameLabel (SpriteText): \"" + name + "\"", text);
			string shown = text.Split("> open UIPnlAvatar")[1];
			Assert.Contains("avatarNameLabel (SpriteText): \"" + string.Join("\n", name.ToCharArray()) + "\"", shown);
			Assert.Contains("levelLabel (SpriteText): \"Lv.1\"", shown);
		}

		[Fact]
		public void StarterSkillsAreListedWithTheirBonus()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.passiveSkillBtnMid.border OnChangePassiveMidSkillClick",
				p => p.Add(new XElement("Skill", new XAttribute("guid", "s6"), new XAttribute("resourceId", "0x32000001"), new XAttribute("level", 1))));
			Assert.Contains("skillNameLabel (SpriteText): \"Swift Blade\"", text);
			Assert.Contains("atkAdditon (SpriteText): \"+8\"", text);
			// As above, no line begins with "! ".
			Assert.DoesNotContain("\n! ", text);
		}

		[Fact]
		public void WornEquipmentIsChangedThroughItsInfo()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.weaponBtn.border OnChangeWeaponEquipmentClick\nclick UIPnlEquipmentInfo.changeBtn OnChangeClick\n"
				+ "click UIPnlSelectEquipmentList.scrollList[1].equipIcon.border OnIconClick\nclick UIPnlEquipmentInfo.selectBtn OnSelectClick\nclick UIPnlSelectEquipmentList.alterBtn OnClickAlterEquipment");
			// The info panel for the worn weapon shows its change button and hides its select
			// button.
			Assert.Contains("[UIPnlEquipmentInfo]\n  nameLabel (SpriteText): \"Iron Sword\"\n  levelLabel (SpriteText): \"Lv.5\"\n  changeBtn (UIButton): \"\"\n  selectBtn (UIButton): \"\" [hidden]", text);
			Assert.Contains("send CG_EquipChangeReq", text);
			// The server moved the new weapon to the avatar.
			Assert.Equal("a1", Item("Equipment", "e3", "avatar"));
			// The old weapon's avatar attribute is emptied, not removed. Item would return null if
			// it were gone.
			Assert.Equal("", Item("Equipment", "e1", "avatar"));
		}

		[Fact]
		public void UsedSkillIsChangedThroughItsInfo()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.passiveSkillBtnTop.border OnChangePassiveTopSkillClick\nclick UIPnlSkillInfo.changeBtn OnChangeClick\n"
				+ "click UIPnlSelectSkillList.skillList[1].iconBtn.border OnSkillIconClick\nclick UIPnlSkillInfo.selectBtn OnSelectClick\nclick UIPnlSelectSkillList.okBtn OnOKClick");
			Assert.Contains("[UIPnlSkillInfo]\n  nameLabel (SpriteText): \"Tiger Claw\"\n  levelLabel (SpriteText): \"Lv.2\"\n  changeBtn (UIButton): \"\"\n  selectBtn (UIButton): \"\" [hidden]", text);
			Assert.Contains("send CG_SkillChangeReq", text);
			// The replaced skill no longer belongs to any avatar.
			Assert.Equal("", Item("Skill", "s1", "avatar"));
		}

		[Fact]
		public void LineUpAndCheeringAvatarsAreChangedThroughTheirInfo()
		{
			string text = Play("open UIPnlAvatar\nopen UIPnlAvatarInfo a2\nclick UIPnlAvatarInfo.changeBtn OnChangeClick\nclick UIPnlSelectAvatarList.avatarList[0].selectBtn\n"
				+ "click UIPnlSelectAvatarList.okBtn OnOKClick\nclick UIPnlAvatar.encourage OnEncourageAvatarIconClick\nclick UIPnlAvatar.encourageAvatarList[0].border\n"
				+ "click UIPnlAvatarInfo.changeBtn OnChangeClick\nclick UIPnlSelectAvatarList.avatarList[0].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			Assert.Contains("[UIPnlAvatarInfo]\n  nameLabel (SpriteText): \"Lu Qing\"", text);
			Assert.Contains("[UIPnlAvatarInfo]\n  nameLabel (SpriteText): \"Mo Shan\"", text);
			Assert.Contains("send CG_AvatarChangeReq", text);
			Assert.Contains("send CG_CheerAvatarChangeReq", text);
			// The server writes -1 as the battle position of the replaced line-up avatar.
			Assert.Equal("-1", Item("Avatar", "a2", "battlePosition"));
			// It likewise writes -1 as the cheer position of the replaced cheering avatar.
			Assert.Equal("-1", Item("Avatar", "a3", "cheerPosition"));
		}

		[Fact]
		public void SelectionStaysWithItsAvatarWhenTheLineUpIsResorted()
		{
			// Mo Shan (level 8) takes Han Tie's first slot and is selected; the cheering change resorts the line-up, Lu Qing first.
			string text = Play("open UIPnlAvatar\nopen UIPnlAvatarInfo a1\nclick UIPnlAvatarInfo.changeBtn OnChangeClick\nclick UIPnlSelectAvatarList.avatarList[0].selectBtn\n"
				+ "click UIPnlSelectAvatarList.okBtn OnOKClick\nclick UIPnlAvatar.encourage OnEncourageAvatarIconClick\nclick UIPnlAvatar.encourageAvatarList[0].border\n"
				+ "click UIPnlAvatarInfo.changeBtn OnChangeClick\nclick UIPnlSelectAvatarList.avatarList[0].selectBtn\nclick UIPnlSelectAvatarList.okBtn OnOKClick");
			// The text after the cheering reply still selects the level 8 avatar. Its name is
			// drawn one letter per line.
			Assert.Contains("avatarNameLabel (SpriteText): \"M\no\n \nS\nh\na\nn\"\n  levelLabel (SpriteText): \"Lv.8\"", text.Split("reply GC_CheerAvatarChangeRes")[1]);
		}

		[Fact]
		public void DetailTipsShowTheAttributesAndTheCheering()
		{
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.avatarDetailBtn OnAvatarDetailClick\nclick UIDlgAttributeDetailTip.closeBtn OnClose\n"
				+ "click UIPnlAvatar.encourageDetail OnEncourageDetailClick");
			// The detail tip lists the health figure first.
			Assert.Contains("attributeLabel (SpriteText): \"Health 904", text);
			Assert.Contains("[UIDlgAvatarCheerDetail]\n  avatarLabel (SpriteText): \"Mo Shan\"", text);
		}

		[Fact]
		public void VipTwoOpensTheSecondCheerPosition()
		{
			// The cheer view's second button (the weapon's) stands for the second cheer position.
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.encourage OnEncourageAvatarIconClick\nclick UIPnlAvatar.weaponBtn.border\nclick UIPnlAvatar.encourageAvatarList[1].border",
				p => { p.SetAttributeValue("vipLevel", 2); p.SetAttributeValue("level", 15); p.SetAttributeValue("activeCheerPosition", 0); });
			Assert.Contains("send CG_CheerPositionActiveReq", text);
			Assert.Contains("tipLabel (SpriteText): \"Cheer position opened.\"", text);
			// Once the position is open, a tap on it goes to the avatar list.
			Assert.Contains("[UIPnlSelectAvatarList]", text.Split("> click UIPnlAvatar.encourageAvatarList[1].border")[1]);
			// The server stored 1 as the open cheer position.
			Assert.Equal("1", (string)GameHost.WorldPlayer("warrior" + copies).Attribute("activeCheerPosition"));
		}

		[Fact]
		public void SkillTakenIntoTheMiddleSlotRedrawsThePassiveSlots()
		{
			// Lu Qing uses Stone Skin (s4); Tiger Claw s3 comes before it in the player's skills, so it is drawn first.
			string text = Play("open UIPnlAvatar\nclick UIPnlAvatar.avatarIconList[1].avatarIcon.border OnAvatarIconClick\n"
				+ "click UIPnlAvatar.passiveSkillBtnMid.border OnChangePassiveMidSkillClick\nclick UIPnlSelectSkillList.skillList[1].listItemBgBtn\n"
				+ "click UIPnlSelectSkillList.okBtn OnOKClick\nclick UIPnlAvatar.passiveSkillBtnMid.border OnChangePassiveMidSkillClick");
			// The middle slot's new skill belongs to the second avatar on the server.
			Assert.Equal("a2", Item("Skill", "s3", "avatar"));
			// After the reply, the reopened middle slot shows the skill the avatar used before.
			Assert.Contains("[UIPnlSkillInfo]\n  nameLabel (SpriteText): \"Stone Skin\"", text.Split("reply GC_SkillChangeRes")[1]);
		}

		[Fact]
		public void BreakthroughOfAnAvatarWithoutSkillsShowsItsDefaultSkill()
		{
			string text = Play("open UIPnlAvatarBreakThroughTab a4\nclick UIPnlAvatarBreakThroughTab.ingotBtn OnIngotBreakThroughClick");
			// An avatar with no skills shows its default skill at level 1 in the breakthrough
			// preview.
			Assert.Contains("powerUpSkillLabel (SpriteText): \"Tiger Claw RGBA(0.447, 0.910, 0.412, 1.000)Lv.1\"", text);
			Assert.DoesNotContain("\n! ", text);
		}

		[Fact]
		public void LevelUpTabTipsShowAndCloseReturnsToTheLineUp()
		{
			string text = Play("open UIPnlAvatarLevelUpTab a1\nclick UIPnlAvatarLevelUpTab.avatarPageList[0].avatarList[0].avatarIcon.border OnAvatarItemClick\n"
				+ "click UIPnlAvatarLevelUpTab.closeBtn OnClose", p => p.SetAttributeValue("level", 12));
			Assert.Contains("[UIPnlTipFlow]\n  tipLabel (SpriteText): \"An avatar cannot pass the player's level.\"", text);
			// Only the text after the close is checked: the line-up panel is back and the level-up
			// tab is gone.
			string closed = text.Split("> click UIPnlAvatarLevelUpTab.closeBtn OnClose")[1];
			Assert.Contains("[UIPnlAvatar]", closed);
			Assert.DoesNotContain("[UIPnlAvatarLevelUpTab]", closed);
		}

		[Fact]
		public void ViewingARankedPlayerLeavesThePropShop()
		{
			// The same row rule as in the ranking test: the rows after the higher-scoring players.
			int row = GameHost.World.Elements("Player").Count(p => GameServer.Handlers.Int(p, "score") > 950);
			string text = Play("open UIPnlRankingTab\nclick UIPnlRankingTab.listCtrlRank[" + row + "].playerInforBtn OnPlayerInforClick\nclick UIPnlViewAvatar.x OnClose\nopen UIPnlShopProp",
				p => p.Add(new XElement("Goods", new XAttribute("id", 5), new XAttribute("status", 0))));
			Assert.Contains("reply FC_QueryPlayerAvatarRes", text);
			// The shop opens after the ranking view has closed, with its first row filled.
			Assert.Contains("[UIPnlShopProp]\n  scrollList[0]: \"Refining Stone\"", text);
		}
	}
}
