/*
 * Converts campaign dungeon settings, stage dialogues, reward descriptions and animation settings
 * to and from the protobuf wire format through overloads of Read and Write on a shared TypeModel.
 * Each Read loops over field headers and dispatches on the field number. It creates the target
 * object on first need and registers it with the reader. Repeated fields are read as runs of
 * entries with the same field number, and field numbers it does not recognise are kept as
 * extension data. Each Write rejects subclasses, skips values equal to their type's default, and
 * writes nested messages as length-prefixed sub-items by calling the matching Write overload, so
 * nested types serialize recursively.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ClientCommon_c2 : TypeModel {
	#pragma warning disable 1591
	private static global::ClientServerCommon.CampaignConfig.Dungeon Read(global::ClientServerCommon.CampaignConfig.Dungeon obj, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends the
		// loop; a positive value is the field number that was just decoded.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
#pragma warning disable CS0168, CS1587
			case 1: {
				// The object is created lazily in each branch rather than once up front, so a
				// caller can pass an existing instance to merge into, and a null caller gets a new
				// instance registered with the reader through NoteObject.
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.id = source.ReadInt32();
					break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.sceneId = source.ReadInt32();
					break;
			}
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.icon = source.ReadInt32();
					break;
			}
			case 4: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.recommendLevel = source.ReadInt32();
					break;
			}
			case 5: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.difficulty = source.ReadInt32();
					break;
			}
			case 6: {
				// The current field number is captured before the loop so that TryReadFieldHeader
				// can later test whether the next header repeats it.
				int fieldNumber0 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
System.Collections.Generic.List<ClientServerCommon.Cost> field0 = obj.enterCosts;
if(field0 == null) field0 = new System.Collections.Generic.List<ClientServerCommon.Cost>();
// Each entry of a repeated message field has its own header and length prefix. StartSubItem limits
// reading to that length and EndSubItem checks the limit was met and restores the outer one. The
// loop continues only while the next header carries the same field number (6 here); any other
// header is left for the outer while loop to dispatch.
do {
			ProtoBuf.SubItemToken subItemToken0 = ProtoReader.StartSubItem(source);
			// Passing a typed null picks the Cost overload of Read and makes it build a fresh
			// element instead of merging into an existing one.
			field0.Add(Read((ClientServerCommon.Cost)null, source));
			ProtoReader.EndSubItem(subItemToken0, source);
		} while (source.TryReadFieldHeader(fieldNumber0));
				break;
			}
			case 7: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.everyDayMaxEnterTimes = source.ReadInt32();
					break;
			}
			case 8: {
				int fieldNumber1 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
System.Collections.Generic.List<ClientServerCommon.Cost> field1 = obj.resetCosts;
if(field1 == null) field1 = new System.Collections.Generic.List<ClientServerCommon.Cost>();
do {
			ProtoBuf.SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
			field1.Add(Read((ClientServerCommon.Cost)null, source));
			ProtoReader.EndSubItem(subItemToken1, source);
		} while (source.TryReadFieldHeader(fieldNumber1));
				break;
			}
			case 9: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.rewardSetId = source.ReadInt32();
					break;
			}
			case 10: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.achievementRewardSetId = source.ReadInt32();
					break;
			}
			case 11: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
obj.mustFallRewardSetId = source.ReadInt32();
					break;
			}
			case 12: {
				int fieldNumber2 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
System.Collections.Generic.List<ClientServerCommon.Reward> field2 = obj.fixedRewards;
if(field2 == null) field2 = new System.Collections.Generic.List<ClientServerCommon.Reward>();
do {
			ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
			// Fields 12 and 13 both hold Reward entries and use the same Reward overload; only the
			// field number decides which list an entry belongs to.
			field2.Add(Read((ClientServerCommon.Reward)null, source));
			ProtoReader.EndSubItem(subItemToken2, source);
		} while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			case 13: {
				int fieldNumber3 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
System.Collections.Generic.List<ClientServerCommon.Reward> field3 = obj.displayRewards;
if(field3 == null) field3 = new System.Collections.Generic.List<ClientServerCommon.Reward>();
do {
			ProtoBuf.SubItemToken subItemToken3 = ProtoReader.StartSubItem(source);
			field3.Add(Read((ClientServerCommon.Reward)null, source));
			ProtoReader.EndSubItem(subItemToken3, source);
		} while (source.TryReadFieldHeader(fieldNumber3));
				break;
			}
			case 14: {
				int fieldNumber4 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
System.Collections.Generic.List<ClientServerCommon.CampaignConfig.StageDialogue> field4 = obj.stageDialogues;
if(field4 == null) field4 = new System.Collections.Generic.List<ClientServerCommon.CampaignConfig.StageDialogue>();
do {
			ProtoBuf.SubItemToken subItemToken4 = ProtoReader.StartSubItem(source);
			field4.Add(Read((ClientServerCommon.CampaignConfig.StageDialogue)null, source));
			ProtoReader.EndSubItem(subItemToken4, source);
		} while (source.TryReadFieldHeader(fieldNumber4));
				break;
			}
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
// An unrecognised field number is stored with the object as extension data instead of being
// dropped, so a matching Write can pass it back out through AppendExtensionData.
source.AppendExtensionData(obj); break;
			}
#pragma warning restore CS0168, CS1587
			}
		}
		// A message with no fields at all, such as a zero-length sub-item, still yields a new
		// empty instance rather than null.
		if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.Dungeon(), source);
return obj;
	}

	private static void Write(global::ClientServerCommon.CampaignConfig.StageDialogue obj, ProtoBuf.ProtoWriter dest) {
	// Only the exact type is accepted. A subclass would have members this method never writes, so
	// it throws instead of writing a partial message.
	if(obj.GetType() != typeof(global::ClientServerCommon.CampaignConfig.StageDialogue)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.CampaignConfig.StageDialogue), obj.GetType());
		int val = obj.StageType;
		// A zero is not written, so it costs no bytes. For example, StageType 0 with StageIndex 2
		// produces only field 2: header byte 16, since (2 << 3) | 0 for a varint is 16, followed
		// by the byte 2.
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		val = obj.StageIndex;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		val = obj.DialogueId;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		// Any unknown fields captured by Read are appended after the known ones, so data from a
		// newer schema survives a read and write round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields may arrive in any order or more than once. Each case overwrites its property, so for
	/// repeated scalars the last value read wins.
	/// </summary>
	private static global::ClientServerCommon.CampaignConfig.StageDialogue Read(global::ClientServerCommon.CampaignConfig.StageDialogue obj, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
#pragma warning disable CS0168, CS1587
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.StageDialogue(), source);
obj.StageType = source.ReadInt32();
					break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.StageDialogue(), source);
obj.StageIndex = source.ReadInt32();
					break;
			}
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.StageDialogue(), source);
obj.DialogueId = source.ReadInt32();
					break;
			}
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.StageDialogue(), source);
source.AppendExtensionData(obj); break;
			}
#pragma warning restore CS0168, CS1587
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.StageDialogue(), source);
return obj;
	}

	private static void Write(global::ClientServerCommon.CampaignConfig.RewardDesc obj, ProtoBuf.ProtoWriter dest) {
	if(obj.GetType() != typeof(global::ClientServerCommon.CampaignConfig.RewardDesc)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.CampaignConfig.RewardDesc), obj.GetType());
		int val = obj.type;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		// A null list writes nothing, and an empty list also writes nothing, so the two look the
		// same on the wire.
		if(obj.subDescs != null) {
		var list0 = obj.subDescs;
// Each child description gets its own field-2 header with wire type String, meaning
// length-delimited, and is written by this same overload. Nesting therefore recurses as deep as
// the data goes.
foreach(var item in list0) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
	{ Write(item, dest); }
	ProtoWriter.EndSubItem(token0, dest); }
	}
		if(obj.titles != null) {
		var list1 = obj.titles;
// Strings are written one header per element rather than packed. Titles "A" and "B" become 0x1A
// 0x01 'A' 0x1A 0x01 'B', since the header is (3 << 3) | 2 = 26 = 0x1A, followed by the length and
// the text.
foreach(var item in list1) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(item, dest); }
	}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::ClientServerCommon.CampaignConfig.RewardDesc Read(global::ClientServerCommon.CampaignConfig.RewardDesc obj, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
#pragma warning disable CS0168, CS1587
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.RewardDesc(), source);
obj.type = source.ReadInt32();
					break;
			}
			case 2: {
				int fieldNumber0 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.RewardDesc(), source);
System.Collections.Generic.List<ClientServerCommon.CampaignConfig.RewardDesc> field0 = obj.subDescs;
if(field0 == null) field0 = new System.Collections.Generic.List<ClientServerCommon.CampaignConfig.RewardDesc>();
do {
			ProtoBuf.SubItemToken subItemToken0 = ProtoReader.StartSubItem(source);
			// The nested RewardDesc is read by this same method, mirroring the recursion in the
			// matching Write.
			field0.Add(Read((ClientServerCommon.CampaignConfig.RewardDesc)null, source));
			ProtoReader.EndSubItem(subItemToken0, source);
		} while (source.TryReadFieldHeader(fieldNumber0));
				break;
			}
			case 3: {
				int fieldNumber1 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.RewardDesc(), source);
System.Collections.Generic.List<string> field1 = obj.titles;
if(field1 == null) field1 = new System.Collections.Generic.List<System.String>();
do {
			// Strings carry their own length prefix and are read directly, without StartSubItem or
			// EndSubItem.
			field1.Add(source.ReadString());
		} while (source.TryReadFieldHeader(fieldNumber1));
				break;
			}
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.RewardDesc(), source);
source.AppendExtensionData(obj); break;
			}
#pragma warning restore CS0168, CS1587
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.CampaignConfig.RewardDesc(), source);
return obj;
	}

	/// <summary>
	/// The avatars list is written before defaultAnim, matching field numbers 1 and 2. Field order
	/// matters only for output bytes, because Read accepts either order.
	/// </summary>
	private static void Write(global::ClientServerCommon.AnimationConfig obj, ProtoBuf.ProtoWriter dest) {
	if(obj.GetType() != typeof(global::ClientServerCommon.AnimationConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.AnimationConfig), obj.GetType());
		if(obj.avatars != null) {
		var list0 = obj.avatars;
foreach(var item in list0) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
	{ Write(item, dest); }
	ProtoWriter.EndSubItem(token0, dest); }
	}
		string strVal = obj.defaultAnim;
		// A null and an empty defaultAnim are both skipped, so after a round trip the value read
		// back cannot tell them apart.
		if (strVal != default(string) && strVal != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(strVal, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::ClientServerCommon.AnimationConfig Read(global::ClientServerCommon.AnimationConfig obj, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
#pragma warning disable CS0168, CS1587
			case 1: {
				int fieldNumber0 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig(), source);
System.Collections.Generic.List<ClientServerCommon.AnimationConfig.Avatar> field0 = obj.avatars;
if(field0 == null) field0 = new System.Collections.Generic.List<ClientServerCommon.AnimationConfig.Avatar>();
do {
			ProtoBuf.SubItemToken subItemToken0 = ProtoReader.StartSubItem(source);
			field0.Add(Read((ClientServerCommon.AnimationConfig.Avatar)null, source));
			ProtoReader.EndSubItem(subItemToken0, source);
		} while (source.TryReadFieldHeader(fieldNumber0));
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig(), source);
string impl0 = source.ReadString();
// The null check only assigns when ReadString produced a value, leaving the existing defaultAnim
// untouched otherwise.
if(impl0 != null) obj.defaultAnim = impl0;
					break;
			}
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig(), source);
source.AppendExtensionData(obj); break;
			}
#pragma warning restore CS0168, CS1587
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig(), source);
return obj;
	}

	/// <summary>
	/// An avatar is written as its type id followed by each animation as a nested field-2 sub-item
	/// produced by the Animation overload of Write.
	/// </summary>
	private static void Write(global::ClientServerCommon.AnimationConfig.Avatar obj, ProtoBuf.ProtoWriter dest) {
	if(obj.GetType() != typeof(global::ClientServerCommon.AnimationConfig.Avatar)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.AnimationConfig.Avatar), obj.GetType());
		int val = obj.avatarTypeId;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		if(obj.animations != null) {
		var list0 = obj.animations;
foreach(var item in list0) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
	{ Write(item, dest); }
	ProtoWriter.EndSubItem(token0, dest); }
	}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// An avatar's field 1 is a plain varint id and field 2 repeats once per animation. A run of
	/// consecutive field-2 headers is consumed by the inner do/while in a single dispatch.
	/// </summary>
	private static global::ClientServerCommon.AnimationConfig.Avatar Read(global::ClientServerCommon.AnimationConfig.Avatar obj, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
#pragma warning disable CS0168, CS1587
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Avatar(), source);
obj.avatarTypeId = source.ReadInt32();
					break;
			}
			case 2: {
				int fieldNumber0 = source.FieldNumber;
			if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Avatar(), source);
System.Collections.Generic.List<ClientServerCommon.AnimationConfig.Animation> field0 = obj.animations;
if(field0 == null) field0 = new System.Collections.Generic.List<ClientServerCommon.AnimationConfig.Animation>();
do {
			ProtoBuf.SubItemToken subItemToken0 = ProtoReader.StartSubItem(source);
			// Elements are read by the Animation overload of Read. Each gets a fresh object
			// because a typed null is passed.
			field0.Add(Read((ClientServerCommon.AnimationConfig.Animation)null, source));
			ProtoReader.EndSubItem(subItemToken0, source);
		} while (source.TryReadFieldHeader(fieldNumber0));
				break;
			}
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Avatar(), source);
source.AppendExtensionData(obj); break;
			}
#pragma warning restore CS0168, CS1587
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Avatar(), source);
return obj;
	}

	private static void Write(global::ClientServerCommon.AnimationConfig.Animation obj, ProtoBuf.ProtoWriter dest) {
	if(obj.GetType() != typeof(global::ClientServerCommon.AnimationConfig.Animation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.AnimationConfig.Animation), obj.GetType());
		string strVal = obj.name;
		// Name and asset name follow the same rule as defaultAnim: null or empty strings are
		// omitted, each otherwise under its own length-delimited field.
		if (strVal != default(string) && strVal != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(strVal, dest);
		}
		strVal = obj.assetName;
		if (strVal != default(string) && strVal != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(strVal, dest);
		}
		// The four frame values reuse one local and are each written only when non-zero, under
		// fields 3 to 6.
		int val = obj.startFrame;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		val = obj.endFrame;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		val = obj.moveStartFrame;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		val = obj.moveEndFrame;
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		float val0 = obj.speed;
		// Speed is written as a 4-byte little-endian float under wire type Fixed32 rather than a
		// varint. Its header is (7 << 3) | 5 = 61. Both 0 and -0 compare equal to the default and
		// are skipped, while NaN does not and is written.
		if (val0 != default(float)) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(val0, dest);
		}
		if(obj.events != null) {
		var list0 = obj.events;
// Each event is a nested field-8 sub-item written by the Write overload for its element type,
// framed by StartSubItem and EndSubItem like the other message lists.
foreach(var item in list0) { ProtoWriter.WriteFieldHeader(8, WireType.String, dest); ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
	{ Write(item, dest); }
	ProtoWriter.EndSubItem(token0, dest); }
	}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	#pragma warning restore 1591
}
