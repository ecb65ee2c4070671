/*
 * Serializes and deserializes cost, reward and breakthrough-setting records in the protobuf wire
 * format using protobuf-net's ProtoWriter and ProtoReader. Each Write method emits only fields
 * holding non-default values. It writes nested records as length-prefixed sub-items by calling the
 * matching Write overload, then appends any retained extension data. Each Read method loops over
 * field headers, creates and registers its object when it first needs one, and dispatches on the
 * field number, handing unknown fields to the extension store. CostSet nests Cost records and
 * BreakthroughSetting nests Breakthrough and StoneAffectAttribute records, so reading or writing a
 * parent recurses into these overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;


public sealed partial class ClientCommon_c2 : TypeModel {
	/// <summary>
	/// Writes a CostSet as field 1 (fromStep, varint) followed by one length-delimited field 2 per
	/// Cost. A fromStep of 0 and a null costs list produce no bytes, so such a CostSet encodes as
	/// nothing beyond its extension data.
	/// </summary>
	private static void Write(ClientServerCommon.CostSet obj, ProtoWriter dest) {
		// The exact-type check rejects any subclass, because this writer emits only the fields
		// listed below and has no way to write members a derived type adds.
		if (obj.GetType() != typeof(ClientServerCommon.CostSet))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.CostSet), obj.GetType());
		int fromStep = obj.fromStep;
		if (fromStep != 0) {
			// The header byte is (1 << 3) | 0 = 0x08, so a fromStep of 5 becomes 08 05. A negative
			// value takes ten bytes because int32 varints are sign-extended to 64 bits.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fromStep, dest);
		}
		List<ClientServerCommon.Cost> costs = obj.costs;
		if (costs != null) {
			List<ClientServerCommon.Cost> list = costs;
			// An empty list writes nothing, same as null, so a reader cannot tell the two apart.
			using (List<ClientServerCommon.Cost>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					ClientServerCommon.Cost item = enumerator.Current;
					// Each element repeats the field 2 header, (2 << 3) | 2 = 0x12; the elements
					// are written one by one, not packed.
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					// StartSubItem opens the length-prefixed block and EndSubItem closes it, so
					// the nested Write must run between the two paired calls for the prefix to
					// cover exactly this Cost.
					SubItemToken subItemToken = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		// Re-emits unknown fields that an earlier Read stored on obj, so field numbers this code
		// does not know survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the stream or of the
	/// enclosing sub-item. When obj is passed in, decoded values are merged into it. When obj is
	/// null, a new CostSet is created on the first field or, if there are none, just before
	/// returning, so the result is never null.
	/// </summary>
	private static ClientServerCommon.CostSet Read(ClientServerCommon.CostSet obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			int value;
			// The nested ifs dispatch on field number: anything other than 1 or 2 falls through to
			// the extension branch.
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						ClientServerCommon.CostSet costSet = new ClientServerCommon.CostSet();
						// NoteObject registers the new instance with the reader before any of its
						// fields are filled, which protobuf-net uses for object reference
						// tracking.
						ProtoReader.NoteObject(costSet, source);
						obj = costSet;
					}
					// Unknown fields are not discarded but copied into obj's extension data, which
					// the matching Write appends back out.
					source.AppendExtensionData(obj);
					continue;
				}
				if (obj == null) {
					ClientServerCommon.CostSet costSet = new ClientServerCommon.CostSet();
					ProtoReader.NoteObject(costSet, source);
					obj = costSet;
				}
				List<ClientServerCommon.Cost> list = obj.costs;
				if (list == null)
					list = new List<ClientServerCommon.Cost>();
				// Remembers the field number so the loop below keeps consuming consecutive field 2
				// entries. For bytes 12 02 08 07 12 02 08 09 it reads two Cost items with ids 7
				// and 9 before returning to the outer loop.
				value = source.FieldNumber;
				do {
					List<ClientServerCommon.Cost> items = list;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					// The cast selects the Cost overload among the same-named Read methods, and
					// passing null makes it build a fresh element instead of merging into an
					// existing one.
					ClientServerCommon.Cost cost = Read((ClientServerCommon.Cost)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					items.Add(cost);
				} while (source.TryReadFieldHeader(value));
				continue;
			}
			if (obj == null) {
				ClientServerCommon.CostSet costSet = new ClientServerCommon.CostSet();
				ProtoReader.NoteObject(costSet, source);
				obj = costSet;
			}
			// A repeated field 1 simply overwrites fromStep, so the last occurrence wins.
			value = source.ReadInt32();
			obj.fromStep = value;
		}
		// A message with no fields at all still yields a registered CostSet built by its
		// constructor.
		if (obj == null) {
			ClientServerCommon.CostSet costSet = new ClientServerCommon.CostSet();
			ProtoReader.NoteObject(costSet, source);
			obj = costSet;
		}
		return obj;
	}
	/// <summary>
	/// Writes Cost fields 1 to 5 in order, all as varints: id, count, bind, fromStep and increase,
	/// each skipped when 0 or false. A Cost with id 7, count 3 and nothing else set encodes as 08
	/// 07 10 03.
	/// </summary>
	private static void Write(ClientServerCommon.Cost obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(ClientServerCommon.Cost))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.Cost), obj.GetType());
		int id = obj.id;
		if (id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		int count = obj.count;
		if (count != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(count, dest);
		}
		bool bind = obj.bind;
		// bind is written only when true, as the header 0x18 followed by the byte 01; false
		// produces no bytes.
		if (bind) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(bind, dest);
		}
		int fromStep = obj.fromStep;
		if (fromStep != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fromStep, dest);
		}
		int increase = obj.increase;
		if (increase != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(increase, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reverses the Cost writer: field numbers 1 to 5 map back to id, count, bind, fromStep and
	/// increase, and any other field is kept as extension data. Fields may arrive in any order, and
	/// a field that is absent leaves whatever value the new Cost already holds.
	/// </summary>
	private static ClientServerCommon.Cost Read(ClientServerCommon.Cost obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			int value;
			// Each branch first makes sure obj exists, then reads the value with the decoder that
			// matches the wire type the writer used for that field number.
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (obj == null) {
									ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
									ProtoReader.NoteObject(cost, source);
									obj = cost;
								}
								source.AppendExtensionData(obj);
								continue;
							}
							if (obj == null) {
								ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
								ProtoReader.NoteObject(cost, source);
								obj = cost;
							}
							value = source.ReadInt32();
							obj.increase = value;
							continue;
						}
						if (obj == null) {
							ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
							ProtoReader.NoteObject(cost, source);
							obj = cost;
						}
						value = source.ReadInt32();
						obj.fromStep = value;
						continue;
					}
					if (obj == null) {
						ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
						ProtoReader.NoteObject(cost, source);
						obj = cost;
					}
					bool flag = source.ReadBoolean();
					obj.bind = flag;
					continue;
				}
				if (obj == null) {
					ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
					ProtoReader.NoteObject(cost, source);
					obj = cost;
				}
				value = source.ReadInt32();
				obj.count = value;
				continue;
			}
			if (obj == null) {
				ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
				ProtoReader.NoteObject(cost, source);
				obj = cost;
			}
			value = source.ReadInt32();
			obj.id = value;
		}
		if (obj == null) {
			ClientServerCommon.Cost cost = new ClientServerCommon.Cost();
			ProtoReader.NoteObject(cost, source);
			obj = cost;
		}
		return obj;
	}
	/// <summary>
	/// Writes Reward fields 1 to 6. id, level, breakthoughtLevel and count are varints, possibility
	/// is a four-byte little-endian float and bind is a varint. Each is omitted when it is 0, 0f or
	/// false.
	/// </summary>
	private static void Write(ClientServerCommon.Reward obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(ClientServerCommon.Reward))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.Reward), obj.GetType());
		int id = obj.id;
		if (id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		int level = obj.level;
		if (level != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		int breakthoughtLevel = obj.breakthoughtLevel;
		if (breakthoughtLevel != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(breakthoughtLevel, dest);
		}
		int count = obj.count;
		if (count != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(count, dest);
		}
		float possibility = obj.possibility;
		// The comparison with 0f also treats -0f as zero, so a negative zero is not written. A NaN
		// compares unequal to zero and is written.
		if (possibility != 0f) {
			// The Fixed32 header for field 5 is (5 << 3) | 5 = 0x2D, followed by exactly four
			// bytes; a possibility of 0.5f encodes as 2D 00 00 00 3F.
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(possibility, dest);
		}
		bool bind = obj.bind;
		if (bind) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(bind, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Decodes Reward fields 1 to 6 into the matching members, reading possibility with ReadSingle
	/// to match its Fixed32 encoding, and stores unrecognized fields as extension data.
	/// </summary>
	private static ClientServerCommon.Reward Read(ClientServerCommon.Reward obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (obj == null) {
										ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
										ProtoReader.NoteObject(reward, source);
										obj = reward;
									}
									source.AppendExtensionData(obj);
									continue;
								}
								if (obj == null) {
									ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
									ProtoReader.NoteObject(reward, source);
									obj = reward;
								}
								bool flag = source.ReadBoolean();
								obj.bind = flag;
								continue;
							}
							if (obj == null) {
								ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
								ProtoReader.NoteObject(reward, source);
								obj = reward;
							}
							float single = source.ReadSingle();
							obj.possibility = single;
							continue;
						}
						if (obj == null) {
							ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
							ProtoReader.NoteObject(reward, source);
							obj = reward;
						}
						value = source.ReadInt32();
						obj.count = value;
						continue;
					}
					if (obj == null) {
						ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
						ProtoReader.NoteObject(reward, source);
						obj = reward;
					}
					value = source.ReadInt32();
					obj.breakthoughtLevel = value;
					continue;
				}
				if (obj == null) {
					ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
					ProtoReader.NoteObject(reward, source);
					obj = reward;
				}
				value = source.ReadInt32();
				obj.level = value;
				continue;
			}
			if (obj == null) {
				ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
				ProtoReader.NoteObject(reward, source);
				obj = reward;
			}
			value = source.ReadInt32();
			obj.id = value;
		}
		if (obj == null) {
			ClientServerCommon.Reward reward = new ClientServerCommon.Reward();
			ProtoReader.NoteObject(reward, source);
			obj = reward;
		}
		return obj;
	}
	/// <summary>
	/// Writes affectAttributeTypes as repeated unpacked varints under field 1, each Breakthrough as
	/// a length-delimited field 2, qualityLevel as field 3 and each StoneAffectAttribute as a
	/// length-delimited field 4. Fields are emitted in number order, but the reader accepts them in
	/// any order.
	/// </summary>
	private static void Write(ClientServerCommon.BreakthroughSetting obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(ClientServerCommon.BreakthroughSetting))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.BreakthroughSetting), obj.GetType());
		// A null list writes nothing. Elements are written in list order, and the reader appends
		// them in the order it meets them.
		List<int> affectAttributeTypes = obj.affectAttributeTypes;
		if (affectAttributeTypes != null) {
			List<int> attributeTypeList = affectAttributeTypes;
			using (List<int>.Enumerator enumerator = attributeTypeList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					int item = enumerator.Current;
					// Every int gets its own 0x08 header, so the list [1, 2] encodes as 08 01 08
					// 02 rather than in packed form.
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
					ProtoWriter.WriteInt32(item, dest);
				}
			}
		}
		List<ClientServerCommon.BreakthroughSetting.Breakthrough> breakthroughs = obj.breakthroughs;
		if (breakthroughs != null) {
			List<ClientServerCommon.BreakthroughSetting.Breakthrough> breakthroughList = breakthroughs;
			using (List<ClientServerCommon.BreakthroughSetting.Breakthrough>.Enumerator enumerator = breakthroughList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					ClientServerCommon.BreakthroughSetting.Breakthrough item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(item, dest);
					// Recurses into the Breakthrough writer inside the sub-item bracket so the
					// length prefix covers exactly that element.
					Write(item, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		int qualityLevel = obj.qualityLevel;
		if (qualityLevel != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(qualityLevel, dest);
		}
		List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute> stoneAffectAttributes = obj.stoneAffectAttributes;
		if (stoneAffectAttributes != null) {
			List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute> stoneAttributeList = stoneAffectAttributes;
			using (List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute>.Enumerator enumerator = stoneAttributeList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					ClientServerCommon.BreakthroughSetting.StoneAffectAttribute item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(item, dest);
					// Each StoneAffectAttribute becomes its own field 4 sub-message. An element
					// with affectAttributeType 2 and breakFactor 0 becomes 22 02 08 02.
					Write(item, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads the four known fields, recursing into the Breakthrough and StoneAffectAttribute
	/// readers for fields 2 and 4. It accepts field 1 in both packed and unpacked form.
	/// </summary>
	private static ClientServerCommon.BreakthroughSetting Read(ClientServerCommon.BreakthroughSetting obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (obj == null) {
								ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
								ProtoReader.NoteObject(breakthroughSetting, source);
								obj = breakthroughSetting;
							}
							source.AppendExtensionData(obj);
							continue;
						}
						if (obj == null) {
							ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
							ProtoReader.NoteObject(breakthroughSetting, source);
							obj = breakthroughSetting;
						}
						List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute> stoneAttributeList = obj.stoneAffectAttributes;
						if (stoneAttributeList == null)
							stoneAttributeList = new List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute>();
						// Consecutive field 4 entries are drained in this inner loop. A field 4
						// that appears again after some other field starts another pass through
						// this branch.
						value = source.FieldNumber;
						do {
							List<ClientServerCommon.BreakthroughSetting.StoneAffectAttribute> items = stoneAttributeList;
							SubItemToken subItemToken = ProtoReader.StartSubItem(source);
							// A null target makes the nested reader create and return a fresh
							// element.
							ClientServerCommon.BreakthroughSetting.StoneAffectAttribute stoneAffectAttribute = Read((ClientServerCommon.BreakthroughSetting.StoneAffectAttribute)null, source);
							ProtoReader.EndSubItem(subItemToken, source);
							items.Add(stoneAffectAttribute);
						} while (source.TryReadFieldHeader(value));
						continue;
					}
					if (obj == null) {
						ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
						ProtoReader.NoteObject(breakthroughSetting, source);
						obj = breakthroughSetting;
					}
					value = source.ReadInt32();
					obj.qualityLevel = value;
					continue;
				}
				if (obj == null) {
					ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
					ProtoReader.NoteObject(breakthroughSetting, source);
					obj = breakthroughSetting;
				}
				List<ClientServerCommon.BreakthroughSetting.Breakthrough> breakthroughList = obj.breakthroughs;
				if (breakthroughList == null)
					breakthroughList = new List<ClientServerCommon.BreakthroughSetting.Breakthrough>();
				value = source.FieldNumber;
				do {
					List<ClientServerCommon.BreakthroughSetting.Breakthrough> items = breakthroughList;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = Read((ClientServerCommon.BreakthroughSetting.Breakthrough)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					items.Add(breakthrough);
				} while (source.TryReadFieldHeader(value));
				continue;
			}
			if (obj == null) {
				ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
				ProtoReader.NoteObject(breakthroughSetting, source);
				obj = breakthroughSetting;
			}
			List<int> attributeTypeList = obj.affectAttributeTypes;
			if (attributeTypeList == null)
				attributeTypeList = new List<int>();
			// Field 1 may arrive unpacked, one varint per header as the writer emits it, or
			// packed, as a single length-delimited block of varints. Both forms add to the same
			// list: packed 0A 02 01 02 and unpacked 08 01 08 02 each yield [1, 2].
			if (source.WireType != WireType.String) {
				value = source.FieldNumber;
				do
					attributeTypeList.Add(source.ReadInt32());
				while (source.TryReadFieldHeader(value));
			} else {
				SubItemToken subItemToken = ProtoReader.StartSubItem(source);
				// HasSubValue stays true while bytes remain inside the packed block, so the loop
				// stops exactly at the block's end.
				while (ProtoReader.HasSubValue(WireType.Variant, source))
					attributeTypeList.Add(source.ReadInt32());
				// Closing the sub-item returns the reader to the parent message, after which the
				// outer loop reads the next header.
				ProtoReader.EndSubItem(subItemToken, source);
			}
		}
		if (obj == null) {
			ClientServerCommon.BreakthroughSetting breakthroughSetting = new ClientServerCommon.BreakthroughSetting();
			ProtoReader.NoteObject(breakthroughSetting, source);
			obj = breakthroughSetting;
		}
		return obj;
	}
	/// <summary>
	/// Writes ten fields. fromTimes, sameCostCount, sameCostCountDelta, itemCostItemId,
	/// itemCostItemCount and itemCostItemCountDelta go out as varints. attributeFactor,
	/// attributeFactorDelta, sellFactor and unsignAttributeFactor go out as Fixed32 floats. Zero
	/// values are skipped.
	/// </summary>
	private static void Write(ClientServerCommon.BreakthroughSetting.Breakthrough obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(ClientServerCommon.BreakthroughSetting.Breakthrough))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.BreakthroughSetting.Breakthrough), obj.GetType());
		int fromTimes = obj.fromTimes;
		if (fromTimes != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fromTimes, dest);
		}
		float attributeFactor = obj.attributeFactor;
		if (attributeFactor != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(attributeFactor, dest);
		}
		float attributeFactorDelta = obj.attributeFactorDelta;
		if (attributeFactorDelta != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(attributeFactorDelta, dest);
		}
		int sameCostCount = obj.sameCostCount;
		if (sameCostCount != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(sameCostCount, dest);
		}
		int sameCostCountDelta = obj.sameCostCountDelta;
		if (sameCostCountDelta != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(sameCostCountDelta, dest);
		}
		int itemCostItemId = obj.itemCostItemId;
		if (itemCostItemId != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(itemCostItemId, dest);
		}
		int itemCostItemCount = obj.itemCostItemCount;
		if (itemCostItemCount != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(itemCostItemCount, dest);
		}
		int itemCostItemCountDelta = obj.itemCostItemCountDelta;
		if (itemCostItemCountDelta != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(itemCostItemCountDelta, dest);
		}
		float sellFactor = obj.sellFactor;
		if (sellFactor != 0f) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sellFactor, dest);
		}
		float unsignAttributeFactor = obj.unsignAttributeFactor;
		if (unsignAttributeFactor != 0f) {
			// Field 10 needs a header of (10 << 3) | 5 = 85, still a single varint byte because it
			// is below 128.
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(unsignAttributeFactor, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Decodes field numbers 1 to 10 back into the same members, using ReadInt32 for the varint
	/// fields and ReadSingle for the float fields. The dispatch relies on the writer's numbering,
	/// so renumbering one side without the other would put values into the wrong members.
	/// </summary>
	private static ClientServerCommon.BreakthroughSetting.Breakthrough Read(ClientServerCommon.BreakthroughSetting.Breakthrough obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			int value;
			// The checks peel off field 1 first and go inward, so the innermost branch handles
			// unknown numbers. Each known number exits with continue after a single assignment.
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (field != 7) {
										if (field != 8) {
											if (field != 9) {
												if (field != 10) {
													if (obj == null) {
														ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
														ProtoReader.NoteObject(breakthrough, source);
														obj = breakthrough;
													}
													source.AppendExtensionData(obj);
													continue;
												}
												if (obj == null) {
													ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
													ProtoReader.NoteObject(breakthrough, source);
													obj = breakthrough;
												}
												float unsignAttributeFactor = source.ReadSingle();
												obj.unsignAttributeFactor = unsignAttributeFactor;
												continue;
											}
											if (obj == null) {
												ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
												ProtoReader.NoteObject(breakthrough, source);
												obj = breakthrough;
											}
											float sellFactor = source.ReadSingle();
											obj.sellFactor = sellFactor;
											continue;
										}
										if (obj == null) {
											ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
											ProtoReader.NoteObject(breakthrough, source);
											obj = breakthrough;
										}
										value = source.ReadInt32();
										obj.itemCostItemCountDelta = value;
										continue;
									}
									if (obj == null) {
										ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
										ProtoReader.NoteObject(breakthrough, source);
										obj = breakthrough;
									}
									value = source.ReadInt32();
									obj.itemCostItemCount = value;
									continue;
								}
								if (obj == null) {
									ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
									ProtoReader.NoteObject(breakthrough, source);
									obj = breakthrough;
								}
								value = source.ReadInt32();
								obj.itemCostItemId = value;
								continue;
							}
							if (obj == null) {
								ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
								ProtoReader.NoteObject(breakthrough, source);
								obj = breakthrough;
							}
							value = source.ReadInt32();
							obj.sameCostCountDelta = value;
							continue;
						}
						if (obj == null) {
							ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
							ProtoReader.NoteObject(breakthrough, source);
							obj = breakthrough;
						}
						value = source.ReadInt32();
						obj.sameCostCount = value;
						continue;
					}
					if (obj == null) {
						ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
						ProtoReader.NoteObject(breakthrough, source);
						obj = breakthrough;
					}
					float attributeFactorDelta = source.ReadSingle();
					obj.attributeFactorDelta = attributeFactorDelta;
					continue;
				}
				if (obj == null) {
					ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
					ProtoReader.NoteObject(breakthrough, source);
					obj = breakthrough;
				}
				float attributeFactor = source.ReadSingle();
				obj.attributeFactor = attributeFactor;
				continue;
			}
			if (obj == null) {
				ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
				ProtoReader.NoteObject(breakthrough, source);
				obj = breakthrough;
			}
			value = source.ReadInt32();
			obj.fromTimes = value;
		}
		if (obj == null) {
			ClientServerCommon.BreakthroughSetting.Breakthrough breakthrough = new ClientServerCommon.BreakthroughSetting.Breakthrough();
			ProtoReader.NoteObject(breakthrough, source);
			obj = breakthrough;
		}
		return obj;
	}
	/// <summary>
	/// Writes affectAttributeType as varint field 1 and breakFactor as Fixed32 field 2, skipping
	/// either when it is zero.
	/// </summary>
	private static void Write(ClientServerCommon.BreakthroughSetting.StoneAffectAttribute obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(ClientServerCommon.BreakthroughSetting.StoneAffectAttribute))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.BreakthroughSetting.StoneAffectAttribute), obj.GetType());
		int affectAttributeType = obj.affectAttributeType;
		if (affectAttributeType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(affectAttributeType, dest);
		}
		float breakFactor = obj.breakFactor;
		if (breakFactor != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(breakFactor, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads field 1 into affectAttributeType and field 2 into breakFactor and keeps any other
	/// field as extension data. When called with null it returns a new instance, even for an empty
	/// sub-message.
	/// </summary>
	private static ClientServerCommon.BreakthroughSetting.StoneAffectAttribute Read(ClientServerCommon.BreakthroughSetting.StoneAffectAttribute obj, ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						ClientServerCommon.BreakthroughSetting.StoneAffectAttribute stoneAffectAttribute = new ClientServerCommon.BreakthroughSetting.StoneAffectAttribute();
						ProtoReader.NoteObject(stoneAffectAttribute, source);
						obj = stoneAffectAttribute;
					}
					source.AppendExtensionData(obj);
					continue;
				}
				if (obj == null) {
					ClientServerCommon.BreakthroughSetting.StoneAffectAttribute stoneAffectAttribute = new ClientServerCommon.BreakthroughSetting.StoneAffectAttribute();
					ProtoReader.NoteObject(stoneAffectAttribute, source);
					obj = stoneAffectAttribute;
				}
				float breakFactor = source.ReadSingle();
				obj.breakFactor = breakFactor;
				continue;
			}
			if (obj == null) {
				ClientServerCommon.BreakthroughSetting.StoneAffectAttribute stoneAffectAttribute = new ClientServerCommon.BreakthroughSetting.StoneAffectAttribute();
				ProtoReader.NoteObject(stoneAffectAttribute, source);
				obj = stoneAffectAttribute;
			}
			// A repeated field 1 overwrites the earlier value, so the last occurrence wins.
			int affectAttributeType = source.ReadInt32();
			obj.affectAttributeType = affectAttributeType;
		}
		if (obj == null) {
			ClientServerCommon.BreakthroughSetting.StoneAffectAttribute stoneAffectAttribute = new ClientServerCommon.BreakthroughSetting.StoneAffectAttribute();
			ProtoReader.NoteObject(stoneAffectAttribute, source);
			obj = stoneAffectAttribute;
		}
		return obj;
	}
}
