/*
 * An avatar action as protobuf: an id and the PropertyModifierSet tiers that
 * ActionConfig.GetModifierSetByIdAndLevel chooses among by levelFilter. The nested Effect and
 * Event contracts declare no members, so their decoded fields exist only as extension data.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AvatarAction : IExtensible
	{
		[ProtoMember(1)]
		public int id { get; set; }
		[ProtoMember(2)]
		public List<PropertyModifierSet> modifierSets { get { return _modifierSets; } }
		private readonly List<PropertyModifierSet> _modifierSets = new List<PropertyModifierSet>();

		[ProtoContract]
		public class Effect : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Event : IExtensible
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
