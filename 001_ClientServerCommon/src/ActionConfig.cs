/*
 * Holds the avatar actions decoded from protobuf field 1 and picks, for an action id and a level,
 * the modifier set of the highest level tier reached. Fields with numbers the contract does not
 * declare are kept in the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ActionConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<AvatarAction> actions { get { return _actions; } }
		private readonly List<AvatarAction> _actions = new List<AvatarAction>();

		// The modifier set of the action with this id whose levelFilter is the greatest not above level.
		public PropertyModifierSet GetModifierSetByIdAndLevel(int id, int level)
		{
			PropertyModifierSet result = null;
			// Every action with the id is scanned, so duplicate ids pool their sets. With filters
			// 1, 10 and 20, level 15 gives the filter-10 set, and a level below 1 gives null.
			foreach (var action in actions)
				if (action.id == id)
					foreach (var modifierSet in action.modifierSets)
						if (modifierSet.levelFilter <= level && (result == null || modifierSet.levelFilter > result.levelFilter))
							result = modifierSet;
			return result;
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
