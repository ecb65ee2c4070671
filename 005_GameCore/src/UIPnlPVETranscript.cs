/*
 * Drives the PVE board panel. RefreshBattleView fills the level header, the grid icons and the
 * event message from a PVE_GamingData. InitDiretion places arrow effects on up to four neighbours
 * of the current cell and records the direction each one means. A grid click sends that direction
 * in a GridSelectAction and blocks further clicks until EnableRequest is called. PlayBattle
 * refreshes or opens the panel, then after a short delay either shows a win or lose tip and sends
 * a battle action, or passes the data to the battle result handler. New-player tutorial state is
 * shown per cell and torn down on hide or on a grid click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using static ClientServerCommon.PveConfig;
using GameCore;

/// <summary>
/// Pve剧情界面.
/// </summary>
public partial class UIPnlPVETranscript : UIModule
{
	/// <summary>
	/// Cells are stored row by row, so index i sits at row i / 5 and column i % 5; index 7 is row
	/// 1, column 2.
	/// </summary>
	const int GridCountPerRow = 5;
	/// <summary>
	/// Neighbours whose Grid_type equals this value get no arrow and no entry in gridDir_GridMap.
	/// </summary>
	const int IdlePositionGridType = 8;
	/// <summary>
	/// UI module id of the tutorial panel that HideTutorialUI closes when it is shown.
	/// </summary>
	const int PnlTutorialUIID = 325;
	
	public SpriteText pveLevelLabel;
	public SpriteText pveLeftStep;
	public SpriteText pveRemainingTime;
	public SpriteText pveLeftScore;
	public SpriteText pveTotalScore;
	public UIButton viewDetailBtn;
	
	public List<UIElemPVEChessGridItem> chessGrids;
	public UIElemPVEChessGridItem startGridItem;
	public UIElemPVEChessGridItem endGridItem;
	public GameObjectPool directionEffectPool;
	/// <summary>
	/// Board cells that got an arrow in the last InitDiretion call; ShowGuessChoice disables and
	/// re-enables their buttons.
	/// </summary>
	List<UIElemPVEChessGridItem> enabledGrid = new List<UIElemPVEChessGridItem>();
	bool requestResponded = true;//防止在请求过程中点击
	/// <summary>
	/// Objects returned by AddDirectionEffect; their FXController children are destroyed at the
	/// start of the next InitDiretion so old arrows do not stay on screen.
	/// </summary>
	List<GameObject> effectParents = new List<GameObject>();
	/// <summary>
	/// Maps each selectable neighbour's PVE_Grid to its GridDir value; OnGridItemClick looks up the
	/// clicked cell's data here to pick the direction to send.
	/// </summary>
	Dictionary<PVE_Grid, int> gridDir_GridMap;
	
	public SpriteText pveEventStateMsg;
	public AutoSpriteControlBase pveEventStateBg;
	
	/// <summary>
	/// Tutorial steps for the current cell, with preIndex and tutorialObj tracking the shown step;
	/// HideTutorialUI resets all three.
	/// </summary>
	List<GameTutorialAction> actions;
	int preIndex = -1;
	GameObject tutorialObj;
	/// <summary>
	/// Seconds, in scaled time, that StartBattle waits before calling OpenBattle.
	/// </summary>
	private static float delayTimeForBattle = 0.5f;
	public override void OnHide()
	{
		base.OnHide();
		// Tutorial objects and the tutorial panel are torn down whenever this panel hides.
		HideTutorialUI();
	}
	//全量下PVE界面
	public void RefreshBattleView(PVE_GamingData pve_GamingData)
	{
		InitPVELevelTitle(pve_GamingData);
		// Also rebuilds the arrows and the direction map, so a full refresh replaces the previous
		// position's choices.
		InitPVEGridItems(pve_GamingData);
		InitPVEResultMessage(pve_GamingData);
	}
	
	//接剧情.
	public void PlayBattle(PVE_GamingData pve_GamingData)
	{
		if(Visible)
		{
		 	RefreshBattleView(pve_GamingData);
		}
		else
		{
			// When hidden, the data is passed as a show argument instead of being drawn here.
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVETranscript), new object[]{ pve_GamingData });
		}
		
		// Stopping by name cancels a pending delay from an earlier call, so only the latest data
		// reaches OpenBattle.
		StopCoroutine("StartBattle");
		if(gameObject.activeSelf)
		{
		 	StartCoroutine("StartBattle",pve_GamingData);
		}
		else
		{
			// Unity cannot start a coroutine on an inactive object, so the result is opened at
			// once without the delay.
			OpenBattle(pve_GamingData);
		}
	}
	
	IEnumerator StartBattle(PVE_GamingData pve_GamingData)
	{
		yield return new WaitForSeconds(delayTimeForBattle);
		
		OpenBattle(pve_GamingData);
	}
	
	void OpenBattle(PVE_GamingData a)
	{
		// With HideBattle set no battle is shown: a tip gives the outcome and an action is sent to
		// the server.
		if (a.HideBattle)
		{
			bool isWin = false;
			if (a != null)
			{
				// The outcome for the tip is taken from the first team record.
				isWin = a.Record.TeamRecords[0].IsWinner;
			}
			if (isWin)
			{
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[]{ LocalText.GetText("UIPnlPVEBattleResult_Tip_BattleWin") });
			}
			else
			{
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[]{ LocalText.GetText("UIPnlPVEBattleResult_Tip_BattleLose") });
			}
			// The action sent depends only on PveSubState: value 9 sends BattleWinAction and any
			// other value BattleLoseAction, apart from the tip chosen above.
			if (a.PveSubState == 9)
			{
				GameContext.RequestSender.Send(new BattleWinAction());
			}
			else
			{
				GameContext.RequestSender.Send(new BattleLoseAction());
			}
		}
		else
		{
			// Otherwise the battle result flow takes over with the same data.
			SysLocalDataBase.LocalDataBase.BattleResultHandler.ContinueOpenBattleResultPveMulti(a);
		}

	}

	/// <summary>
	///Pve等级区域的刷新.
	/// </summary>
	/// <param name="pve_GamingData">Pve_ game record.</param>
	void InitPVELevelTitle(PVE_GamingData pve_GamingData)
	{
		//显示当前等级
		
		if (pve_GamingData.LevelRecordNow.Level <= 0)
		{
			// Level 0 and below show the new player label instead of a number.
			pveLevelLabel.Text = LocalText.GetText("UIPnlPVETranscript_Label_NewPlayer");
		}else{
			pveLevelLabel.Text = LocalText.GetText("UIPnlPVETranscript_Label_Level", new object[]{ pve_GamingData.LevelRecordNow.Level });
		}
		//显示剩余步数
		pveLeftStep.Text = LocalText.GetText("UIPnlPVETranscript_Label_LeftStep", new object[]{ pve_GamingData.MaxStep - pve_GamingData.CurStep });
		//显示剩余验证战斗次数
		pveRemainingTime.Text = LocalText.GetText("UIPnlPVETranscript_Label_AttrExchange", new object[]{ pve_GamingData.LeftBattleCountForAttribute });
		
		pveTotalScore.Text = pve_GamingData.TotalPvePoint.ToString();
		pveLeftScore.Text = LocalText.GetText("UIPnlPVETranscript_Label_LeftScore", new object[]{ pve_GamingData.TotalLeftPvePoint });
		// Stores the data on the button so OnViewDetailClick can pass it to the detail dialog.
		viewDetailBtn.Data = pve_GamingData;
	}
	
	/// <summary>
	/// 关卡数据的刷新.
	/// </summary>
	/// <param name="pve_GamingData">Pve_ game record.</param>
	void InitPVEGridItems(PVE_GamingData pve_GamingData)
	{
		//获取棋盘格子
		bool isNewPlayer = pve_GamingData.LevelRecordNow.Level == 0;
		// Walks only as far as the shorter of the data grids and the board cells; the cell at
		// CurPos gets the Position state, every other drawn cell MoveFinished.
		int i = 0;
		while(i < pve_GamingData.Grids.Count && i < chessGrids.Count)
		{
			PVE_Grid chessDataGrid = pve_GamingData.Grids[i];
			UIElemPVEChessGridItem.GridState state = UIElemPVEChessGridItem.GridState.MoveFinished;
			if(i == pve_GamingData.CurPos)
			{
				state = UIElemPVEChessGridItem.GridState.Position;
			}else
			{
				state = UIElemPVEChessGridItem.GridState.MoveFinished;
			}
			chessGrids[i].SetIcon(chessDataGrid, state, isNewPlayer);
			i++;
		}

		//新手引导引导按钮显示
		PVEData pveData = SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData;
		// isFirst is true when there is no previous game data or when the previous data's cell at
		// CurPos has ResourceId 0; if the previous grid list is null or too short it stays false.
		bool isFirst = false;
		if(pveData.LastPVEGamingData!=null)
		{
			if(pveData.LastPVEGamingData.Grids != null && pveData.LastPVEGamingData.Grids.Count > pve_GamingData.CurPos)
			{
				isFirst = pveData.LastPVEGamingData.Grids[pve_GamingData.CurPos].ResourceId == 0;
			}
		}else{
			isFirst = true;
		}
		isFirst = isFirst && pve_GamingData.PveSubState != 10 && pve_GamingData.PveSubState != 11; // 暂时不展开送礼、团战的引导

		// isFirst becomes the glow flag for the arrows and Level <= 0 the combat flag.
		gridDir_GridMap = InitDiretion(pve_GamingData.CurPos, pve_GamingData.Grids, isFirst, pve_GamingData.LevelRecordNow.Level <= 0);
		
		if(isFirst)
		{
			// ShowTutorialUI returns at once unless the level is 0 or below.
			ShowTutorialUI(pve_GamingData.LevelRecordNow.Level, pve_GamingData.CurPos);
		}
	}
	
	Dictionary<PVE_Grid,int> InitDiretion(int currentIndex,List<PVE_Grid> grids, bool glow)
	{
		// Forwards with combat set to false.
		return InitDiretion(currentIndex,grids,glow,false);
	}
	Dictionary<PVE_Grid,int> InitDiretion(int currentIndex, List<PVE_Grid> grids, bool glow, bool combat)
	{
		// All arrow state from the previous position is dropped before new arrows are placed.
		enabledGrid.Clear();
		
		foreach(GameObject obj in effectParents)
		{
			FXController fxController = obj.GetComponentInChildren<FXController>();
			if(fxController != null)
			{
				Destroy(fxController.gameObject); //reset
			}
		}
		
		effectParents.Clear();
		Dictionary<PVE_Grid, int> map = new Dictionary<PVE_Grid, int>();
		// Up is one row back, so it exists when the index minus 5 is not negative; from index 7
		// that is cell 2.
		if(currentIndex - GridCountPerRow >= 0){
			if(grids[currentIndex - GridCountPerRow].Grid_type != IdlePositionGridType){
				GameObject newParent = chessGrids[currentIndex - GridCountPerRow].AddDirectionEffect(directionEffectPool.AllocateItem(), glow, combat);
				enabledGrid.Add(chessGrids[currentIndex - GridCountPerRow]);
				effectParents.Add(newParent);
				map.Add(grids[currentIndex - GridCountPerRow], (int)GridDir.Up);
			}
		}
		// Down is one row on, bounded by the data grid count; from index 7 that is cell 12 when
		// there are more than 12 grids.
		if(currentIndex + GridCountPerRow < grids.Count){
			if(grids[currentIndex + GridCountPerRow].Grid_type != IdlePositionGridType){
				GameObject newParent = chessGrids[currentIndex + GridCountPerRow].AddDirectionEffect(directionEffectPool.AllocateItem(), glow, combat);
				enabledGrid.Add(chessGrids[currentIndex + GridCountPerRow]);
				effectParents.Add(newParent);
				map.Add(grids[currentIndex + GridCountPerRow], (int)GridDir.Down);
			}
		}
		// Left also needs the column to be above 0, so index 5 at column 0 does not wrap to index
		// 4 at the end of the row above.
		if(currentIndex - 1 >= 0 && (currentIndex % GridCountPerRow) - 1 >= 0){
			if(grids[currentIndex - 1].Grid_type != IdlePositionGridType){
				GameObject newParent = chessGrids[currentIndex - 1].AddDirectionEffect(directionEffectPool.AllocateItem(), glow, combat);
				enabledGrid.Add(chessGrids[currentIndex - 1]);
				effectParents.Add(newParent);
				map.Add(grids[currentIndex - 1], (int)GridDir.Left);
			}
		}
		// Right needs the column to be below 4, so index 9 does not wrap to index 10 on the next
		// row.
		if(currentIndex + 1 < grids.Count && (currentIndex % GridCountPerRow) + 1 < GridCountPerRow){
			if(grids[currentIndex + 1].Grid_type != IdlePositionGridType){
				GameObject newParent = chessGrids[currentIndex + 1].AddDirectionEffect(directionEffectPool.AllocateItem(), glow, combat);
				enabledGrid.Add(chessGrids[currentIndex + 1]);
				effectParents.Add(newParent);
				map.Add(grids[currentIndex + 1], (int)GridDir.Right);
			}
		}
		return map;
	}
	
	/// <summary>
	/// 关卡结果的刷新.
	/// </summary>
	/// <param name="pve_GamingData">Pve_ game record.</param>
	void InitPVEResultMessage(PVE_GamingData pve_GamingData)
	{
		// Each setter writes its message into PVEData and redraws, so an empty string clears an
		// earlier message.
		if(pve_GamingData.GuessDouble)
		{
			string message = LocalText.GetText("UIPnlPVETranscript_Guess_ScoreReward");
			SetGuessEventState(message);
		}else{
			SetGuessEventState(string.Empty);
		}
		if(pve_GamingData.AttributeExtra != 0)
		{
			// A negative AttributeExtra picks the down text and a positive one the up text; the
			// value itself is the format argument.
			string msg = LocalText.GetText(pve_GamingData.AttributeExtra < 0 ? "UIPnlTipFlow_Tip_PVEAttrDown" : "UIPnlTipFlow_Tip_PVEAttrUP", new object[]{ pve_GamingData.AttributeExtra });
			SetAttrEventState(msg);
		}else{
			SetAttrEventState(string.Empty);
		}
		InitPveEventState();
	}
	
	
	void OnRankClick(UIButton btn)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVERank), new object[0]);
	}
	void OnLineUpClick(UIButton btn)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgLineUpAvatars), new object[0]);
	}
	
	void OnGridItemClick(UIButton btn)
	{
		// Drops clicks while a move request is waiting for its response.
		if(!requestResponded)
			return;
		
		PVE_Grid pve_Grid = btn.Data as PVE_Grid;
		// Further clicks are ignored until EnableRequest is called, so one move is sent per server
		// response; both are done before sending, as the response may come within the send.
		requestResponded = false;
		HideTutorialUI();
		//发送指令
		GameContext.RequestSender.Send(new GridSelectAction(gridDir_GridMap[pve_Grid]));
	}
	
	//重置requestResponded
	public void EnableRequest()
	{
		// Lets the next grid click through once the move response has been handled.
		requestResponded = true;
	}
	
	//猜拳胜利状态
	public void SetGuessEventState(string message)
	{
		// Kept on the player's PVEData rather than on the panel, so the message lasts across
		// refreshes until replaced.
		SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEGuessEventState = message;
		
		InitPveEventState();
	}
	//属性验证状态
	public void SetAttrEventState(string message)
	{
		SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEAttrEventState = message;
		
		InitPveEventState();
	}
	
	void InitPveEventState()
	{
		// Both states empty: clear the text, show the background as white and stop.
		if(SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEGuessEventState.Equals(string.Empty))
		{
			if(SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEAttrEventState.Equals(string.Empty))
			{
				pveEventStateMsg.Text = string.Empty;
				pveEventStateBg.ShowAsWhite(true);
				return;
			}
		}
		
		pveEventStateBg.ShowAsWhite(false);
		string showMessage = string.Empty;
		// A single non-empty state is shown alone; when both are set the guess message comes
		// first, on its own line.
		if(SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEAttrEventState.Equals(string.Empty))
		{
			showMessage = SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEGuessEventState;
		}else if(SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEGuessEventState.Equals(string.Empty)){
			showMessage = SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEAttrEventState;
		}else{
			showMessage = SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEGuessEventState + "\n"
							+ SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEAttrEventState;
		}
		pveEventStateMsg.Text = showMessage;
		// Background height follows the drawn text: label top minus label bottom, plus half a
		// character size.
		pveEventStateBg.SetSize(pveEventStateBg.width, pveEventStateMsg.TopLeft.y - pveEventStateMsg.BottomRight.y + pveEventStateMsg.characterSize/2);
	}

	public void ShowGuessChoice (PVE_GamingData pve_GamingData)
	{
		// Buttons stay blocked while the delayed refresh is pending.
		foreach(UIElemPVEChessGridItem grid in enabledGrid)  
		{  
			grid.itemBtn.controlIsEnabled = false;
		}
		
		// Restarting cancels an earlier pending refresh so only the latest data is applied.
		StopCoroutine("CoroutineShowPVEGuessChosse");
		StartCoroutine("CoroutineShowPVEGuessChosse", pve_GamingData);
	}
	
	IEnumerator CoroutineShowPVEGuessChosse(PVE_GamingData pve_GamingData)
	{
		yield return new WaitForSeconds(0.5f);
		RefreshGridItems(pve_GamingData);

		foreach(UIElemPVEChessGridItem grid in enabledGrid)  
		{  
			// After RefreshGridItems has run, each button gets back the state kept in its
			// isEnabled field.
			grid.itemBtn.controlIsEnabled = grid.isEnabled;
		}
	}

	void OnViewDetailClick(UIButton btn)
	{
		PVE_GamingData pve_GamingData = btn.Data as PVE_GamingData;
		SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgPVETranscriptDetail), new object[]{ pve_GamingData });
	}

	void ShowTutorialUI(int currentLevel, int currentPos)
	{
		if(currentLevel > 0)
		{
			return;
		}
	
		// Steps come from the PVE config for this cell position; preIndex is reset so
		// OnUpdateTutorialPos starts from the first step.
		actions = ConfigDatabase.DefaultCfg.PveConfig.GetGridTutorialByPos(currentPos).tutorialActions;
		preIndex = -1;    //reset preIndex
		OnUpdateTutorialPos();
	}
	
	void HideTutorialUI()
	{
		actions = null;
		preIndex = -1;
		// Destroys the current tutorial object if one exists.
		if(tutorialObj != null) Destroy(tutorialObj);
		
		//Hide
		if (SysUIEnv.UIManager.IsUIModuleShown(PnlTutorialUIID))
			SysUIEnv.UIManager.HideUIModule(PnlTutorialUIID);
	}
}
