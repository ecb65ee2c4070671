/*
 * Routes ClientCommon_c's protobuf-net TypeModel calls by type key: GetKeyImpl looks a Type up in
 * knownTypes, and Serialize and Deserialize switch on that key to a typed Write or Read call. Keys
 * without a case go to ProtoFallback, directly with the value when writing, or, when reading,
 * after a reverse scan of knownTypes for the Type that holds the key.
 */
using System;
using ProtoBuf;

public sealed partial class ClientCommon_c : global::ProtoBuf.Meta.TypeModel
{
	protected override int GetKeyImpl(Type type)
	{
		int key;
		// Gives -1 for a type that has no entry in knownTypes.
		return knownTypes.TryGetValue(type, out key) ? key : -1;
	}

	// Types without a Write of their own are handed on to the runtime model.
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{
			case 0:
				Write((global::ClientServerCommon.TutorialConfig)value, dest); break;
			case 1:
				Write((global::ClientServerCommon.TutorialConfig.Step)value, dest); break;
			case 2:
				Write((global::ClientServerCommon.TutorialConfig.Condition)value, dest); break;
			case 69:
				Write((global::ClientServerCommon.MeltConfig)value, dest); break;
			case 70:
				Write((global::ClientServerCommon.MeltConfig.RuleDesc)value, dest); break;
			case 71:
				Write((global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice)value, dest); break;
			case 72:
				Write((global::ClientServerCommon.MeltConfig.AvatarReviveCost)value, dest); break;
			case 73:
				Write((global::ClientServerCommon.MeltConfig.AvatarRuleDesc)value, dest); break;
			case 74:
				Write((global::ClientServerCommon.GuideConfig)value, dest); break;
			default:
				Write(value, dest); break;
		}
	}

	/// <summary>
	/// The value passed in is cast to the key's type before reading, so a mismatched key and value
	/// throw InvalidCastException.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
			case 0:
				return Read((global::ClientServerCommon.TutorialConfig)value, source);
			case 1:
				return Read((global::ClientServerCommon.TutorialConfig.Step)value, source);
			case 2:
				return Read((global::ClientServerCommon.TutorialConfig.Condition)value, source);
			case 69:
				return Read((global::ClientServerCommon.MeltConfig)value, source);
			case 70:
				return Read((global::ClientServerCommon.MeltConfig.RuleDesc)value, source);
			case 71:
				return Read((global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice)value, source);
			case 72:
				return Read((global::ClientServerCommon.MeltConfig.AvatarReviveCost)value, source);
			case 73:
				return Read((global::ClientServerCommon.MeltConfig.AvatarRuleDesc)value, source);
			default:
				// A linear search, because knownTypes is keyed by Type and not by number; the
				// first pair with this key is used, and if no pair has it the method returns null.
				foreach (var pair in knownTypes)
					if (pair.Value == key)
						return global::ClientServerCommon.ProtoFallback.Read(value, pair.Key, source);
				return null;
		}
	}

	/// <summary>
	/// Taking object makes this the overload for any value that the switch does not cast to a type
	/// with a more specific Write.
	/// </summary>
	private static void Write(object obj, ProtoWriter dest)
	{
		global::ClientServerCommon.ProtoFallback.Write(obj, dest);
	}

	/// <summary>
	/// The T at each call site fixes both the Type handed to ProtoFallback and the cast of its
	/// result, so case 1 reads back a TutorialConfig.Step.
	/// </summary>
	private static T Read<T>(T obj, ProtoReader source)
	{
		return (T)global::ClientServerCommon.ProtoFallback.Read(obj, typeof(T), source);
	}
}
