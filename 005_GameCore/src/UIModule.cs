using UnityEngine;

/// <summary>
/// A screen or dialog. The UI manager creates it once (Initialize), then shows it with its
/// arguments (OnShow) and hides it (OnHide) as often as the game asks.
/// </summary>
public class UIModule : MonoBehaviour
{
	public bool IsLoaded { get; internal set; }

	public virtual bool Initialize()
	{
		return true;
	}

	public virtual bool OnShow(_UILayer layer, params object[] userDatas)
	{
		return true;
	}

	public virtual void OnHide()
	{
	}

	public void HideSelf()
	{
		SysUIEnv.UIManager.HideUIModule(GetType());
	}
}
