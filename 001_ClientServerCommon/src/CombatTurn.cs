/*
 * A combat turn contract and its nested Stage; neither declares members, so decoded fields survive
 * only as extension data.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class CombatTurn : IExtensible
	{

		[ProtoContract]
		public class Stage : IExtensible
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
