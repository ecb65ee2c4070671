using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ClientServerCommon
{
	// Hands a value that a precompiled model has no Write/Read for on to protobuf-net's runtime model,
	// passing the bytes on as raw field data.
	public static class ProtoFallback
	{
		private class Holder : IExtensible
		{
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		// Writes the fields of value at the writer's current message or sub-item.
		public static void Write(object value, ProtoWriter writer)
		{
			var stream = new MemoryStream();
			RuntimeTypeModel.Default.Serialize(stream, value);
			var holder = new Holder();
			var extension = ((IExtensible)holder).GetExtensionObject(true);
			var dest = extension.BeginAppend();
			stream.WriteTo(dest);
			extension.EndAppend(dest, true);
			ProtoWriter.AppendExtensionData(holder, writer);
		}

		// Reads the remaining fields of the reader's current message or sub-item into value (created when null).
		public static object Read(object value, Type type, ProtoReader reader)
		{
			var holder = new Holder();
			while (reader.ReadFieldHeader() > 0)
				reader.AppendExtensionData(holder);
			var extension = ((IExtensible)holder).GetExtensionObject(true);
			var source = extension.BeginQuery();
			try
			{
				return RuntimeTypeModel.Default.Deserialize(source, value, type);
			}
			finally
			{
				extension.EndQuery(source);
			}
		}
	}
}
