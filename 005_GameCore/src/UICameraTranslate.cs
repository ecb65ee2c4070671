using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// Moves the line-up camera between the avatar models: home, onto one avatar, onto the centre one
/// or back to see the links between them. There is no camera art here, so a move changes nothing
/// that is shown. The scroller drags it; oldScrollValue keeps the scroll value of the last frame.
/// </summary>
public class UICameraTranslate : MonoBehaviour
{
	public delegate void AvatarChangedHandler(Avatar modelAvatar);

	public UIScroller scroller;
	public Vector2 oldScrollValue;

	private void Update()
	{
		if (scroller != null)
			oldScrollValue = scroller.scrollValue;
	}

	// Sets the camera up for a player's line-up, starting from the home view.
	public void SetupPlayer(bool animate, Player player, bool cheerOpen)
	{
	}

	// Who to tell when a drag brings another avatar in front of the camera.
	public void SetAvatarChangedHandler(AvatarChangedHandler onAvatarChanged)
	{
	}

	// Turns to the avatar with that resource id (no id: the avatar it showed last).
	public void CameraTranslateToAnim(int resourceId = -1, int fromResourceId = -1, bool cheerActive = false)
	{
	}

	public void FocusOnCenterAvatar()
	{
	}

	public void MoveToLinkRange()
	{
	}

	public void TranslateToHome()
	{
	}
}
