using System;

/// <summary>
/// The loading screen shown while a scene loads. Once it is up it calls the caller back to start
/// the load; when it is hidden it calls the second callback to say the load has passed.
/// </summary>
public class UIPnlLoading : UIModule
{
	private Action onPassed;

	public static void Wrapper_Show(Action onShown, Action onPassed)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlLoading), onShown, onPassed);
	}

	// This UI plays no fade, so the screen goes at once either way.
	public static void Wrapper_Hide(bool fade)
	{
		SysUIEnv.UIManager.HideUIModule(typeof(UIPnlLoading));
	}

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		onPassed = userDatas.Length > 1 ? userDatas[1] as Action : null;
		Action onShown = userDatas.Length > 0 ? userDatas[0] as Action : null;
		if (onShown != null)
			onShown();
		return true;
	}

	public override void OnHide()
	{
		base.OnHide();
		if (onPassed != null)
			onPassed();
	}
}
