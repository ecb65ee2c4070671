using ProtoBuf;

namespace ClientServerCommon
{
	/// <summary>
	/// No members; stored fields pass through the extension object unchanged.
	/// </summary>
	[ProtoContract]
	public class Buff : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
