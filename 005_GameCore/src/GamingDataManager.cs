using System;
using System.Collections.Generic;
using Protocol = com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Takes up a PVE game the server kept, and shows its board and the step it stopped at; takes the PVE replies into the local
	/// PVE data and shows the screen of the step the game is in.
	/// </summary>
	public class GamingDataManager
	{
		// The sub states the server reports, with their screens; 8 and 9 are a lost and a won battle,
		// and any other sub state shows the board alone.
		public const int SubStateGuess = 2, SubStateBattleLost = 8, SubStateBattleWon = 9, SubStateRandomReward = 6;
		private static readonly Dictionary<int, Type> subStateModules = new Dictionary<int, Type>
		{
			{ SubStateGuess, typeof(UIDlgPVEGuess) },
			{ 3, typeof(UIPnlPVEAttrAddition) },
			{ 4, typeof(UIPnlPVEReward) },
			{ 5, typeof(UIPnlPVERodomReward) },
			{ SubStateRandomReward, typeof(UIDlgPVERandomReward) },
			{ 7, typeof(UIDlgPVEFailed) },
			{ 12, typeof(UIPnlPVELastAddition) },
			{ 13, typeof(UIDlgPVESaveDetail) },
			{ 14, typeof(UIDlgPVEHistoryBest) },
			{ 15, typeof(UIDlgPVEOneKeySweepChooseLevel) },
			{ 16, typeof(UIPnlPVEOneKeySweepAttributeDetail) },
			{ 17, typeof(UIPnlPVESweepAttrSelect) },
			{ SubStateBattleWon, typeof(UIPnlPVEBattleResult) }
		};

		/// <summary>
		/// The gaming data of a PVE reply, kept as the player's last; on an error, null and the error shown.
		/// </summary>
		public PVE_GamingData TakeReply(int result, string errMsg, Protocol.PVE_GamingData gamingData)
		{
			if (result != 0)
			{
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), errMsg);
				if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlPVETranscript)))
					SysUIEnv.UIManager.GetUIModule<UIPnlPVETranscript>().EnableRequest();
				return null;
			}
			return SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.LastPVEGamingData = ToGamingData(gamingData);
		}

		/// <summary>
		/// Takes a PVE reply and, unless it is an error, shows its gaming data.
		/// </summary>
		public void ShowReply(int result, string errMsg, Protocol.PVE_GamingData gamingData)
		{
			PVE_GamingData data = TakeReply(result, errMsg, gamingData);
			if (data != null)
				ShowGamingData(data);
		}

		/// <summary>
		/// Shows the board with the data, and the screen of its sub state; the screens of the other
		/// steps close.
		/// </summary>
		public void ShowGamingData(PVE_GamingData gamingData)
		{
			Type module;
			subStateModules.TryGetValue(gamingData.PveSubState == SubStateBattleLost ? SubStateBattleWon : gamingData.PveSubState, out module);
			foreach (Type other in subStateModules.Values)
				if (other != module)
					SysUIEnv.UIManager.HideUIModule(other);
			UIPnlPVETranscript board = SysUIEnv.UIManager.GetUIModule<UIPnlPVETranscript>();
			if (module == typeof(UIPnlPVEBattleResult))
				board.PlayBattle(gamingData);
			else if (board.Visible)
				board.RefreshBattleView(gamingData);
			else
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVETranscript), gamingData);
			board.EnableRequest();
			if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgPVETranscriptDetail)))
				SysUIEnv.UIManager.GetUIModule<UIDlgPVETranscriptDetail>().RefreshTranscript(gamingData);
			if (module == typeof(UIDlgPVEGuess))
			{
				board.ShowGuessChoice(gamingData);
				SysUIEnv.UIManager.ShowUIModule(module);
			}
			else if (module == typeof(UIDlgPVERandomReward))
				SysUIEnv.UIManager.ShowUIModule(module, ToReward(gamingData.LevelRecordNow.RewardItems));
			else if (module != null && module != typeof(UIPnlPVEBattleResult))
				SysUIEnv.UIManager.ShowUIModule(module, gamingData);
		}

		public static PVE_PlayerData ToPlayerData(Protocol.PVE_PlayerData playerData)
		{
			return playerData == null ? null : new PVE_PlayerData { PrevDayTopPvePoint = playerData.prevDayTopPvePoint };
		}

		public static PVE_GamingData ToGamingData(Protocol.PVE_GamingData g)
		{
			if (g == null)
				return null;
			PVE_GamingData data = new PVE_GamingData
			{
				PveSubState = g.pveSubState, CurPos = g.curPos, CurStep = g.curStep, MaxStep = g.maxStep,
				LevelRecordNow = ToLevelRecord(g.levelRecordNow), LevelRecordHistroy = ToLevelRecord(g.levelRecordHistroy),
				TotalPvePoint = g.totalPvePoint, TotalLeftPvePoint = g.totalLeftPvePoint, TotalBattleCount = g.totalBattleCount,
				LeftBattleCountForAttribute = g.leftBattleCountForAttribute, AttributeExtra = g.attributeExtra, PreparePercent = g.preparePercent,
				PropertyModifierSetFront = ToModifierSet(g.propertyModifierSetFront), PropertyModifierSetBack = ToModifierSet(g.propertyModifierSetBack),
				MaxPveQuickLevel = g.maxPveQuickLevel, SweepFinishLevel = g.sweepFinishLevel, SwepPvePoint = g.swepPvePoint,
				DetailFront = ToModifierSet(g.detailFront), DetailBack = ToModifierSet(g.detailBack),
				SweepRewards = ToLevelRecord(g.sweepReward).RewardItems, ShowTipType = (PVE_GamingData.OpenSkipTipFlag)g.showTipType,
				GuessResult = g.guessResult, GuessDouble = g.guessDouble, HideBattle = g.hideBattle, Record = new CombatRecord()
			};
			data.ThroughLevelReward.Rewards = ToLevelRecord(g.throughLevelReward).RewardItems;
			data.Record.TeamRecords.Add(new TeamRecord { IsWinner = g.isWinner });
			foreach (Protocol.PVE_Grid grid in g.grids)
				data.Grids.Add(new PVE_Grid { Grid_type = grid.grid_type, ResourceId = grid.resourceId });
			data.PvePoints.AddRange(g.pvePoints);
			foreach (Protocol.PVE_AddAttributeDesc a in g.addAttributes)
				data.AddAttributes.Add(new PVE_AddAttributeDesc { PveBuffId = a.pveBuffId, AddPercent = a.addPercent, CostPvePoint = a.costPvePoint });
			return data;
		}

		// A reward key is an asset id, or the text key of experience or gold.
		private static PVE_LevelRecord ToLevelRecord(Protocol.PVE_LevelRecord r)
		{
			PVE_LevelRecord record = new PVE_LevelRecord();
			if (r == null)
				return record;
			record.Level = r.level;
			record.PvePoint = r.pvePoint;
			record.AddAttributeCount = r.addAttributeCount;
			for (int i = 0; i < r.rewardKeys.Count && i < r.rewardCounts.Count; i++)
			{
				int id;
				record.RewardItems.Add(new NestedPair<object, int> { first = int.TryParse(r.rewardKeys[i], out id) ? id : r.rewardKeys[i], second = r.rewardCounts[i] });
			}
			return record;
		}

		private static PVE_PropertyModifierSet ToModifierSet(Protocol.PVE_PropertyModifierSet s)
		{
			PVE_PropertyModifierSet set = new PVE_PropertyModifierSet();
			if (s != null)
				foreach (Protocol.PVE_PropertyModifier m in s.modifiers)
					set.Modifiers.Add(new PVE_PropertyModifier { AttributeType = m.attributeType, AttributeValue = m.attributeValue });
			return set;
		}

		// The items of a reward list as a reward; experience and gold have no item.
		public static Reward ToReward(List<NestedPair<object, int>> items)
		{
			Reward reward = new Reward();
			foreach (NestedPair<object, int> item in items)
				if (item.first is int)
					reward.Consumable.Add(new Consumable { Id = (int)item.first, Amount = item.second });
			return reward;
		}

		public void CreateLocalGamingData(PVE_GamingData gamingData)
		{
			ShowGamingData(gamingData);
		}
	}
}
