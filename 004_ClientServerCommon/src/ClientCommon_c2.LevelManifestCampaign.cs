/*
 * Provides protobuf-net binary serialization for level, player-level, GiveMeFive, client manifest
 * and campaign configuration objects, through a pair of static Write and Read overloads per type
 * on the ClientCommon_c2 type model. Each Write checks the exact runtime type, emits only
 * non-default scalar fields and each list element under its own field header, then appends any
 * stored extension data. Each Read loops over field headers until the current message or sub-item
 * ends, creates the target object the first time it needs one, and routes unrecognised field
 * numbers into extension data. Nested messages are written and read as length-prefixed sub-items
 * by calling the matching overload between StartSubItem and EndSubItem.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ClientCommon_c2 : TypeModel {
	/// <summary>
	/// Fills the given Level, or a new one when level is null, from fields 1 to 6, all read as
	/// Int32, and never returns null. No Write overload for Level appears alongside it here.
	/// </summary>
	private static global::ClientServerCommon.LevelConfig.Level Read(global::ClientServerCommon.LevelConfig.Level level, global::ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, so the loop
		// stops there. Any positive field number leads either to a case below or to the
		// extension-data path.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				// The object is created on the first field seen rather than up front, so a
				// caller-supplied instance is filled in place and a new one is made only when none
				// was passed.
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					// Registers the new object with the reader as soon as it exists, before any of
					// its fields are filled.
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				// A repeated field 1 simply overwrites playerExp, so the last value on the wire
				// wins.
				int num2 = reader.ReadInt32();
				level.playerExp = num2;
				continue;
			}
			case 2: {
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				int num2 = reader.ReadInt32();
				level.avatarExp = num2;
				continue;
			}
			case 3: {
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				int num2 = reader.ReadInt32();
				level.equipmentExp = num2;
				continue;
			}
			case 4: {
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				int num2 = reader.ReadInt32();
				level.skillExp = num2;
				continue;
			}
			case 5: {
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				int num2 = reader.ReadInt32();
				level.vipLevel = num2;
				continue;
			}
			case 6: {
				if (level == null) {
					global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
					global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
					level = level2;
				}
				int num2 = reader.ReadInt32();
				level.equipmentUpgradeMoney = num2;
				continue;
			}
			}
			// Reached for any field number without a case, for example 7. The unknown field is
			// kept as extension data on the object, so a later Write can emit it again.
			if (level == null) {
				global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
				global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
				level = level2;
			}
			reader.AppendExtensionData(level);
		}
		// An empty message has no field headers, so the loop never runs; this still yields a fresh
		// default Level instead of null.
		if (level == null) {
			global::ClientServerCommon.LevelConfig.Level level2 = new global::ClientServerCommon.LevelConfig.Level();
			global::ProtoBuf.ProtoReader.NoteObject(level2, reader);
			level = level2;
		}
		return level;
	}

	/// <summary>
	/// Writes playerLevel, levelUpDesc, linkedUIType and openFuncitons as fields 1 to 4 in that
	/// order, skipping default values, then appends extension data.
	/// </summary>
	private static void Write(global::ClientServerCommon.LevelConfig.PlayerLevel instance, global::ProtoBuf.ProtoWriter writer) {
		// Only the exact PlayerLevel type is accepted; a derived instance makes
		// ThrowUnexpectedSubtype throw before anything is written.
		if (instance.GetType() != typeof(global::ClientServerCommon.LevelConfig.PlayerLevel)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LevelConfig.PlayerLevel), instance.GetType());
		}
		int playerLevel = instance.playerLevel;
		// Zero is treated as the default and not written, so a reader sees an absent field 1 and
		// keeps whatever value its object already holds.
		if (playerLevel != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(playerLevel, writer);
		}
		string levelUpDesc = instance.levelUpDesc;
		// Both null and empty strings are omitted, so after a round trip an empty levelUpDesc
		// comes back as the constructor default of the new object, not necessarily as an empty
		// string.
		if (levelUpDesc != null && levelUpDesc != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(levelUpDesc, writer);
		}
		int linkedUIType = instance.linkedUIType;
		if (linkedUIType != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(linkedUIType, writer);
		}
		// A null list writes nothing, and an empty list writes nothing either because the loop
		// body never runs.
		global::System.Collections.Generic.List<int> openFuncitons = instance.openFuncitons;
		if (openFuncitons != null) {
			global::System.Collections.Generic.List<int> list = openFuncitons;
			using (global::System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					// Elements are written unpacked, each with its own header: a list of 3 and 7
					// gives header byte 0x20 (field 4 shifted left by 3, wire type 0), then 3,
					// then 0x20 again, then 7.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
				}
			}
		}
		// Unknown fields captured by an earlier Read are written after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PlayerLevel, accepting field 4 in both packed and unpacked form, and returns a
	/// non-null object even for an empty message.
	/// </summary>
	private static global::ClientServerCommon.LevelConfig.PlayerLevel Read(global::ClientServerCommon.LevelConfig.PlayerLevel instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
					global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
					instance = playerLevel;
				}
				int num2 = reader.ReadInt32();
				instance.playerLevel = num2;
				continue;
			}
			case 2: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
					global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
					instance = playerLevel;
				}
				// A string that reads back as null leaves the current levelUpDesc untouched.
				string text = reader.ReadString();
				if (text != null) {
					instance.levelUpDesc = text;
				}
				continue;
			}
			case 3: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
					global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
					instance = playerLevel;
				}
				int num2 = reader.ReadInt32();
				instance.linkedUIType = num2;
				continue;
			}
			case 4: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
					global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
					instance = playerLevel;
				}
				// Reuses the object's existing openFuncitons list when it is not null, so decoded
				// values are appended after any values already in it.
				global::System.Collections.Generic.List<int> list = instance.openFuncitons;
				if (list == null) {
					list = new global::System.Collections.Generic.List<int>();
				}
				// A length-delimited field 4 is the packed form, for example 0x22, length 2, 3, 7;
				// all varints inside that length are read until HasSubValue reports the sub-item
				// is exhausted.
				if (reader.WireType == global::ProtoBuf.WireType.String) {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				} else {
					int fieldNumber = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			}
			if (instance == null) {
				global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
				global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
				instance = playerLevel;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null) {
			global::ClientServerCommon.LevelConfig.PlayerLevel playerLevel = new global::ClientServerCommon.LevelConfig.PlayerLevel();
			global::ProtoBuf.ProtoReader.NoteObject(playerLevel, reader);
			instance = playerLevel;
		}
		return instance;
	}

	/// <summary>
	/// Writes tipPlayerLevels, rewardSetId, urlSettings and enable as fields 1 to 4, with each
	/// UrlSetting as a nested length-prefixed message.
	/// </summary>
	private static void Write(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig instance, global::ProtoBuf.ProtoWriter writer) {
		if (instance.GetType() != typeof(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig), instance.GetType());
		}
		// Each level is written as its own field 1 varint entry, in list order.
		global::System.Collections.Generic.List<int> tipPlayerLevels = instance.tipPlayerLevels;
		if (tipPlayerLevels != null) {
			global::System.Collections.Generic.List<int> list = tipPlayerLevels;
			using (global::System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
				}
			}
		}
		int rewardSetId = instance.rewardSetId;
		if (rewardSetId != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(rewardSetId, writer);
		}
		global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting> urlSettings = instance.urlSettings;
		if (urlSettings != null) {
			global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting> list = urlSettings;
			using (global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting current = enumerator.Current;
					// Field 3 with wire type String gives header byte 0x1A; StartSubItem and
					// EndSubItem surround the nested fields so the reader can find where each
					// UrlSetting ends.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					// Resolves to the UrlSetting overload by static type, which repeats the
					// exact-type check for every element.
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		bool enable = instance.enable;
		// False is the default and is not written; only true produces header 0x20 followed by 1.
		if (enable) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(enable, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a GiveMeFiveConfig; field 1 accepts packed or unpacked integers, field 3 collects
	/// nested UrlSetting messages.
	/// </summary>
	private static global::ClientServerCommon.LevelConfig.GiveMeFiveConfig Read(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
					global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
					instance = giveMeFiveConfig;
				}
				global::System.Collections.Generic.List<int> list = instance.tipPlayerLevels;
				if (list == null) {
					list = new global::System.Collections.Generic.List<int>();
				}
				// Same packed and unpacked handling as openFuncitons in PlayerLevel, but for field
				// 1.
				if (reader.WireType == global::ProtoBuf.WireType.String) {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				} else {
					int fieldNumber = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			case 2: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
					global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
					instance = giveMeFiveConfig;
				}
				int num2 = reader.ReadInt32();
				instance.rewardSetId = num2;
				continue;
			}
			case 3: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
					global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
					instance = giveMeFiveConfig;
				}
				global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting> list2 = instance.urlSettings;
				if (list2 == null) {
					list2 = new global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting>();
				}
				// Nested messages are read one sub-item per header, looping while the next header
				// is again field 3.
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting> list3 = list2;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the UrlSetting overload create a fresh object for every
					// element, so elements never share an instance.
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting item = Read((global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting)null, reader);
					// EndSubItem must follow the nested Read so the reader returns to the
					// enclosing message at the sub-item's end.
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list3.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 4: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
					global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
					instance = giveMeFiveConfig;
				}
				// Any non-zero varint is read as true.
				bool flag = reader.ReadBoolean();
				instance.enable = flag;
				continue;
			}
			}
			if (instance == null) {
				global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
				global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
				instance = giveMeFiveConfig;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null) {
			global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig();
			global::ProtoBuf.ProtoReader.NoteObject(giveMeFiveConfig, reader);
			instance = giveMeFiveConfig;
		}
		return instance;
	}

	/// <summary>
	/// Writes device as field 1 and value as field 2, skipping zero and null or empty, then
	/// extension data; called per element from the GiveMeFiveConfig writer.
	/// </summary>
	private static void Write(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting instance, global::ProtoBuf.ProtoWriter writer) {
		if (instance.GetType() != typeof(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting), instance.GetType());
		}
		int device = instance.device;
		if (device != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(device, writer);
		}
		string value = instance.value;
		// Omitting an empty value means an empty string and a null string produce the same bytes.
		if (value != null && value != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads one UrlSetting from within a sub-item; ReadFieldHeader returns 0 at the sub-item
	/// boundary set by the caller's StartSubItem, which ends the loop.
	/// </summary>
	private static global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting Read(global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting urlSetting = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting();
					global::ProtoBuf.ProtoReader.NoteObject(urlSetting, reader);
					instance = urlSetting;
				}
				int num2 = reader.ReadInt32();
				instance.device = num2;
				continue;
			}
			case 2: {
				if (instance == null) {
					global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting urlSetting = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting();
					global::ProtoBuf.ProtoReader.NoteObject(urlSetting, reader);
					instance = urlSetting;
				}
				// A null result keeps the current value field.
				string text = reader.ReadString();
				if (text != null) {
					instance.value = text;
				}
				continue;
			}
			}
			if (instance == null) {
				global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting urlSetting = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting();
				global::ProtoBuf.ProtoReader.NoteObject(urlSetting, reader);
				instance = urlSetting;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null) {
			global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting urlSetting = new global::ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting();
			global::ProtoBuf.ProtoReader.NoteObject(urlSetting, reader);
			instance = urlSetting;
		}
		return instance;
	}

	/// <summary>
	/// Writes each FileInfo entry as a separate length-prefixed field 1 message, then extension
	/// data; ClientManifest has no other known fields.
	/// </summary>
	private static void Write(global::ClientServerCommon.ClientManifest instance, global::ProtoBuf.ProtoWriter writer) {
		if (instance.GetType() != typeof(global::ClientServerCommon.ClientManifest)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.ClientManifest), instance.GetType());
		}
		global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo> fileInfos = instance.fileInfos;
		if (fileInfos != null) {
			global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo> list = fileInfos;
			using (global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					global::ClientServerCommon.ClientManifest.FileInfo current = enumerator.Current;
					// Every element gets its own header even when the list has many entries; a
					// null list writes no field 1 at all.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ClientManifest; with a single known field an if and else replaces the switch, but
	/// the lazy creation, extension-data and empty-message rules match the other readers.
	/// </summary>
	private static global::ClientServerCommon.ClientManifest Read(global::ClientServerCommon.ClientManifest instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			// Any field number other than 1 is stored as extension data.
			if (num != 1) {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest clientManifest = new global::ClientServerCommon.ClientManifest();
					global::ProtoBuf.ProtoReader.NoteObject(clientManifest, reader);
					instance = clientManifest;
				}
				reader.AppendExtensionData(instance);
			} else {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest clientManifest = new global::ClientServerCommon.ClientManifest();
					global::ProtoBuf.ProtoReader.NoteObject(clientManifest, reader);
					instance = clientManifest;
				}
				global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo> list = instance.fileInfos;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo>();
				}
				// Collects consecutive field 1 entries in one pass, reading each through the
				// FileInfo overload between StartSubItem and EndSubItem.
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::ClientServerCommon.ClientManifest.FileInfo> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ClientServerCommon.ClientManifest.FileInfo item = Read((global::ClientServerCommon.ClientManifest.FileInfo)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		// A manifest with no fields still comes back as an empty non-null ClientManifest.
		if (instance == null) {
			global::ClientServerCommon.ClientManifest clientManifest = new global::ClientServerCommon.ClientManifest();
			global::ProtoBuf.ProtoReader.NoteObject(clientManifest, reader);
			instance = clientManifest;
		}
		return instance;
	}

	/// <summary>
	/// Writes assetName as field 1, fileName as field 3, fileSize as field 4 and
	/// uncompressedFileSize as field 5; no field 2 is written.
	/// </summary>
	private static void Write(global::ClientServerCommon.ClientManifest.FileInfo instance, global::ProtoBuf.ProtoWriter writer) {
		if (instance.GetType() != typeof(global::ClientServerCommon.ClientManifest.FileInfo)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.ClientManifest.FileInfo), instance.GetType());
		}
		string assetName = instance.assetName;
		// Null and empty asset names are both left out.
		if (assetName != null && assetName != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(assetName, writer);
		}
		string fileName = instance.fileName;
		if (fileName != null && fileName != "") {
			// Field 3 is String wire type, header byte 0x1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(fileName, writer);
		}
		int fileSize = instance.fileSize;
		// A zero fileSize is not written, so readers cannot tell a zero size from an absent one.
		if (fileSize != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(fileSize, writer);
		}
		int uncompressedFileSize = instance.uncompressedFileSize;
		if (uncompressedFileSize != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(uncompressedFileSize, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a FileInfo from within a sub-item; a field 2 on the wire has no case here and goes to
	/// extension data.
	/// </summary>
	private static global::ClientServerCommon.ClientManifest.FileInfo Read(global::ClientServerCommon.ClientManifest.FileInfo instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
					global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
					instance = fileInfo;
				}
				// A null string leaves assetName as it was.
				string text = reader.ReadString();
				if (text != null) {
					instance.assetName = text;
				}
				continue;
			}
			case 3: {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
					global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
					instance = fileInfo;
				}
				string text = reader.ReadString();
				if (text != null) {
					instance.fileName = text;
				}
				continue;
			}
			case 4: {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
					global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
					instance = fileInfo;
				}
				// Int32 read of field 4; a repeated field 4 overwrites the earlier value.
				int num2 = reader.ReadInt32();
				instance.fileSize = num2;
				continue;
			}
			case 5: {
				if (instance == null) {
					global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
					global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
					instance = fileInfo;
				}
				int num2 = reader.ReadInt32();
				instance.uncompressedFileSize = num2;
				continue;
			}
			}
			if (instance == null) {
				global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
				global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
				instance = fileInfo;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null) {
			global::ClientServerCommon.ClientManifest.FileInfo fileInfo = new global::ClientServerCommon.ClientManifest.FileInfo();
			global::ProtoBuf.ProtoReader.NoteObject(fileInfo, reader);
			instance = fileInfo;
		}
		return instance;
	}

	/// <summary>
	/// Writes zones, activityZones and rewardDescs as repeated nested messages in fields 1, 2 and
	/// 3, then normalZoneActivityId as field 4, then extension data.
	/// </summary>
	private static void Write(global::ClientServerCommon.CampaignConfig instance, global::ProtoBuf.ProtoWriter writer) {
		if (instance.GetType() != typeof(global::ClientServerCommon.CampaignConfig)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.CampaignConfig), instance.GetType());
		}
		global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone> zones = instance.zones;
		if (zones != null) {
			global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone> list = zones;
			using (global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					global::ClientServerCommon.CampaignConfig.Zone current = enumerator.Current;
					// Each Zone is a length-prefixed field 1 entry written by the Zone overload of
					// Write.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone> activityZones = instance.activityZones;
		if (activityZones != null) {
			global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone> list2 = activityZones;
			using (global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone>.Enumerator enumerator = list2.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					global::ClientServerCommon.CampaignConfig.ActivityZone current2 = enumerator.Current;
					// Activity zones go into field 2 in the same nested form.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc> rewardDescs = instance.rewardDescs;
		if (rewardDescs != null) {
			global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc> list3 = rewardDescs;
			using (global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc>.Enumerator enumerator = list3.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					global::ClientServerCommon.CampaignConfig.RewardDesc current3 = enumerator.Current;
					// Reward descriptions go into field 3 in the same nested form.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
					Write(current3, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
				}
			}
		}
		int normalZoneActivityId = instance.normalZoneActivityId;
		// A zero normalZoneActivityId is skipped.
		if (normalZoneActivityId != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(normalZoneActivityId, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a CampaignConfig; each list case collects a consecutive run of nested entries, and the
	/// Zone, ActivityZone and RewardDesc overloads each build a fresh element from null.
	/// </summary>
	private static global::ClientServerCommon.CampaignConfig Read(global::ClientServerCommon.CampaignConfig instance, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
					global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
					instance = campaignConfig;
				}
				global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone> list = instance.zones;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone>();
				}
				// The field number is captured before the loop so TryReadFieldHeader stops at the
				// first header that belongs to another field.
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.Zone> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Reads one Zone bounded by the current sub-item, then EndSubItem moves past
					// its end before the element is added.
					global::ClientServerCommon.CampaignConfig.Zone item = Read((global::ClientServerCommon.CampaignConfig.Zone)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 2: {
				if (instance == null) {
					global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
					global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
					instance = campaignConfig;
				}
				global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone> list3 = instance.activityZones;
				if (list3 == null) {
					list3 = new global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone>();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.ActivityZone> list4 = list3;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Same per-element pattern for field 2, through the ActivityZone overload.
					global::ClientServerCommon.CampaignConfig.ActivityZone item = Read((global::ClientServerCommon.CampaignConfig.ActivityZone)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list4.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 3: {
				if (instance == null) {
					global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
					global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
					instance = campaignConfig;
				}
				global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc> list5 = instance.rewardDescs;
				if (list5 == null) {
					list5 = new global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc>();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::ClientServerCommon.CampaignConfig.RewardDesc> list6 = list5;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Same per-element pattern for field 3, through the RewardDesc overload.
					global::ClientServerCommon.CampaignConfig.RewardDesc item = Read((global::ClientServerCommon.CampaignConfig.RewardDesc)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list6.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 4: {
				if (instance == null) {
					global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
					global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
					instance = campaignConfig;
				}
				// Field 4 is read as Int32 and overwrites any earlier value.
				int num2 = reader.ReadInt32();
				instance.normalZoneActivityId = num2;
				continue;
			}
			}
			// Field numbers above 4 or any other unmatched number are kept as extension data.
			if (instance == null) {
				global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
				global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
				instance = campaignConfig;
			}
			reader.AppendExtensionData(instance);
		}
		// An empty message still returns a default CampaignConfig rather than null.
		if (instance == null) {
			global::ClientServerCommon.CampaignConfig campaignConfig = new global::ClientServerCommon.CampaignConfig();
			global::ProtoBuf.ProtoReader.NoteObject(campaignConfig, reader);
			instance = campaignConfig;
		}
		return instance;
	}
}
