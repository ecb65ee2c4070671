/*
 * Protobuf configuration of skills, each with an id, a type, a quality level and a list of int
 * ids; GetSkillById fetches a skill by id from the deserialized list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class SkillConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Skill> skills { get { return _skills; } }
		private readonly List<Skill> _skills = new List<Skill>();

		/// <summary>
		/// Returns the first match in list order, or null when no skill has the id.
		/// </summary>
		public Skill GetSkillById(int id)
		{
			foreach (var item in skills)
				if (item.id == id)
					return item;
			return null;
		}

		[ProtoContract]
		public class Skill : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int type { get; set; }
			/// <summary>
			/// Getter-only list of repeated int field 3; read values are appended to it rather than
			/// replacing it.
			/// </summary>
			[ProtoMember(3)]
			public List<int> skillScorllIds { get { return _skillScorllIds; } }
			private readonly List<int> _skillScorllIds = new List<int>();
			[ProtoMember(4)]
			public int qualityLevel { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
