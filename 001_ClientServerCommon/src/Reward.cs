/*
 * Protobuf contract for one reward entry with id, levels, count, a possibility and a bind flag,
 * which can also be loaded from XML through Configuration.
 */
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class Reward : IExtensible
	{
		[ProtoMember(1)]
		public int id { get; set; }
		[ProtoMember(2)]
		public int level { get; set; }
		[ProtoMember(3)]
		public int breakthoughtLevel { get; set; }
		[ProtoMember(4)]
		public int count { get; set; }
		[ProtoMember(5)]
		public float possibility { get; set; }
		[ProtoMember(6)]
		public bool bind { get; set; }

		/// <summary>
		/// Fills a new Reward via Configuration.LoadMembersFromXml and returns the result of that
		/// call.
		/// </summary>
		public static Reward LoadFromXml(SecurityElement element)
		{
			return Configuration.LoadMembersFromXml(element, new Reward());
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
