/*
 * Guide content held as two lists of MainType, each MainType holding SubType entries with desc
 * text. It is loaded by the inherited LoadFromXml when the element's tag is "GuideConfig".
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class GuideConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<MainType> mainTypes { get { return _mainTypes; } }
		private readonly List<MainType> _mainTypes = new List<MainType>();
		/// <summary>
		/// Both lists have item type MainType, so a child element tagged MainType is added to
		/// mainTypes and to freshmanAdvises. Only children named after a list go to that list
		/// alone.
		/// </summary>
		[ProtoMember(2)]
		public List<MainType> freshmanAdvises { get { return _freshmanAdvises; } }
		private readonly List<MainType> _freshmanAdvises = new List<MainType>();

		[ProtoContract]
		public class MainType : IExtensible
		{
			[ProtoMember(1)]
			public string name { get; set; } = "";
			[ProtoMember(2)]
			public List<SubType> subTypes { get { return _subTypes; } }
			private readonly List<SubType> _subTypes = new List<SubType>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class SubType : IExtensible
		{
			[ProtoMember(1)]
			public string desc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
