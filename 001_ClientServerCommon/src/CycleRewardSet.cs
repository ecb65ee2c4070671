/*
 * A protobuf record of id, showId and desc, built from XML by LoadFromXml through the shared
 * reflective loader. desc starts as an empty string, so it is not null when the XML omits it.
 */
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class CycleRewardSet : IExtensible
	{
		[ProtoMember(1)]
		public int id { get; set; }
		[ProtoMember(2)]
		public int showId { get; set; }
		[ProtoMember(3)]
		public string desc { get; set; } = "";

		public static CycleRewardSet LoadFromXml(SecurityElement element)
		{
			return Configuration.LoadMembersFromXml(element, new CycleRewardSet());
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
