using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// Moves the line-up camera between the avatar models: home, onto one avatar, onto the centre one
/// or back to see the links between them. The scroller drags it; oldScrollValue keeps the scroll
/// value of the last frame.
/// </summary>
public class UICameraTranslate : MonoBehaviour
{
	public delegate void ajp(Avatar modelAvatar);

	public enum View
	{
		Home,
		Avatar,
		Center,
		LinkRange
	}

	public UIScroller scroller;
	public Vector2 oldScrollValue;

	private View view;
	private int focusedAvatarId;
	private ajp avatarChanged;

	private void Update()
	{
		if (scroller != null)
			oldScrollValue = scroller.scrollValue;
	}

	// Sets the camera up for a player's line-up, starting from the home view.
	public void gdc(bool animate, Player player, bool cheerOpen)
	{
		TranslateToHome();
	}

	// Who to tell when a drag brings another avatar in front of the camera.
	public void gdd(ajp onAvatarChanged)
	{
		avatarChanged = onAvatarChanged;
	}

	// Turns to the avatar with that resource id (no id: the avatar it showed last).
	public void CameraTranslateToAnim(int resourceId = -1, int fromResourceId = -1, bool cheerActive = false)
	{
		view = View.Avatar;
		if (resourceId != -1)
			focusedAvatarId = resourceId;
	}

	public void FocusOnCenterAvatar()
	{
		view = View.Center;
	}

	public void MoveToLinkRange()
	{
		view = View.LinkRange;
	}

	public void TranslateToHome()
	{
		view = View.Home;
		focusedAvatarId = 0;
	}
}
