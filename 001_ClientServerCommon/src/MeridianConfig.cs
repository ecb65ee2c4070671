/*
 * Describes meridian data as a protobuf-net contract. The root holds meridianBuffs and a single
 * meridianConfigSet. That set nests MeridianConfigSetting entries, each pairing a qualityLevel
 * with a list of MeridianGroup. Meridian carries an id, a buff id, a name, a level and a list of
 * CostSet. Buff, MeridianBuff, MeridianGroup and MeridianSet declare no members.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class MeridianConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<MeridianBuff> meridianBuffs { get { return _meridianBuffs; } }
		private readonly List<MeridianBuff> _meridianBuffs = new List<MeridianBuff>();
		/// <summary>
		/// This reference property has no initializer, so it stays null when the data lacks field
		/// 2. The list properties, by contrast, are created up front.
		/// </summary>
		[ProtoMember(2)]
		public MeridianConfigSet meridianConfigSet { get; set; }

		/// <summary>
		/// With no ProtoMember fields, any fields present in the data for this message map to no
		/// property and land in the extension object instead. The same holds for MeridianBuff,
		/// MeridianGroup and MeridianSet.
		/// </summary>
		[ProtoContract]
		public class Buff : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Meridian : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int meridianBuffId { get; set; }
			[ProtoMember(3)]
			public string name { get; set; } = "";
			[ProtoMember(4)]
			public int level { get; set; }
			/// <summary>
			/// The list starts empty, and the deserializer appends each CostSet entry in the order
			/// it appears in the data.
			/// </summary>
			[ProtoMember(5)]
			public List<CostSet> costSets { get { return _costSets; } }
			private readonly List<CostSet> _costSets = new List<CostSet>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class MeridianBuff : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class MeridianConfigSet : IExtensible
		{
			[ProtoMember(1)]
			public List<MeridianConfigSetting> meridianConfigs { get { return _meridianConfigs; } }
			private readonly List<MeridianConfigSetting> _meridianConfigs = new List<MeridianConfigSetting>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Nothing here enforces one setting per qualityLevel, so repeated levels come through as
		/// separate list entries.
		/// </summary>
		[ProtoContract]
		public class MeridianConfigSetting : IExtensible
		{
			[ProtoMember(1)]
			public int qualityLevel { get; set; }
			[ProtoMember(2)]
			public List<MeridianGroup> meridianGroups { get { return _meridianGroups; } }
			private readonly List<MeridianGroup> _meridianGroups = new List<MeridianGroup>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class MeridianGroup : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class MeridianSet : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
