/*
 * A protobuf cost record of id, count, bind, fromStep and increase. LoadFromXml fills a fresh
 * instance through Configuration.LoadMembersFromXml, so each property comes from an attribute or
 * child element of the same name, matched without regard to case.
 */
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class Cost : IExtensible
	{
		[ProtoMember(1)]
		public int id { get; set; }
		[ProtoMember(2)]
		public int count { get; set; }
		[ProtoMember(3)]
		public bool bind { get; set; }
		[ProtoMember(4)]
		public int fromStep { get; set; }
		[ProtoMember(5)]
		public int increase { get; set; }

		public static Cost LoadFromXml(SecurityElement element)
		{
			return Configuration.LoadMembersFromXml(element, new Cost());
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
