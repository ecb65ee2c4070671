/*
 * A protobuf contract that pairs one fromStep with a list of Cost entries. costs has no setter, so
 * loaders and callers add to the list created with the object instead of replacing it.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class CostSet : IExtensible
	{
		[ProtoMember(1)]
		public int fromStep { get; set; }
		[ProtoMember(2)]
		public List<Cost> costs { get { return _costs; } }
		private readonly List<Cost> _costs = new List<Cost>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
