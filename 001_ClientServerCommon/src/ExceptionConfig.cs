/*
 * A table of id-to-description entries. GetExceptionById scans exceptions in order and returns the
 * first match, or null when there is none.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ExceptionConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Exception> exceptions { get { return _exceptions; } }
		private readonly List<Exception> _exceptions = new List<Exception>();

		public Exception GetExceptionById(int id)
		{
			foreach (var item in exceptions)
				if (item.id == id)
					return item;
			return null;
		}

		/// <summary>
		/// Within ExceptionConfig the name Exception means this nested class, not System.Exception;
		/// code elsewhere refers to it as ExceptionConfig.Exception.
		/// </summary>
		[ProtoContract]
		public class Exception : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string description { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
