using UnityEngine;

/// <summary>
/// A screen or dialog. The UI manager creates it once (Initialize, OnLoad), then shows it with its
/// arguments (OnShow, then the argument-free OnShow that refreshes it) and hides it (OnHide) as
/// often as the game asks; a module covered by a later one is suspended until that one hides.
/// </summary>
public class UIModule : MonoBehaviour
{
	public bool IsLoaded { get; internal set; }

	// Set while a show or hide animation plays; this UI plays none.
	protected bool isPlayingAnim;

	public bool Visible
	{
		get { return gameObject.activeSelf; }
	}

	public bool IsHide
	{
		get { return !Visible; }
	}

	public Transform CachedTransform
	{
		get { return transform; }
	}

	public virtual bool Initialize()
	{
		return true;
	}

	public virtual void OnLoad()
	{
	}

	public virtual bool OnShow(_UILayer layer, params object[] userDatas)
	{
		return true;
	}

	public virtual void OnShow()
	{
	}

	public virtual void OnHide()
	{
	}

	// Hooks for leaving and unloading; modules stay loaded, so nothing calls them here.
	public virtual void OnLeave()
	{
	}

	public virtual void Uninit()
	{
	}

	public virtual void SuspendSceneBehaviour()
	{
	}

	public virtual void ResumeSceneBehaviour()
	{
	}

	public void HideSelf()
	{
		SysUIEnv.UIManager.HideUIModule(GetType());
	}
}
