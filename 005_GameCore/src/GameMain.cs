using System;
using System.IO;
using ClientServerCommon;
using GameCore;
using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// The start component on the first scene's root object: creates the game's framework, loads the
/// configs and enters the login state.
/// </summary>
public class GameMain : MonoBehaviour
{
	private void Start()
	{
		ConfigDatabase.DefaultCfg = new ConfigDatabase();
		ConfigDatabase.DefaultCfg.Load(Path.Combine(AppContext.BaseDirectory, "Resources", ColorTags.ConfigsFolder));
		SysLocalDataBase.LocalDataBase = new LocalDataBase();
		GameContext.RequestSender = new RequestSender();
		gameObject.AddComponent<Platform>();
		gameObject.AddComponent<UIManager>();
		gameObject.AddComponent<SysGameStateMachine>().EnterGameState<GameState_Login>(null);
	}
}
