using UnityEngine;

public partial class UIDlgGuildLucyWheel
{
	private const float Deceleration = 300f;
	private const float LastRoundSpeed = 180f;

	/// <summary>
	/// Slows the arrow down; on its last round it stops on the reward's angle and shows the reward.
	/// </summary>
	private void Stop()
	{
		if (isStop)
			return;
		if (!isLastRound)
		{
			speed = Mathf.Max(speed - Deceleration * Time.deltaTime, LastRoundSpeed);
			isLastRound = speed <= LastRoundSpeed;
			return;
		}
		// The arrow turns clockwise, so its angle falls towards the reward's angle.
		float left = (arrow.eulerAngles.z - angle + 360f) % 360f;
		if (left > speed * Time.deltaTime)
			return;
		arrow.eulerAngles = new Vector3(0f, 0f, angle);
		speed = 0f;
		isStop = true;
		ShowRewardResult(this);
	}
}
