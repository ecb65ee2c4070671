/*
 * Shows one stretch of tower floors and an avatar that climbs between floor positions. SetupStairs
 * records the first layer and fills or clears the floor icons. SpawnAvatar needs that first layer
 * because it turns an absolute layer into a pose index. StartClimb works out the offset to the
 * next pose, and Update then moves the avatar a share of that offset each frame until it arrives,
 * where it advances the index and goes back to idle. ReleaseAvatar resets the index to -1, which
 * stops further climbing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemTowerAttackStair : MonoBehaviour
{
	public enum StairMode
	{
		Populate,
		/// <summary>
		/// Clear is 2 and no member has the value 1. A mode value that matches neither case only
		/// stores the fields.
		/// </summary>
		Clear = 2
	}

	public const string IDLE_ANIM_NAME = "CombatIdle_Light";
	public const string RUN_ANIM_NAME = "Run_Light";

	public List<UIElemAssetIcon> npcs;
	public List<SpriteText> layers;
	public List<GameObject> avatarPoses;
	public GameObject avatarDock;
	public UIListItemContainer container;
	/// <summary>
	/// Time in seconds that one floor-to-floor move takes in Update.
	/// </summary>
	public Single secondsPerFloor = 0.5f;

	/// <summary>
	/// -1 means no avatar is placed, and HasNextFloor is false then.
	/// </summary>
	private Int32 currentPosIndex = -1;
	private Int32 startLayer;
	private UIElemTowerAttackStair.StairMode stairType;
	private Int32 listIndex;

	private GameObject moveObj;
	private GameObject rotateObj;

	private Avatar playerAvatar;
	private Boolean climbing;
	/// <summary>
	/// Offset from the current pose to the next one, set by CalculateClimbDistance before each
	/// climb.
	/// </summary>
	private Single DOCK_POS_X_DISTANCE;
	private Single DOCK_POS_Y_DISTANCE;

	public Boolean HasAvatar
	{
		get
		{
			return this.playerAvatar != null;
		}
	}

	public Boolean HasNextFloor
	{
		get
		{
			// True only when the avatar stands on a pose that has another pose after it in
			// avatarPoses.
			return this.currentPosIndex >= 0 && this.currentPosIndex + 1 < this.avatarPoses.Count;
		}
	}

	public Int32 StartLayer
	{
		get
		{
			return this.startLayer;
		}
	}

	public UIElemTowerAttackStair.StairMode StairType
	{
		get
		{
			return this.stairType;
		}
	}

	public Int32 CurrentPosIndex
	{
		get
		{
			return this.currentPosIndex;
		}
	}

	public Int32 ListIndex
	{
		get
		{
			return this.listIndex;
		}
	}

	public Boolean IsClimbing
	{
		get
		{
			return this.climbing;
		}
	}

	public void SetupStairs(UIElemTowerAttackStair.StairMode mode, Int32 firstLayer, Int32 index)
	{
		// When the two lists differ in length, it returns before any field changes.
		if (this.npcs.Count != this.layers.Count)
		{
			return;
		}
		this.stairType = mode;
		this.startLayer = firstLayer;
		this.listIndex = index;
		switch (mode)
		{
		case UIElemTowerAttackStair.StairMode.Populate:
			for (Int32 i = 0; i < this.npcs.Count; i++)
			{
				// Turns icons back on that an earlier Clear or a missing floor had switched off.
				if (!this.npcs[i].gameObject.activeSelf)
				{
					this.npcs[i].gameObject.SetActive(true);
				}
				// Slot i shows layer firstLayer + i, so firstLayer 10 gives layers 10, 11 and 12
				// for three slots.
				TowerConfig.Floor floorByLayer = ConfigDatabase.DefaultCfg.TowerConfig.GetFloorByLayer(firstLayer + i);
				// With no config for the layer, the icon is hidden and that slot's layer label is
				// left as it was.
				if (floorByLayer == null)
				{
					this.npcs[i].gameObject.SetActive(false);
				}
				else
				{
					this.npcs[i].SetData(floorByLayer.icon);
					this.npcs[i].border.Data = floorByLayer;
					this.layers[i].Text = LocalText.GetText("UIPnlTowerAttack_LayerName", new object[]
					{
						firstLayer + i
					});
				}
			}
			break;
		case UIElemTowerAttackStair.StairMode.Clear:
			for (Int32 j = 0; j < this.npcs.Count; j++)
			{
				if (this.npcs[j].gameObject.activeSelf)
				{
					this.npcs[j].gameObject.SetActive(false);
				}
			}
			break;
		}
	}

	public void SpawnAvatar(Int32 avatarId, Int32 layer)
	{
		// The two helper objects are created once and then reused for later spawns.
		if (this.moveObj == null)
		{
			this.moveObj = new GameObject();
		}
		if (this.rotateObj == null)
		{
			this.rotateObj = new GameObject();
		}
		ObjectUtility.DestroyAllChildren(this.moveObj);
		ObjectUtility.DestroyAllChildren(this.rotateObj);

		// The pose index is relative to the stretch: with startLayer 10 and layer 12 it is 2. It
		// must be a valid index into avatarPoses.
		this.currentPosIndex = layer - this.startLayer;
		ObjectUtility.DestroyAllChildren(this.avatarDock);
		ObjectUtility.SetParent(this.avatarDock, this.moveObj);
		ObjectUtility.SetParent(this.moveObj, this.rotateObj);
		this.moveObj.transform.localPosition = new Vector3(this.avatarPoses[this.currentPosIndex].transform.localPosition.x, this.avatarPoses[this.currentPosIndex].transform.localPosition.y, this.avatarPoses[this.currentPosIndex].transform.localPosition.z);

		this.playerAvatar = Avatar.Create(avatarId);
		AvatarConfig.Avatar avatarById = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarId);
		// With an unknown id it logs the id in hex and returns before loading, animating or layer
		// setup. playerAvatar is still assigned at that point.
		if (avatarById == null)
		{
			GameCore.Logger.LogError(string.Format("Miss Avatar Setting : Id({0:X})", avatarId));
			return;
		}
		this.playerAvatar.LoadAvatar(avatarById.avatarAssetId, false, false);
		this.PlayAnimation(UIElemTowerAttackStair.IDLE_ANIM_NAME);

		ObjectUtility.SetParent(this.rotateObj, this.playerAvatar.gameObject);
		this.playerAvatar.AvatarObject.transform.localScale = 40 * Vector3.one;
		this.playerAvatar.gameObject.layer = 9;
		// Walks the avatar hierarchy one depth at a time, starting at 1, and sets each child's
		// layer to match the root. It stops at the first depth where GetChildrenAtDepth returns
		// null or an empty list.
		uint depth = 1U;
		List<Transform> list;
		for (; ; )
		{
			list = ObjectUtility.GetChildrenAtDepth(this.playerAvatar.transform, depth);
			for (Int32 i = 0; list != null && i < list.Count; i++)
			{
				list[i].gameObject.layer = 9;
			}
			depth += 1u;
			if (list == null)
			{
				break;
			}
			Int32 count = list.Count;
			if (count <= 0)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Plays the clip through the avatar's controller. It also makes that clip the Animation
	/// component's default clip with auto-play on.
	/// </summary>
	private void PlayAnimation(String animName)
	{
		this.playerAvatar.AnimationController.PlayAnimation(animName);
		this.playerAvatar.AvatarObject.animation.clip = this.playerAvatar.AvatarObject.animation[animName].clip;
		this.playerAvatar.AvatarObject.animation.playAutomatically = true;
	}

	/// <summary>
	/// Only the children of the dock are destroyed, and moveObj and rotateObj are kept for the next
	/// spawn.
	/// </summary>
	public void ReleaseAvatar()
	{
		ObjectUtility.DestroyAllChildren(this.avatarDock);
		this.playerAvatar = null;
		this.currentPosIndex = -1;
		this.climbing = false;
	}

	/// <summary>
	/// Nothing happens without an avatar. On the top pose, climbing is still set, but Update does
	/// not move anything because HasNextFloor is false.
	/// </summary>
	public void StartClimb()
	{
		if (!this.HasAvatar)
		{
			return;
		}
		this.PlayAnimation(UIElemTowerAttackStair.RUN_ANIM_NAME);
		this.CalculateClimbDistance();
		this.climbing = true;
	}

	/// <summary>
	/// For example, pose 2 at (0, 100) and pose 3 at (30, 160) give distances of 30 and 60.
	/// </summary>
	private void CalculateClimbDistance()
	{
		if (!this.HasNextFloor)
		{
			return;
		}
		this.DOCK_POS_X_DISTANCE = this.avatarPoses[this.currentPosIndex + 1].transform.localPosition.x - this.avatarPoses[this.currentPosIndex].transform.localPosition.x;
		this.DOCK_POS_Y_DISTANCE = this.avatarPoses[this.currentPosIndex + 1].transform.localPosition.y - this.avatarPoses[this.currentPosIndex].transform.localPosition.y;
	}

	private void Update()
	{
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		if (this.climbing && this.HasNextFloor)
		{
			// Each frame moves the fraction deltaTime / secondsPerFloor of the offset, in the
			// dock's space. With 0.5 seconds and a deltaTime of 0.02 that is 4% a frame, so about
			// 25 frames.
			this.moveObj.transform.Translate(new Vector3(this.DOCK_POS_X_DISTANCE * (Time.deltaTime / this.secondsPerFloor), this.DOCK_POS_Y_DISTANCE * (Time.deltaTime / this.secondsPerFloor), 0f), this.avatarDock.transform);
			Vector3 localPosition = this.moveObj.transform.localPosition;
			// Arrival is reached when moveObj's local x or y magnitude reaches the offset's
			// magnitude on that axis.
			if (Mathf.Abs(localPosition.x) >= Mathf.Abs(this.DOCK_POS_X_DISTANCE) || Mathf.Abs(this.moveObj.transform.localPosition.y) >= Mathf.Abs(this.DOCK_POS_Y_DISTANCE))
			{
				this.currentPosIndex++;
				this.climbing = false;
				this.PlayAnimation(UIElemTowerAttackStair.IDLE_ANIM_NAME);
			}
		}
	}
}
