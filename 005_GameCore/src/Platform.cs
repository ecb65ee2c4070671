using System;
using System.IO;
using System.Xml.Linq;
using GameCore;
using UnityEngine;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

/// <summary>
/// The platform layer: account login and registration, state reports and leaving the game.
/// </summary>
public class Platform : MonoBehaviour
{
	public static Platform Instance { get; private set; }

	// The account's login token, handed to the area server.
	public string Token { get; private set; }

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Logs in at the account server that the local setting names; on success the areas it lists
	/// are offered for selection.
	/// </summary>
	public void Login(string account, string password, bool remember, int mode)
	{
		GameCore.Logger.Log("Platform.Login account=" + account + " password=" + new string('*', password.Length));
		Protocol.AC_LoginRes res = ConnectAccountServer() ? (Protocol.AC_LoginRes)GameContext.RequestSender.Exchange(new Protocol.CA_LoginReq { localLoginReq = new Protocol.CA_LoginReq.LocalLoginReq { account = account, password = password } }) : null;
		if (res == null || res.result != 0)
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), res == null ? "Cannot connect to the server" : res.errMsg);
			return;
		}
		if (remember)
		{
			SysPrefs.Inst.UserName = account;
			SysPrefs.Inst.HavAccount = true;
		}
		Token = res.token;
		SysLocalDataBase.LocalDataBase.LocalAreaData.AreaList.Clear();
		foreach (Protocol.Area area in res.areas)
		{
			SysLocalDataBase.LocalDataBase.LocalAreaData.AreaList.Add(new Area { AreaID = area.areaId, AreaName = area.areaName, InterfaceServerIP = area.ip, Port = area.port, Nun = area.playerCount });
		}
		SysGameStateMachine.Instance.EnterGameState<GameState_SelectArea>(null);
	}

	/// <summary>
	/// Creates the account at the account server, then logs in with it.
	/// </summary>
	public void Register(string account, string password, bool remember, int mode)
	{
		GameCore.Logger.Log("Platform.Register account=" + account + " password=" + new string('*', password.Length));
		Protocol.AC_CreateAccountRes res = ConnectAccountServer() ? (Protocol.AC_CreateAccountRes)GameContext.RequestSender.Exchange(new Protocol.CA_CreateAccountReq { account = account, password = password }) : null;
		if (res == null || res.result != 0)
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), res == null ? "Cannot connect to the server" : res.errMsg);
			return;
		}
		Login(account, password, remember, mode);
	}

	private bool ConnectAccountServer()
	{
		XElement server = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", ColorTags.LocalDataFolder, "Server.xml"));
		return GameContext.RequestSender.Connect((string)server.Attribute("ip"), (int)server.Attribute("port"));
	}

	public void Change_Login()
	{
		SysGameStateMachine.Instance.EnterGameState<GameState_Login>(null);
	}

	public void UploadCurrentState(bool loggedIn)
	{
		GameCore.Logger.Log("Platform.UploadCurrentState " + loggedIn);
	}

	public void ExitGame()
	{
		Application.Quit();
	}

	// The platform's own login view is the account dialog here.
	public void ShowLogin()
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgLogin));
	}

	// Whether the platform's objects over the guild scene are shown.
	public bool GuildScenceObjVisable { get; private set; }

	public void SetGuildScenceObjVisable(bool visable)
	{
		GuildScenceObjVisable = visable;
	}

	// No social platform is joined, so its popup stays hidden.
	public UIElemCentralCityItemBase.PopupState GetFacebookPopupState()
	{
		return UIElemCentralCityItemBase.PopupState.Hide;
	}

	public enum UserReportType
	{
		CREATEROLE,
		FIRST_CREATE_ROLE,
	}

	/// <summary>
	/// Reports of the player's progress to the platform; with no platform service they go to the log.
	/// </summary>
	public static class PlatformManager
	{
		public static void ClientReportUserData(UserReportType type, string roleName, object roleId, int roleLevel, string areaName, object areaId)
		{
			GameCore.Logger.Log("Platform report " + type + " role=" + roleName + "(" + roleId + ") level=" + roleLevel + " area=" + areaName + "(" + areaId + ")");
		}
	}
}
