using UnityEngine;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// An avatar (hero): the player's data of it, and its 3-D model in scenes. There is no renderer and
	/// no model art, so the model is a blank object that keeps what the game sets on it.
	/// </summary>
	public class Avatar
	{
		public int ResourceId { get; set; }
		public string Guid { get; set; }
		public LevelAttrib LevelAttrib { get; set; } = new LevelAttrib();
		public int BreakthoughtLevel { get; set; }
		// A negative position means the avatar is not in the line-up.
		public int BattlePosition { get; set; }
		public int CheerPosition { get; set; }
		public int AttributePoint { get; set; }

		// The avatar as the server sends it.
		public static Avatar From(com.weldanix.corgi.protocol.Avatar a)
		{
			return new Avatar { Guid = a.guid, ResourceId = a.resourceId, LevelAttrib = new LevelAttrib { Level = a.level, Experience = a.experience },
				BreakthoughtLevel = a.breakthoughtLevel, BattlePosition = a.battlePosition, CheerPosition = a.cheerPosition, AttributePoint = a.attributePoint };
		}

		/// <summary>
		/// The line-up cell (row, column) as one battle position number.
		/// </summary>
		public static int ComposeBattlePosition(int row, int column)
		{
			return (row << 8) | column;
		}

		public static Avatar Create(int avatarId)
		{
			Avatar avatar = new Avatar();
			avatar.AvatarId = avatarId;
			avatar.gameObject = new GameObject("Avatar_" + avatarId.ToString("X"));
			avatar.AnimationController = new AnimationControl(avatar);
			avatar.rawModelComponent = new RawModel(avatar);
			return avatar;
		}

		public int AvatarId { get; private set; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		// The loaded model under gameObject; null until LoadAvatar.
		public GameObject AvatarObject { get; private set; }
		public AnimationControl AnimationController { get; private set; }
		private int loadedAssetId;
		public RawModel rawModelComponent { get; private set; }

		// The two flags are loading options of the model art, which is missing here.
		public void LoadAvatar(int assetId, bool option1, bool option2)
		{
			if (AvatarObject != null)
				Object.Destroy(AvatarObject);
			loadedAssetId = assetId;
			AvatarObject = new GameObject("Model_" + assetId.ToString("X"));
			AvatarObject.layer = gameObject.layer;
			AvatarObject.transform.parent = gameObject.transform;
		}

		public bool EnsureInited(int assetId)
		{
			if (AvatarObject == null || loadedAssetId != assetId)
				LoadAvatar(assetId, false, false);
			return AvatarObject != null;
		}

		public bool Play(string animationName)
		{
			return rawModelComponent.IsClipExist(animationName) && AvatarObject.animation.Play(animationName);
		}

		public void SetLayer(int layer)
		{
			gameObject.layer = layer;
			if (AvatarObject != null)
				AvatarObject.layer = layer;
		}

		public void Destroy()
		{
			Object.Destroy(gameObject);
		}

		/// <summary>
		/// Plays the model's animations.
		/// </summary>
		public class AnimationControl
		{
			private readonly Avatar avatar;

			public AnimationControl(Avatar avatar)
			{
				this.avatar = avatar;
			}

			public void PlayAnimation(string animationName)
			{
				avatar.Play(animationName);
			}
		}

		/// <summary>
		/// The model's own component: which animation clips it holds.
		/// </summary>
		public class RawModel
		{
			private readonly Avatar avatar;

			public RawModel(Avatar avatar)
			{
				this.avatar = avatar;
			}

			public bool IsClipExist(string clipName)
			{
				return avatar.AvatarObject != null && avatar.AvatarObject.animation.GetClip(clipName) != null;
			}
		}
	}
}
