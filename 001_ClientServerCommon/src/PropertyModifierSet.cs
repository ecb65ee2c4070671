/*
 * Protobuf contract grouping property modifiers under a level filter; it can also be filled from
 * an XML element through the shared Configuration loader.
 */
using System.Collections.Generic;
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class PropertyModifierSet : IExtensible
	{
		[ProtoMember(1)]
		public int levelFilter { get; set; }
		/// <summary>
		/// Getter-only list: protobuf-net appends read items into the list created with the object,
		/// which is never replaced.
		/// </summary>
		[ProtoMember(2)]
		public List<PropertyModifier> modifiers { get { return _modifiers; } }
		private readonly List<PropertyModifier> _modifiers = new List<PropertyModifier>();

		/// <summary>
		/// Hands a new, empty set to Configuration.LoadMembersFromXml and returns what that call
		/// returns.
		/// </summary>
		public static PropertyModifierSet LoadFromXml(SecurityElement element)
		{
			return Configuration.LoadMembersFromXml(element, new PropertyModifierSet());
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
