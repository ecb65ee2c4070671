/*
 * Protobuf configuration of scenes by id and level name, plus the ids of the login and
 * avatar-selection scenes; GetSceneByID resolves any of those ids to its Scene.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class SceneConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Scene> scenes { get { return _scenes; } }
		private readonly List<Scene> _scenes = new List<Scene>();
		[ProtoMember(2)]
		public int loginSceneId { get; set; }
		[ProtoMember(3)]
		public int selectAvatarSceneId { get; set; }

		/// <summary>
		/// Returns the first scene in list order with the id, or null, for example when
		/// loginSceneId names no listed scene.
		/// </summary>
		public Scene GetSceneByID(int id)
		{
			foreach (var item in scenes)
				if (item.id == id)
					return item;
			return null;
		}

		[ProtoContract]
		public class Scene : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			/// <summary>
			/// Starts empty rather than null, so it is usable even when field 2 is missing.
			/// </summary>
			[ProtoMember(2)]
			public string levelName { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
