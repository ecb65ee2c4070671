/*
 * Blocking state that replays a world boss battle. SetData must run first, because it builds the
 * BossBattleContext that OnUpdate, RefreshPlayer and LoadingStep use. OnEnter sends the
 * enter-battle request, and OnLoad shows the loading panel with two callbacks. The first starts
 * LoadingStep, and the second ends the loading phase and tells BossResultView. Each frame,
 * OnUpdate plays the newest queued challenge once the context is playing, not ready and complete,
 * and ShowResult sends results to BossResultView or to the ranking dialog depending on the loading
 * phase.
 */
using WeldaNix;
using GameCore;
using ClientServerCommon;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class GameState_ViewBossBattle : GameStateBase
{
	public sealed class ChallengeData
	{
		public int ChallengeId;
		public int HitCount;
		public string PlayerName;
		public float BonusDamage;
		public float DamageRate;
		public float Damage;
		public int Round;
		public float MinScale = 1f;
		public float MaxScale = 1f;
		public float MaxValue = 100f;
	}

	public sealed class ViewBossBattleData
	{
		public int Id;
		public string Name;
		public int Level;
		public int Rank;
		public WorldBoss_ActiveState_ViewBattle BattleState;
		public float MinScale = 1f;
		public float MaxScale = 1f;
		public float MaxHP = 100f;
		public float MaxPoints = 100f;
	}

	private float bossMaxHP = 0;
	public float BossMaxHP { get { return bossMaxHP; } }

	private ViewBossBattleData viewBossBattleData = null;
	public ViewBossBattleData ViewBattleData { get { return viewBossBattleData; } }
	public WorldBoss_ActiveState_ViewBattle ActiveBattleState { get { return viewBossBattleData.BattleState; } }

	private BossBattleContext viewBossBattlePlayer;
	public BossBattleContext Player { get { return viewBossBattlePlayer; } }

	/// <summary>
	/// Public, and nothing in this class adds to it; callers queue challenges here, and OnUpdate
	/// uses only the last entry.
	/// </summary>
	public List<ChallengeData> challengeDatas = new List<ChallengeData>();

	/// <summary>
	/// Stays true from construction until the panel's second callback runs; ShowResult chooses its
	/// path by it.
	/// </summary>
	private bool isLoading = true;

	public override bool IsBlockingState
	{
		get
		{
			return true;
		}
	}

	public override void SetData(object data)
	{
		base.SetData(data);
		// Data of any other type leaves this null, and the getters and loading that read
		// BattleState then fail.
		viewBossBattleData = data as ViewBossBattleData;

		viewBossBattlePlayer = new BossBattleContext(viewBossBattleData);
	}

	public override void OnLoad()
	{
		UIPnlLoading.Wrapper_Show(_LoadingSelectPlayerAvatar, _LoadingScenePass);
	}

	public override void OnEscape()
	{
		GameCore.Logger.Log("GameState_ViewBossBattle.OnEscape");
	}

	public void ShowResult(WorldBoss_ActiveState_ViewResult battleResult)
	{
		// While loading, the result goes to BossResultView; afterwards its ranking is shown at once.
		if(isLoading)
		{
			BossResultView.ShowBattleResult(battleResult);
		}
		else
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgWorldBossRanking), battleResult.RankAndReward, battleResult.FriendFeed);
		}
	}

	public override void OnEnter()
	{
		GameContext.RequestSender.Send(new EnterBattleRequest());
	}

	public override void OnUpdate()
	{
		base.OnUpdate();

		viewBossBattlePlayer.UpdateByGameState();

		if (viewBossBattlePlayer.IsPlaying())
		{
			if(challengeDatas.Count > 0)
			{
				if(!viewBossBattlePlayer.IsReady)
				{
					if (viewBossBattlePlayer.IsComplete)
					{
						// With three queued challenges, only the third is played; the first two
						// are dropped when the list is cleared.
						ChallengeData nextChallenge = challengeDatas[challengeDatas.Count - 1];
						challengeDatas.Clear();

						if (nextChallenge != null)
						{
							// The value given is Damage plus BonusDamage; for example, Damage 500
							// and BonusDamage 50 pass 550.
							viewBossBattlePlayer.SetBossHP(nextChallenge.Damage + nextChallenge.BonusDamage);

							viewBossBattlePlayer.PlayChallageAction(nextChallenge);
						}
					}
				}
			}
		}
	}

	private IEnumerator LoadingStep()
	{
		SceneConfig.Scene scene = ConfigDatabase.DefaultCfg.SceneConfig.GetSceneByID(viewBossBattleData.BattleState.SceneId);
		if (scene == null)
		{
			// The id is logged as eight hex digits, and the panel below is still hidden even when
			// the scene is missing.
			GameCore.Logger.LogError("Invalid scene Id " + viewBossBattleData.BattleState.SceneId.ToString("X8"));
		}

		if (scene != null && null != SysSceneManager.Inst)
		{
			yield return SysSceneManager.Inst.LoadLevelAsync(scene.levelName);
		}

		// The panel is hidden before InitBattle, so the battle starts in a visible scene.
		UIPnlLoading.Wrapper_Hide(false);

		viewBossBattlePlayer.InitBattle();
	}

	public void RefreshPlayer()
	{
		viewBossBattlePlayer.UpdateCurrentBattleData();
	}

	// 加载场景增加进度条
	private void _LoadingSelectPlayerAvatar()
	{
		// Stopping first keeps a repeated callback from running two scene loads at once.
		StopCoroutine("LoadingStep");
		StartCoroutine("LoadingStep");
	}

	private void _LoadingScenePass()
	{
		// From here on, ShowResult opens the ranking dialog directly.
		isLoading = false;

		BossResultView.SetIsWaitLoadingFinished();
	}
}
