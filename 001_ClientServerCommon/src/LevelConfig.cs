/*
 * Describes level caps and level tables as a protobuf-net contract. levels holds experience, VIP
 * level and upgrade money per row. playerLevels pairs each player level with description text, a
 * UI type and the function ids it unlocks. giveMeFiveConfig groups tip levels, a reward set id and
 * per-device URL strings. GetPlayerLevelByOpenFunciton is the only lookup, and it scans
 * playerLevels. The ProtoMember numbers are wire tags, so renumbering or reusing one breaks
 * reading data that was already serialized.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class LevelConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public int playerMaxLevel { get; set; }
		[ProtoMember(2)]
		public int avatarMaxLevel { get; set; }
		[ProtoMember(3)]
		public int equipmentMaxLevel { get; set; }
		/// <summary>
		/// Rows carry no level field of their own, so their only order is list order, which
		/// protobuf-net fills in the order the entries appear in the data.
		/// </summary>
		[ProtoMember(4)]
		public List<Level> levels { get { return _levels; } }
		private readonly List<Level> _levels = new List<Level>();
		[ProtoMember(5)]
		public List<PlayerLevel> playerLevels { get { return _playerLevels; } }
		private readonly List<PlayerLevel> _playerLevels = new List<PlayerLevel>();
		[ProtoMember(6)]
		public GiveMeFiveConfig giveMeFiveConfig { get; set; }

		// The player level that opens this function; 0 when no level lists it.
		public int GetPlayerLevelByOpenFunciton(int function)
		{
			// Checks entries in list order, not by level value. If function 7 is listed under
			// level 20 and later under level 10, the result is 20.
			foreach (var playerLevel in playerLevels)
				if (playerLevel.openFuncitons.Contains(function))
					return playerLevel.playerLevel;
			return 0;
		}

		/// <summary>
		/// Getter-only lists such as tipPlayerLevels are filled by protobuf-net adding into the
		/// instance created here, so they are never null.
		/// </summary>
		[ProtoContract]
		public class GiveMeFiveConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<int> tipPlayerLevels { get { return _tipPlayerLevels; } }
			private readonly List<int> _tipPlayerLevels = new List<int>();
			[ProtoMember(2)]
			public int rewardSetId { get; set; }
			[ProtoMember(3)]
			public List<UrlSetting> urlSettings { get { return _urlSettings; } }
			private readonly List<UrlSetting> _urlSettings = new List<UrlSetting>();
			[ProtoMember(4)]
			public bool enable { get; set; }

			[ProtoContract]
			public class UrlSetting : IExtensible
			{
				[ProtoMember(1)]
				public int device { get; set; }
				[ProtoMember(2)]
				public string value { get; set; } = "";

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Level : IExtensible
		{
			[ProtoMember(1)]
			public int playerExp { get; set; }
			[ProtoMember(2)]
			public int avatarExp { get; set; }
			[ProtoMember(3)]
			public int equipmentExp { get; set; }
			[ProtoMember(4)]
			public int skillExp { get; set; }
			[ProtoMember(5)]
			public int vipLevel { get; set; }
			[ProtoMember(6)]
			public int equipmentUpgradeMoney { get; set; }
			[ProtoMember(7)]
			public int avatarUpgradeMoney { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class PlayerLevel : IExtensible
		{
			[ProtoMember(1)]
			public int playerLevel { get; set; }
			[ProtoMember(2)]
			public string levelUpDesc { get; set; } = "";
			[ProtoMember(3)]
			public int linkedUIType { get; set; }
			[ProtoMember(4)]
			public List<int> openFuncitons { get { return _openFuncitons; } }
			private readonly List<int> _openFuncitons = new List<int>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
