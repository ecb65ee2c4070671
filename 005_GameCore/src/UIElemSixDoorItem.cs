/*
 * Sets a door icon and a status badge from the door's durability, its repaired flag, and whether
 * server time has passed the activity start.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public class UIElemSixDoorItem : MonoBehaviour
{
	public UIElemAssetIcon door;
	public UIBox doorState;//是否损坏或者维修过
	public UIListItemContainer container;

	public void Refresh(DoorInfo door, bool repaired)
	{
		long startTime = ActivityManager.Instance.GetActivity<GameCore.SixDoorsActivity>().mActivityInfo.SixDoorsTimes.DoingStartTime;
		long endTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;

		this.door.SetData(door.DoorId);

		// The badge is shown first because the last branch hides it. Before the start, or when not
		// repaired, it reads unopened; at full durability it reads repaired; otherwise it is
		// hidden.
		doorState.Hide(false);
		//活动还未开始
		if (endTime < startTime)
		{
			this.doorState.SetState("unopened");
		}
		else if (endTime >= startTime)
		{
			//未开始攻击
			if (!repaired)
			{
				this.doorState.SetState("unopened");
			}
			else if (door.CurrentDurability == door.Durability)
			{
				this.doorState.SetState("repaired");
			}
			else
			{
				doorState.Hide(true);
			}
		}
	}
}
