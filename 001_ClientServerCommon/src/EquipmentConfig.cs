/*
 * Equipment data is loaded from XML into three lists and then linked. ConstructLogicData points
 * each Equipment at the Suite with a matching id, so it must run after the lists are filled.
 * Lookups by id or quality level scan their list in order. _Type maps the equipment kinds to
 * numbers through a TypeNameContainer, and the other nested types are protobuf contracts for the
 * records the lists hold.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class EquipmentConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Equipment> equipments { get { return _equipments; } }
		private readonly List<Equipment> _equipments = new List<Equipment>();
		[ProtoMember(2)]
		public List<Suite> suites { get { return _suites; } }
		private readonly List<Suite> _suites = new List<Suite>();
		[ProtoMember(3)]
		public List<BreakthroughSetting> breakthroughSettings { get { return _breakthroughSettings; } }
		private readonly List<BreakthroughSetting> _breakthroughSettings = new List<BreakthroughSetting>();

		/// <summary>
		/// Scans the list in order: the first equipment with this id wins, and null means no match.
		/// </summary>
		public Equipment GetEquipmentById(int id)
		{
			foreach (var item in equipments)
				if (item.id == id)
					return item;
			return null;
		}

		/// <summary>
		/// Returns the first setting whose qualityLevel matches, or null; any later duplicates are
		/// never reached.
		/// </summary>
		public BreakthroughSetting GetBreakthroughSettingByQualityLevel(int qualityLevel)
		{
			foreach (var item in breakthroughSettings)
				if (item.qualityLevel == qualityLevel)
					return item;
			return null;
		}

		public override void ConstructLogicData(ConfigDatabase cfgDB, int fileFormat)
		{
			base.ConstructLogicData(cfgDB, fileFormat);
			// Checks every suite for every equipment, so when two suites share an id the later one
			// in suites wins. An equipment with no match keeps its previous suite value, which is
			// null on a fresh load. suite is not a [ProtoMember], so this step must run again
			// after protobuf deserialization.
			foreach (var equipment in equipments)
				foreach (var suite in suites)
					if (suite.id == equipment.suiteId)
						equipment.suite = suite;
		}

		public class _Type : TypeNameContainer<_Type>
		{
			public const int Unknown = 0;
			public const int Weapon = 1;
			public const int Armor = 2;
			public const int Decoration = 3;

			/// <summary>
			/// Registers the three named kinds. &amp;= does not short-circuit, so every
			/// RegisterType call runs, and the result is true only if all three returned true.
			/// Unknown (0) is not registered.
			/// </summary>
			public static bool Initialize()
			{
				bool bResult = true;
				bResult &= RegisterType(@"Weapon", Weapon);
				bResult &= RegisterType(@"Armor", Armor);
				bResult &= RegisterType(@"Decoration", Decoration);
				return bResult;
			}
		}

		[ProtoContract]
		public class EquipScorll : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Equipment : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int type { get; set; }
			[ProtoMember(3)]
			public int qualityLevel { get; set; }
			[ProtoMember(4)]
			public int suiteId { get; set; }
			/// <summary>
			/// Filled from child elements named growthAttributes or GrowthAttribute, each loaded as
			/// its own GrowthAttribute.
			/// </summary>
			[ProtoMember(5)]
			public List<GrowthAttribute> growthAttributes { get { return _growthAttributes; } }
			private readonly List<GrowthAttribute> _growthAttributes = new List<GrowthAttribute>();

			// The suite whose id is suiteId, set by EquipmentConfig.ConstructLogicData; null when none.
			public Suite suite { get; set; }

			[ProtoContract]
			public class EquipmentAsset : IExtensible
			{

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class StoneSlot : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Suite : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public List<Assemble> assembles { get { return _assembles; } }
			private readonly List<Assemble> _assembles = new List<Assemble>();

			[ProtoContract]
			public class Assemble : IExtensible
			{
				[ProtoMember(1)]
				public int requiredCount { get; set; }
				/// <summary>
				/// This member is class-typed, so the XML loader builds it from a child element
				/// named modifierSet; without one it stays null.
				/// </summary>
				[ProtoMember(2)]
				public PropertyModifierSet modifierSet { get; set; }

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
