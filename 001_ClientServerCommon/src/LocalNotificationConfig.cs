/*
 * Lists local notification entries as a protobuf-net contract. Each has a type, message text, an
 * action flag and title, a badge number, an on/off flag and a delay. No code in this class acts on
 * them.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class LocalNotificationConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Notification> localNotifications { get { return _localNotifications; } }
		private readonly List<Notification> _localNotifications = new List<Notification>();

		[ProtoContract]
		public class Notification : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public string messageBody { get; set; } = "";
			[ProtoMember(3)]
			public bool hasAction { get; set; }
			[ProtoMember(4)]
			public string actionTitle { get; set; } = "";
			[ProtoMember(5)]
			public int appIconBadageNumber { get; set; }
			[ProtoMember(6)]
			public bool isOpen { get; set; }
			/// <summary>
			/// Stored as a 64-bit long, wider than the other numeric fields. Nothing in this class
			/// fixes its unit.
			/// </summary>
			[ProtoMember(7)]
			public long delayTime { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
