using System;
using ClientServerCommon;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The client's local data: the local player, the server time, the areas, the shops' goods, and
	/// the guild questions asked of them.
	/// </summary>
	public class LocalDataBase
	{
		public Player LocalPlayer { get; set; } = new Player();
		public ServerTime ServerTime { get; } = new ServerTime();
		public LocalAreaData LocalAreaData { get; } = new LocalAreaData();
		public GoodsAttrib GoodsAttrib { get; } = new GoodsAttrib();
		public GamingDataManager GamingDataManager { get; } = new GamingDataManager();
		public BattleResultHandler BattleResultHandler { get; } = new BattleResultHandler();
		// The server time (milliseconds) until which the own guild estimates an attack.
		public long GuildCombatEstimateTime { get; set; }
		public bool IsGuildTaskPanelNewVisited { get; set; }

		private GuildCombatData CombatData
		{
			get { return LocalPlayer.GuildData.GuildInfo.GuildCombatData; }
		}

		public int LocalGuildLevel
		{
			get { return LocalPlayer.GuildData.GuildInfo.GuildLevel; }
		}

		/// <summary>
		/// Whether the own guild's combat is still running.
		/// </summary>
		public bool IsSelfInGuildCombat
		{
			get { return CombatData.CombatEndTime > ServerTime.NowMilliseconds; }
		}

		/// <summary>
		/// Whether the guild combat is in the given stage; if not and showTip is set, says so.
		/// </summary>
		public bool IsGuildCombatStage(int stage, bool showTip)
		{
			bool isStage = CombatData.Stage == stage;
			if (!isStage && showTip)
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), GameCore.LocalText.GetText("UIPnlGuildCombat_WrongStage"));
			return isStage;
		}

		/// <summary>
		/// The time of day the guild is protected: invincibleTime before the protection end up to it.
		/// </summary>
		public string InvincibleDuringTimeDescription
		{
			get
			{
				long end = CombatData.TomorrowInvinceTimeEnd;
				long start = end - ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.invincibleTime;
				return GameCore.LocalText.GetText("UIPnlGuildCombatTab_InvincibleTime", ServerTime.ToDateTime(start).ToString("HH:mm"), ServerTime.ToDateTime(end).ToString("HH:mm"));
			}
		}

		/// <summary>
		/// Whether the local player's guild role has the right; if not and showTip is set, says so.
		/// </summary>
		public bool CheckIfRightEnough(int right, bool showTip)
		{
			bool hasRight = ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.IfRoleHasRight(LocalPlayer.GuildData.MiniInfo.RoleId, right);
			if (!hasRight && showTip)
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), GameCore.LocalText.GetText("UIPnlGuild_NoRight"));
			return hasRight;
		}

		public int GetBuildingLevel(int buildingType)
		{
			return LocalPlayer.GuildData.GuildInfo.GetBuildingLevelByBuildingType(buildingType);
		}

		/// <summary>
		/// Whether the mine's owner is still within the mine's invincible minutes after occupying it.
		/// </summary>
		public bool IsOwnerInvincible(MineInfo mine)
		{
			return mine.Owner != null && ServerTime.NowMilliseconds < mine.LastOccupyTime + ConfigDatabase.DefaultCfg.MineConfig.GetMineById(mine.MineId).attrBuff.InvincibleTimeMins * 60000L;
		}

		/// <summary>
		/// Writes what the client keeps between runs (the preferences) to its file.
		/// </summary>
		public void Save(bool force)
		{
			SysPrefs.Inst.Save();
		}
	}
}
