/*
 * Hand-written protobuf-net serialization for animation, client connection and VIP configuration
 * types, as one part of a TypeModel class. Every Write method emits its object's fields in
 * field-number order, skips values equal to the type default, and ends by replaying any unknown
 * fields kept from an earlier read. Every Read method loops over field headers until the current
 * message ends, creates the target object lazily, and returns an instance even for an empty
 * message. Nested and repeated types are handled by calling the matching Read or Write overload
 * inside a StartSubItem/EndSubItem pair, so VipConfig reaches Vip, and Vip reaches Privilege,
 * VipLimitCount and VipLotteryCount.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::ClientServerCommon;
public sealed partial class ClientCommon_c2 : TypeModel {
	
	
	/// <summary>
	/// Fills an Animation from the reader. When obj is non-null, the incoming fields are merged
	/// into it. When obj is null, a new instance is created only once the first field arrives, or
	/// at the end if no field arrives.
	/// </summary>
	private static global::ClientServerCommon.AnimationConfig.Animation Read(global::ClientServerCommon.AnimationConfig.Animation obj, ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A field number with no matching case falls to the default branch.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					// NoteObject registers the new instance with the reader before its fields are
					// filled. Every case repeats this check because any field may be the first one
					// in the stream.
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					string tmp6 = reader.ReadString();
					// A null from ReadString leaves any existing name in place. The same pattern
					// guards assetName.
					if (tmp6!= null) obj.name = tmp6;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					string tmp7 = reader.ReadString();
					if (tmp7!= null) obj.assetName = tmp7;
					break;
				}
				case 3: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					int tmp8 = reader.ReadInt32();
					obj.startFrame = tmp8;
					break;
				}
				case 4: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					int tmp9 = reader.ReadInt32();
					obj.endFrame = tmp9;
					break;
				}
				case 5: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					int tmp10 = reader.ReadInt32();
					obj.moveStartFrame = tmp10;
					break;
				}
				case 6: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					int tmp11 = reader.ReadInt32();
					obj.moveEndFrame = tmp11;
					break;
				}
				case 7: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					float tmp12 = reader.ReadSingle();
					// ReadSingle already returns a float, so the cast changes nothing. The value
					// is a 32-bit fixed-width wire field.
					obj.speed = (float)tmp12;
					break;
				}
				case 8: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					List<global::ClientServerCommon.AnimationConfig.Event> list14 = obj.events;
					if (list14 == null) {
						list14 = new List<global::ClientServerCommon.AnimationConfig.Event>();
					}
					// The field number is saved so that the do/while can consume a run of
					// consecutive repeats without going back to the switch. A later, non-adjacent
					// repeat of field 8 re-enters this case and adds to the list again.
					int field = reader.FieldNumber;
					do {
						// Each Event is a length-delimited sub-message. StartSubItem limits the
						// reader to that length, so the nested Read's header loop stops at the
						// Event's end rather than the Animation's.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing a typed null selects the Event overload and makes it build a
						// fresh Event for every element.
						list14.Add(Read((global::ClientServerCommon.AnimationConfig.Event)null, reader));
						ProtoReader.EndSubItem(token, reader);
					} while (reader.TryReadFieldHeader(field));
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
					// An unknown field is stored on the object as extension data instead of being
					// dropped. The matching Write can then emit it again, which keeps data from
					// newer schemas through a read/write round trip.
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty message still yields a default-constructed object rather than null.
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Animation(), reader); 
		return obj;
	}

	/// <summary>
	/// Writes an Event as two varint fields. The caller must already have opened a sub-item, as the
	/// repeated-message writers in this class do.
	/// </summary>
	private static void Write(global::ClientServerCommon.AnimationConfig.Event obj, ProtoWriter writer) {
		// Only the exact Event type is accepted. A derived instance throws through
		// ThrowUnexpectedSubtype, because its extra members would have no field numbers.
		if (obj.GetType()!= typeof(global::ClientServerCommon.AnimationConfig.Event)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.AnimationConfig.Event), obj.GetType());
		int tmp1 = obj.id;
		// A zero id is not written at all. On read the field is then absent and the object keeps
		// whatever its constructor set.
		if(tmp1 != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp1, writer);
		}
		int tmp2 = obj.keyFrame;
		if(tmp2 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp2, writer);
		}
		// Appends the unknown fields captured by a previous Read, after the known ones.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the Event writer. Fields 1 and 2 are ints, and anything else is kept as extension
	/// data.
	/// </summary>
	private static global::ClientServerCommon.AnimationConfig.Event Read(global::ClientServerCommon.AnimationConfig.Event obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Event(), reader); 
					int tmp3 = reader.ReadInt32();
					obj.id = tmp3;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Event(), reader); 
					int tmp4 = reader.ReadInt32();
					obj.keyFrame = tmp4;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Event(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.AnimationConfig.Event(), reader); 
		return obj;
	}
	/// <summary>
	/// Writes the server address and port. A null or empty address and a zero port are left out.
	/// </summary>
	private static void Write(global::ClientServerCommon.ClientConfig obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.ClientConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.ClientConfig), obj.GetType());
		string tmp2 = obj.serverIP;
		// Both null and "" are skipped, so after a round trip an empty address comes back as
		// whatever the constructor set.
		if((tmp2 != null) && (tmp2.Length != 0)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp2, writer);
		}
		int tmp4 = obj.serverPort;
		if(tmp4 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp4, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the address and port. A null string from the reader does not overwrite an existing
	/// address.
	/// </summary>
	private static global::ClientServerCommon.ClientConfig Read(global::ClientServerCommon.ClientConfig obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.ClientConfig(), reader); 
					string tmp5 = reader.ReadString();
					if (tmp5!= null) obj.serverIP = tmp5;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.ClientConfig(), reader); 
					int tmp6 = reader.ReadInt32();
					obj.serverPort = tmp6;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.ClientConfig(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.ClientConfig(), reader); 
		return obj;
	}
	/// <summary>
	/// Writes each Vip as its own field-1 entry, then maxVipLevel. A null list writes nothing, and
	/// an empty list also writes nothing, so a reader cannot tell the two apart.
	/// </summary>
	private static void Write(global::ClientServerCommon.VipConfig obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.VipConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.VipConfig), obj.GetType());
		List<global::ClientServerCommon.VipConfig.Vip> tmp5 = obj.vipList;
		if(tmp5 != null) {
			// The enumerator is disposed in finally. Changing vipList while it is being written
			// makes MoveNext throw InvalidOperationException.
			List<global::ClientServerCommon.VipConfig.Vip>.Enumerator enumerator = tmp5.GetEnumerator();
			try {
				while(enumerator.MoveNext()) {
					global::ClientServerCommon.VipConfig.Vip item = enumerator.Current;
					// WireType.String here means length-delimited, which is the wire form of any
					// nested message, not only of text.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem reserves the length prefix, and EndSubItem fills it in once the
					// nested Write has finished. The two must stay paired around exactly one Write
					// call.
					SubItemToken tmp6 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(tmp6, writer);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		int tmp7 = obj.maxVipLevel;
		if(tmp7 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp7, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a VipConfig. Each field-1 entry becomes one Vip read in its own sub-item, and field 2
	/// is the int maxVipLevel.
	/// </summary>
	private static global::ClientServerCommon.VipConfig Read(global::ClientServerCommon.VipConfig obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig(), reader); 
					List<global::ClientServerCommon.VipConfig.Vip> list9 = obj.vipList;
					if (list9 == null) {
						list9 = new List<global::ClientServerCommon.VipConfig.Vip>();
					}
					int field = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element comes from Read(Vip) with a null target, so a fresh Vip is
						// built for each entry rather than reusing one.
						list9.Add(Read((global::ClientServerCommon.VipConfig.Vip)null, reader));
						ProtoReader.EndSubItem(token, reader);
					} while (reader.TryReadFieldHeader(field));
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig(), reader); 
					int tmp10 = reader.ReadInt32();
					obj.maxVipLevel = tmp10;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig(), reader); 
		return obj;
	}

	/// <summary>
	/// Writes a Vip in field order 1 to 8. The four ints are skipped when zero, and each element of
	/// the three message lists and the int list gets its own header.
	/// </summary>
	private static void Write(global::ClientServerCommon.VipConfig.Vip obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.VipConfig.Vip)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.VipConfig.Vip), obj.GetType());
		int tmp7 = obj.id;
		if(tmp7 != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp7, writer);
		}
		int tmp8 = obj.level;
		if(tmp8 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp8, writer);
		}
		int tmp9 = obj.costRMB;
		if(tmp9 != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp9, writer);
		}
		int tmp10 = obj.goodId;
		if(tmp10 != default(int)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp10, writer);
		}
		List<global::ClientServerCommon.VipConfig.Privilege> tmp11 = obj.privileges;
		if(tmp11 != null) {
			List<global::ClientServerCommon.VipConfig.Privilege>.Enumerator enumerator = tmp11.GetEnumerator();
			try {
				while(enumerator.MoveNext()) {
					global::ClientServerCommon.VipConfig.Privilege item = enumerator.Current;
					// Each privilege is tagged field 5 with wire type 2. For example, two
					// privileges give two 0x2A tag bytes ((5<<3)|2), each followed by a length and
					// a Privilege body.
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken tmp12 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(tmp12, writer);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		List<global::ClientServerCommon.VipConfig.VipLimitCount> tmp13 = obj.vipLimitCount;
		if(tmp13 != null) {
			List<global::ClientServerCommon.VipConfig.VipLimitCount>.Enumerator enumerator0 = tmp13.GetEnumerator();
			try {
				while(enumerator0.MoveNext()) {
					global::ClientServerCommon.VipConfig.VipLimitCount item0 = enumerator0.Current;
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken tmp14 = ProtoWriter.StartSubItem(item0, writer);
					Write(item0, writer);
					ProtoWriter.EndSubItem(tmp14, writer);
				}
			} finally {
				enumerator0.Dispose();
			}
		}
		List<global::ClientServerCommon.VipConfig.VipLotteryCount> tmp15 = obj.vipLotteryCount;
		if(tmp15 != null) {
			List<global::ClientServerCommon.VipConfig.VipLotteryCount>.Enumerator enumerator1 = tmp15.GetEnumerator();
			try {
				while(enumerator1.MoveNext()) {
					global::ClientServerCommon.VipConfig.VipLotteryCount item1 = enumerator1.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken tmp16 = ProtoWriter.StartSubItem(item1, writer);
					Write(item1, writer);
					ProtoWriter.EndSubItem(tmp16, writer);
				}
			} finally {
				enumerator1.Dispose();
			}
		}
		// The int list is written unpacked, with one varint header per element. Three values give
		// three field-8 tags (byte 64), each followed by its value.
		List<int> tmp17 = obj.openFuncitons;
		if(tmp17 != null) {
			List<int>.Enumerator enumerator2 = tmp17.GetEnumerator();
			try {
				while(enumerator2.MoveNext()) {
					int item2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
					// A negative int is written as a 10-byte varint, as the protobuf encoding of
					// int32 requires.
					ProtoWriter.WriteInt32(item2, writer);
				}
			} finally {
				enumerator2.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a Vip. Fields 5 to 7 use the same repeated sub-message pattern as VipConfig, while
	/// field 8 accepts either packed or unpacked ints.
	/// </summary>
	private static global::ClientServerCommon.VipConfig.Vip Read(global::ClientServerCommon.VipConfig.Vip obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					int tmp18 = reader.ReadInt32();
					obj.id = tmp18;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					int tmp19 = reader.ReadInt32();
					obj.level = tmp19;
					break;
				}
				case 3: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					int tmp20 = reader.ReadInt32();
					obj.costRMB = tmp20;
					break;
				}
				case 4: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					int tmp21 = reader.ReadInt32();
					obj.goodId = tmp21;
					break;
				}
				case 5: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					List<global::ClientServerCommon.VipConfig.Privilege> list22 = obj.privileges;
					if (list22 == null) {
						list22 = new List<global::ClientServerCommon.VipConfig.Privilege>();
					}
					int field = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						list22.Add(Read((global::ClientServerCommon.VipConfig.Privilege)null, reader));
						ProtoReader.EndSubItem(token, reader);
					} while (reader.TryReadFieldHeader(field));
					break;
				}
				case 6: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					List<global::ClientServerCommon.VipConfig.VipLimitCount> list23 = obj.vipLimitCount;
					if (list23 == null) {
						list23 = new List<global::ClientServerCommon.VipConfig.VipLimitCount>();
					}
					int field0 = reader.FieldNumber;
					do {
						SubItemToken token0 = ProtoReader.StartSubItem(reader);
						list23.Add(Read((global::ClientServerCommon.VipConfig.VipLimitCount)null, reader));
						ProtoReader.EndSubItem(token0, reader);
					} while (reader.TryReadFieldHeader(field0));
					break;
				}
				case 7: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					List<global::ClientServerCommon.VipConfig.VipLotteryCount> list24 = obj.vipLotteryCount;
					if (list24 == null) {
						list24 = new List<global::ClientServerCommon.VipConfig.VipLotteryCount>();
					}
					int field1 = reader.FieldNumber;
					do {
						SubItemToken token1 = ProtoReader.StartSubItem(reader);
						list24.Add(Read((global::ClientServerCommon.VipConfig.VipLotteryCount)null, reader));
						ProtoReader.EndSubItem(token1, reader);
					} while (reader.TryReadFieldHeader(field1));
					break;
				}
				case 8: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					List<int> list25 = obj.openFuncitons;
					if (list25 == null) { 
						list25 = new List<int>();
					}
					// A wire type other than String means unpacked ints, one varint per header,
					// and consecutive repeats are read in the inner loop. Wire type String means a
					// packed block, one length-prefixed run of varints, so both encodings load the
					// same list.
					if(reader.WireType != WireType.String) {
						int field2 = reader.FieldNumber;
						do {
							list25.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(field2));
					} else {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// HasSubValue stays true until the packed block's length is used up. An
						// empty block adds no elements.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list25.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token2, reader);
					}
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Vip(), reader); 
		return obj;
	}

	/// <summary>
	/// Writes the single desc string. Null or empty text is not written.
	/// </summary>
	private static void Write(global::ClientServerCommon.VipConfig.Privilege obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.VipConfig.Privilege)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.VipConfig.Privilege), obj.GetType());
		string tmp27 = obj.desc;
		if((tmp27 != null) && (tmp27.Length != 0)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp27, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads desc. A null string keeps any existing value, and other fields are kept as extension
	/// data.
	/// </summary>
	private static global::ClientServerCommon.VipConfig.Privilege Read(global::ClientServerCommon.VipConfig.Privilege obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Privilege(), reader); 
					string tmp28 = reader.ReadString();
					if (tmp28!= null) obj.desc = tmp28;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Privilege(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.Privilege(), reader); 
		return obj;
	}

	/// <summary>
	/// Writes type and count as varints, each skipped when zero.
	/// </summary>
	private static void Write(global::ClientServerCommon.VipConfig.VipLimitCount obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.VipConfig.VipLimitCount)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.VipConfig.VipLimitCount), obj.GetType());
		int tmp29 = obj.type;
		if(tmp29 != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp29, writer);
		}
		int tmp30 = obj.count;
		if(tmp30 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp30, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads type and count. A message with neither field still returns a constructed instance.
	/// </summary>
	private static global::ClientServerCommon.VipConfig.VipLimitCount Read(global::ClientServerCommon.VipConfig.VipLimitCount obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLimitCount(), reader); 
					int tmp31 = reader.ReadInt32();
					obj.type = tmp31;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLimitCount(), reader); 
					int tmp32 = reader.ReadInt32();
					obj.count = tmp32;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLimitCount(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLimitCount(), reader); 
		return obj;
	}

	/// <summary>
	/// Writes lotteryIndex and count as varints, each skipped when zero.
	/// </summary>
	private static void Write(global::ClientServerCommon.VipConfig.VipLotteryCount obj, ProtoWriter writer) {
		if (obj.GetType()!= typeof(global::ClientServerCommon.VipConfig.VipLotteryCount)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.VipConfig.VipLotteryCount), obj.GetType());
		int tmp33 = obj.lotteryIndex;
		if(tmp33 != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp33, writer);
		}
		int tmp34 = obj.count;
		if(tmp34 != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp34, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads lotteryIndex and count, merging into obj when it is given. Unknown fields are kept as
	/// extension data.
	/// </summary>
	private static global::ClientServerCommon.VipConfig.VipLotteryCount Read(global::ClientServerCommon.VipConfig.VipLotteryCount obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLotteryCount(), reader); 
					int tmp35 = reader.ReadInt32();
					obj.lotteryIndex = tmp35;
					break;
				}
				case 2: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLotteryCount(), reader); 
					int tmp36 = reader.ReadInt32();
					obj.count = tmp36;
					break;
				}
				default: {
					if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLotteryCount(), reader); 
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj== null) ProtoReader.NoteObject(obj = new global::ClientServerCommon.VipConfig.VipLotteryCount(), reader); 
		return obj;
	}

}
