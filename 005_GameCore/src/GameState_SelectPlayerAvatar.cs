/*
 * Blocking state for choosing the player's avatar. OnLoad shows the loading panel, and the panel's
 * callback starts LoadingProgress by name. That coroutine loads the avatar scene, opens UI module
 * 327 and then hides the panel.
 */
using WeldaNix;
using GameCore;
using ClientServerCommon;
using UnityEngine;
using System.Collections;

public class GameState_SelectPlayerAvatar : GameStateBase
{
	#region Inherited methods
	public override bool IsBlockingState
	{
		get
		{
			return true;
		}
	}

	public override void OnLoad()
	{
		base.OnLoad();

		UIPnlLoading.Wrapper_Show(_LoadingSelectPlayerAvatar, null);
	}

	public override void OnEscape()
	{
		GameCore.Logger.Log("GameState_SelectPlayerAvatar.OnEscape");
		Platform.Instance.ExitGame();
	}
	#endregion

	#region Private methods
	private IEnumerator LoadingProgress()
	{
		// Waits one frame before doing any work.
		yield return null;

		int sceneId = ConfigDatabase.DefaultCfg.SceneConfig.selectAvatarSceneId;
		SceneConfig.Scene scene = ConfigDatabase.DefaultCfg.SceneConfig.GetSceneByID(sceneId);
		if (scene == null)
		{
			GameCore.Logger.LogError("Invalid scene Id " + sceneId.ToString("X"));
		}

		// With a missing scene or scene manager, the load is skipped, but the UI module still
		// opens and the panel is still hidden.
		if (scene != null && null != SysSceneManager.Inst)
		{
			yield return SysSceneManager.Inst.LoadLevelAsync(scene.levelName);
		}

		SysUIEnv.UIManager.ShowUIModule(327, new object[0]);

		UIPnlLoading.Wrapper_Hide(false);
	}

	private void _LoadingSelectPlayerAvatar()
	{
		StartCoroutine("LoadingProgress");
	}
	#endregion
}
