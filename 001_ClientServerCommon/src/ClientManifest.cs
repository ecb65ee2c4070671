/*
 * Lists client files as protobuf FileInfo entries. Each entry pairs an asset name with a file name
 * and two int sizes: the stored size and the uncompressed size.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ClientManifest : IExtensible
	{
		[ProtoMember(1)]
		public List<FileInfo> fileInfos { get { return _fileInfos; } }
		private readonly List<FileInfo> _fileInfos = new List<FileInfo>();

		[ProtoContract]
		public class FileInfo : IExtensible
		{
			[ProtoMember(1)]
			public string assetName { get; set; } = "";
			/// <summary>
			/// Field numbers skip 2; a message that carries field 2 keeps it in the extension
			/// object instead of failing to decode.
			/// </summary>
			[ProtoMember(3)]
			public string fileName { get; set; } = "";
			[ProtoMember(4)]
			public int fileSize { get; set; }
			[ProtoMember(5)]
			public int uncompressedFileSize { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
