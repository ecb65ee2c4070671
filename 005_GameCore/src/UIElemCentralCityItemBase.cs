using System.Reflection;
using UnityEngine;

/// <summary>
/// A button of the central city: opens its module on click and shows a popup with a countdown
/// and a red point.
/// </summary>
public abstract class UIElemCentralCityItemBase : MonoBehaviour
{
	public enum PopupState
	{
		Hide,
		Show,
		Waiting,
		Finished
	}

	public enum TimeMode
	{
		Countdown
	}

	public UIButton button;
	public UIBox popup;
	public SpriteText timeLabel;
	public GameObject redPoint;

	private PopupState popupState;
	private int uiId;
	private long endTime;

	public virtual bool HasNotice
	{
		get { return false; }
	}

	/// <summary>
	/// True while the popup state is Hide.
	/// </summary>
	public bool IsHidden
	{
		get { return popupState == PopupState.Hide; }
	}

	protected virtual void Start()
	{
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnButtonClick";
		ChangePopupUIState(popupState);
	}

	public virtual void OnButtonClick()
	{
	}

	public virtual void Update()
	{
	}

	public void ChangePopupUIState(PopupState state)
	{
		popupState = state;
		popup.Hide(state == PopupState.Hide);
		popup.SetState((int)state);
	}

	/// <summary>
	/// Keeps the module id and end time of the click, sets the popup state and calls the named
	/// handler of the script; the time shows as a countdown, the only mode.
	/// </summary>
	public void NotifyButtonClick(MonoBehaviour script, string method, int uiId, long endTime = 0, TimeMode mode = TimeMode.Countdown, PopupState state = PopupState.Hide)
	{
		this.uiId = uiId;
		this.endTime = endTime;
		ChangePopupUIState(state);
		MethodInfo handler = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (handler != null)
			handler.Invoke(script, null);
	}

	/// <summary>
	/// Opens the module of the last click.
	/// </summary>
	protected void OnTempButtonClick()
	{
		SysUIEnv.UIManager.ShowUIModule(uiId);
	}

	/// <summary>
	/// Shows the time left until time (server milliseconds) as hours:minutes:seconds.
	/// </summary>
	public void SetTimeText(long time)
	{
		endTime = time;
		timeLabel.Text = GameCore.LocalText.GetText(System.Math.Max(0, time - SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds));
	}

	/// <summary>
	/// The red point shows while there is a notice or the shown time has not passed yet.
	/// </summary>
	public void SetRedPoint(long serverTime)
	{
		redPoint.SetActive(HasNotice || serverTime < endTime);
	}
}
