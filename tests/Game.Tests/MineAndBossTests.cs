using System.Linq;
using GameCore;
using Xunit;

namespace Game.Tests
{
	// Mines, their helper friends and level sets, the world boss view and the battle results,
	// through the server stand-in (world/mine.xml).
	public class MineAndBossTests
	{
		private static string Miner(string more)
		{
			return GameHost.Login("miner", "secret", 0, more);
		}

		[Fact]
		public void MineInfoShowsARivalsMineAndRobsAnEmptyOne()
		{
			string text = Miner("open UIDlgMineInfo 16\nopen UIDlgMineInfo 18\nclick UIDlgMineInfo.robBtn");
			Assert.Contains("text_hostName (SpriteText): \"Owner:Buddy\"", text);
			Assert.Contains("text_friendName (SpriteText): \"Helpers: Ally/Chum\"", text);
			Assert.Contains("text_restSilver (SpriteText): \"Ore Silver to collect: 10\"", text);
			Assert.Contains("text_time (SpriteText): \"Held for:00:25:00\"", text);
			Assert.Contains("formatBtn (UIButton): \"Close\"", text);
			Assert.Contains("send CF_MineRobReq", text);
			Assert.Contains("text_robBtn (SpriteText): \"Collect\"\n  text_title (SpriteText): \"Silver Vale\"\n  text_avatar (SpriteText): \"Miner\"\n  text_hostName (SpriteText): \"Owner:Miner\"", text);
		}

		[Fact]
		public void CollectingTakesWhatIsLeftOnceOnly()
		{
			string text = Miner("open UIDlgMineInfo 19\nclick UIDlgMineInfo.robBtn");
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
			string text = Miner("open UIDlgMineFriend\nclick UIDlgMineFriend.friendIcon OnFriendIconClick\nclick UIDlgMineChooseFriend.okBtn OnOKClick"
				+ "\nclick UIDlgMineFriend.friendIcon OnFriendIconClick\nclick UIDlgMineChooseFriend.friendList[1].choiceBg OnChoiceClick\nclick UIDlgMineChooseFriend.okBtn OnOKClick");
			Assert.Contains("friendList[0].friendName (SpriteText): \"Buddy\"", text);
			Assert.Contains("friendList[1].choiceBg (UIButton): \"\" [disabled]", text);
			// OK with no friend chosen only closes the dialog.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "send CF_MineChangeAssistFriendReq"));
			Assert.EndsWith("friendList[1].friendName (SpriteText): \"Chum\"\n  friendList[1].friendScore (SpriteText): \"Power 80\"", text.Substring(0, text.LastIndexOf("\n  friendList[1].friendAttr")));
			Assert.Equal("8002 8004", (string)GameHost.World.Element("Player").Parent.Elements("Player").First(p => (string)p.Attribute("name") == "Miner").Attribute("assist"));
		}

		[Fact]
		public void MineLevelListMarksThePlayersLevelRange()
		{
			string text = Miner("open UIDlgMineLevel 12");
			Assert.Contains("levelList[0].textLevel (SpriteText): \"Level 1 to 10\"", text);
			Assert.Contains("levelList[1].textLevel (SpriteText): \"Level 10 to 20\"", text);
		}
	}
}
