public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads one WuXiaFengYunContinueLoginReward message from source and returns it. The source
	/// must already be positioned inside the message, either at the top level or between a
	/// StartSubItem and EndSubItem pair. If obj is non-null, decoded fields are merged into it;
	/// otherwise a new instance is created the first time one is needed. The result is never null.
	/// </summary>
	private static ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward Read(ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the field number of the next field, or 0 when the message or
		// sub-item ends. That return value is what ends the loop. For example, a message holding
		// only rewardSetId = 12 runs the body once with num = 1 and then exits.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is unknown to this reader. It is not skipped or
			// discarded; it is kept as extension data so a later Write can emit it again.
			if (num != 1)
			{
				if (obj == null)
				{
					ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward wuXiaFengYunContinueLoginReward;
					// The instance is created lazily, just before the first value is stored.
					// NoteObject registers it with the reader before any field is read into it,
					// which lets the reader resolve references to it while decoding.
					global::ProtoBuf.ProtoReader.NoteObject(wuXiaFengYunContinueLoginReward = new ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward(), source);
					obj = wuXiaFengYunContinueLoginReward;
				}
				// AppendExtensionData consumes the whole current field, whatever its wire type,
				// and stores its raw bytes on obj. This keeps the reader aligned with the next
				// header.
				source.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward wuXiaFengYunContinueLoginReward2;
				global::ProtoBuf.ProtoReader.NoteObject(wuXiaFengYunContinueLoginReward2 = new ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward(), source);
				obj = wuXiaFengYunContinueLoginReward2;
			}
			// A repeated field 1 overwrites the earlier value, so the last occurrence in the
			// stream wins.
			obj.rewardSetId = source.ReadInt32();
		}
		// This handles an empty message, where the loop body never ran and obj was passed as null.
		// A fresh default instance is still created and registered, so callers never receive null.
		if (obj == null)
		{
			ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward wuXiaFengYunContinueLoginReward3;
			global::ProtoBuf.ProtoReader.NoteObject(wuXiaFengYunContinueLoginReward3 = new ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward(), source);
			obj = wuXiaFengYunContinueLoginReward3;
		}
		return obj;
	}

	/// <summary>
	/// Serializes an AndroidEscapeKey into dest as fields 1 (open) and 2 (ignoreUI), followed by
	/// any extension data captured when it was read. Default values are left out.
	/// </summary>
	private static void Write(ClientServerCommon.GameConfig.AndroidEscapeKey obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact AndroidEscapeKey type is accepted. Any derived type throws, because its
		// extra members would have no field numbers in this layout.
		if (obj.GetType() != typeof(ClientServerCommon.GameConfig.AndroidEscapeKey))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.AndroidEscapeKey), obj.GetType());
		}
		bool open = obj.open;
		// false is the default, so it is not written. A reader that finds no field 1 leaves open
		// at whatever the new instance holds.
		if (open)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(open, dest);
		}
		System.Collections.Generic.List<int> ignoreUI = obj.ignoreUI;
		// The list is written unpacked, with a header before every element. For example, [3, 7]
		// becomes header byte 16 (field 2 << 3 | varint 0), 3, 16, 7. A null list writes nothing,
		// and an empty list also writes nothing.
		if (ignoreUI != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator = ignoreUI.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
			}
		}
		// Unknown fields kept by Read are written back after the known ones. This lets data from a
		// newer schema survive a read-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads an AndroidEscapeKey and merges into obj when it is non-null, otherwise creates one.
	/// Field 1 is read as a boolean, field 2 as int32 values in packed or unpacked form, and any
	/// other field is kept as extension data.
	/// </summary>
	private static ClientServerCommon.GameConfig.AndroidEscapeKey Read(ClientServerCommon.GameConfig.AndroidEscapeKey obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						ClientServerCommon.GameConfig.AndroidEscapeKey androidEscapeKey;
						global::ProtoBuf.ProtoReader.NoteObject(androidEscapeKey = new ClientServerCommon.GameConfig.AndroidEscapeKey(), source);
						obj = androidEscapeKey;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						ClientServerCommon.GameConfig.AndroidEscapeKey androidEscapeKey2;
						global::ProtoBuf.ProtoReader.NoteObject(androidEscapeKey2 = new ClientServerCommon.GameConfig.AndroidEscapeKey(), source);
						obj = androidEscapeKey2;
					}
					// When obj.ignoreUI already exists, decoded values are appended after its
					// current contents rather than replacing them. Several separate runs of field
					// 2 therefore accumulate in that list.
					global::System.Collections.Generic.List<int> list = obj.ignoreUI ?? new global::System.Collections.Generic.List<int>();
					// WireType.String means the packed form: one length-prefixed block of varints
					// under a single header. For example, header 18 (2 << 3 | 2), length 2, then
					// bytes 3 and 7 yields [3, 7]. HasSubValue stops at the block's end, and
					// EndSubItem checks that the block was consumed exactly.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// This is the unpacked form, as Write produces it. The first value is
						// read, then TryReadFieldHeader consumes each directly following header
						// with the same field number. It stops without consuming anything at the
						// first different header, which the outer loop then handles.
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
			}
			else
			{
				if (obj == null)
				{
					ClientServerCommon.GameConfig.AndroidEscapeKey androidEscapeKey3;
					global::ProtoBuf.ProtoReader.NoteObject(androidEscapeKey3 = new ClientServerCommon.GameConfig.AndroidEscapeKey(), source);
					obj = androidEscapeKey3;
				}
				// ReadBoolean decodes the varint written by WriteBoolean. A repeated field 1 keeps
				// the last value.
				obj.open = source.ReadBoolean();
			}
		}
		// An empty message still produces a registered default instance instead of null.
		if (obj == null)
		{
			ClientServerCommon.GameConfig.AndroidEscapeKey androidEscapeKey4;
			global::ProtoBuf.ProtoReader.NoteObject(androidEscapeKey4 = new ClientServerCommon.GameConfig.AndroidEscapeKey(), source);
			obj = androidEscapeKey4;
		}
		return obj;
	}

	/// <summary>
	/// Serializes a MonthCardConfig: maxQuota as field 1, each MonthCard as a nested field 2,
	/// explain as field 3, then extension data. Values equal to their defaults are omitted.
	/// </summary>
	private static void Write(ClientServerCommon.MonthCardConfig obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientServerCommon.MonthCardConfig))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.MonthCardConfig), obj.GetType());
		}
		int maxQuota = obj.maxQuota;
		// 0 is the implicit default and is not written. On reading, an absent field leaves the new
		// instance's value untouched.
		if (maxQuota != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxQuota, dest);
		}
		System.Collections.Generic.List<ClientServerCommon.MonthCardConfig.MonthCard> monthCards = obj.monthCards;
		if (monthCards != null)
		{
			global::System.Collections.Generic.List<ClientServerCommon.MonthCardConfig.MonthCard>.Enumerator enumerator = monthCards.GetEnumerator();
			// Each card gets its own field 2 header and its own length-delimited block. Cards are
			// written in list order, and Read appends them in that same order.
			while (enumerator.MoveNext())
			{
				ClientServerCommon.MonthCardConfig.MonthCard current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves room for the length prefix and returns a token. The
				// MonthCard overload of Write fills in the body. EndSubItem must receive this same
				// token to backfill the length, so the three calls always stay paired.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		string explain = obj.explain;
		// Both null and the empty string are skipped, since each would decode as nothing useful. A
		// reader receiving no field 3 leaves explain as constructed.
		if (explain != null && !(explain == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(explain, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a MonthCardConfig, merging into obj when supplied. Fields 1 to 3 map to maxQuota,
	/// monthCards and explain, and every other field is kept as extension data. An empty message
	/// yields a default instance.
	/// </summary>
	private static ClientServerCommon.MonthCardConfig Read(ClientServerCommon.MonthCardConfig obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (obj == null)
						{
							ClientServerCommon.MonthCardConfig monthCardConfig;
							global::ProtoBuf.ProtoReader.NoteObject(monthCardConfig = new ClientServerCommon.MonthCardConfig(), source);
							obj = monthCardConfig;
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							ClientServerCommon.MonthCardConfig monthCardConfig2;
							global::ProtoBuf.ProtoReader.NoteObject(monthCardConfig2 = new ClientServerCommon.MonthCardConfig(), source);
							obj = monthCardConfig2;
						}
						string text = source.ReadString();
						// explain is assigned only when ReadString returned non-null. An existing
						// value is never cleared by this field.
						if (text != null)
						{
							obj.explain = text;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ClientServerCommon.MonthCardConfig monthCardConfig3;
						global::ProtoBuf.ProtoReader.NoteObject(monthCardConfig3 = new ClientServerCommon.MonthCardConfig(), source);
						obj = monthCardConfig3;
					}
					// When obj.monthCards already exists, decoded cards are appended after its
					// current entries. Consecutive field 2 entries are gathered by the do-while
					// through TryReadFieldHeader.
					global::System.Collections.Generic.List<ClientServerCommon.MonthCardConfig.MonthCard> list = obj.monthCards ?? new global::System.Collections.Generic.List<ClientServerCommon.MonthCardConfig.MonthCard>();
					int fieldNumber = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<ClientServerCommon.MonthCardConfig.MonthCard> obj2 = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the MonthCard reader build a fresh card for each
						// element. The StartSubItem and EndSubItem calls around it confine that
						// reader to exactly one length-delimited block.
						ClientServerCommon.MonthCardConfig.MonthCard item = Read((ClientServerCommon.MonthCardConfig.MonthCard)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						obj2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (obj == null)
				{
					ClientServerCommon.MonthCardConfig monthCardConfig4;
					global::ProtoBuf.ProtoReader.NoteObject(monthCardConfig4 = new ClientServerCommon.MonthCardConfig(), source);
					obj = monthCardConfig4;
				}
				// A repeated field 1 overwrites maxQuota, so the last value wins.
				obj.maxQuota = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			ClientServerCommon.MonthCardConfig monthCardConfig5;
			global::ProtoBuf.ProtoReader.NoteObject(monthCardConfig5 = new ClientServerCommon.MonthCardConfig(), source);
			obj = monthCardConfig5;
		}
		return obj;
	}

	/// <summary>
	/// Serializes one MonthCard: four int32 or nested fields, then openFunctions as repeated
	/// varints and privilegeDescs as repeated strings, then extension data. Zero integers and null
	/// references are skipped.
	/// </summary>
	private static void Write(ClientServerCommon.MonthCardConfig.MonthCard obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientServerCommon.MonthCardConfig.MonthCard))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.MonthCardConfig.MonthCard), obj.GetType());
		}
		int id = obj.id;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		int quotaLimit = obj.quotaLimit;
		if (quotaLimit != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(quotaLimit, dest);
		}
		int durationDay = obj.durationDay;
		if (durationDay != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(durationDay, dest);
		}
		ClientServerCommon.Cost moneyCost = obj.moneyCost;
		// moneyCost is written as a nested message under field 4, with header byte 34 (4 << 3 |
		// 2). The Cost overload of Write produces the body between the StartSubItem and EndSubItem
		// calls. quotaCost and dailyReward below follow the same pattern under fields 5 and 6.
		if (moneyCost != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(moneyCost, dest);
			Write(moneyCost, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ClientServerCommon.Cost quotaCost = obj.quotaCost;
		if (quotaCost != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(quotaCost, dest);
			Write(quotaCost, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		ClientServerCommon.Reward dailyReward = obj.dailyReward;
		if (dailyReward != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(dailyReward, dest);
			Write(dailyReward, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
		}
		System.Collections.Generic.List<int> openFunctions = obj.openFunctions;
		if (openFunctions != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator = openFunctions.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				// Each function id is written unpacked, under its own field 7 header. The reader
				// also accepts the packed form for this field.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
			}
		}
		System.Collections.Generic.List<string> privilegeDescs = obj.privilegeDescs;
		if (privilegeDescs != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator enumerator2 = privilegeDescs.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				string current2 = enumerator2.Current;
				// Strings have no packed encoding, so each entry carries its own field 8 header
				// followed by its length-prefixed text.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(current2, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads one MonthCard, normally called from the MonthCardConfig reader with obj set to null.
	/// Scalar fields overwrite earlier values. Nested cost and reward fields merge into any
	/// existing objects. List fields append, and unknown fields are kept as extension data.
	/// </summary>
	private static ClientServerCommon.MonthCardConfig.MonthCard Read(ClientServerCommon.MonthCardConfig.MonthCard obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (obj == null)
											{
												ClientServerCommon.MonthCardConfig.MonthCard monthCard;
												global::ProtoBuf.ProtoReader.NoteObject(monthCard = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
												obj = monthCard;
											}
											source.AppendExtensionData(obj);
										}
										else
										{
											if (obj == null)
											{
												ClientServerCommon.MonthCardConfig.MonthCard monthCard2;
												global::ProtoBuf.ProtoReader.NoteObject(monthCard2 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
												obj = monthCard2;
											}
											// Field 8 is only ever read unpacked. Each string is
											// appended after any entries already in
											// obj.privilegeDescs when that list exists, and all
											// immediately repeated field 8 headers are consumed in
											// one pass.
											global::System.Collections.Generic.List<string> list2 = obj.privilegeDescs ?? new global::System.Collections.Generic.List<string>();
											int fieldNumber2 = source.FieldNumber;
											do
											{
												list2.Add(source.ReadString());
											}
											while (source.TryReadFieldHeader(fieldNumber2));
										}
									}
									else
									{
										if (obj == null)
										{
											ClientServerCommon.MonthCardConfig.MonthCard monthCard3;
											global::ProtoBuf.ProtoReader.NoteObject(monthCard3 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
											obj = monthCard3;
										}
										global::System.Collections.Generic.List<int> list3 = obj.openFunctions ?? new global::System.Collections.Generic.List<int>();
										// openFunctions accepts both layouts: a packed block when
										// the wire type is String, otherwise a run of individual
										// varint fields. This mirrors the ignoreUI handling above.
										if (source.WireType == global::ProtoBuf.WireType.String)
										{
											global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
											while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
											{
												list3.Add(source.ReadInt32());
											}
											global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
										}
										else
										{
											int fieldNumber3 = source.FieldNumber;
											do
											{
												list3.Add(source.ReadInt32());
											}
											while (source.TryReadFieldHeader(fieldNumber3));
										}
									}
								}
								else
								{
									if (obj == null)
									{
										ClientServerCommon.MonthCardConfig.MonthCard monthCard4;
										global::ProtoBuf.ProtoReader.NoteObject(monthCard4 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
										obj = monthCard4;
									}
									// The current dailyReward is passed to the Reward reader. A
									// second field 6 in the same stream therefore merges into the
									// reward already decoded instead of replacing it.
									ClientServerCommon.Reward reward = obj.dailyReward;
									global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
									ClientServerCommon.Reward reward2 = Read(reward, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
									ClientServerCommon.Reward reward3 = reward2;
									// The result replaces dailyReward only when it is non-null, so
									// an existing reward is never cleared here.
									if (reward3 != null)
									{
										obj.dailyReward = reward3;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									ClientServerCommon.MonthCardConfig.MonthCard monthCard5;
									global::ProtoBuf.ProtoReader.NoteObject(monthCard5 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
									obj = monthCard5;
								}
								// quotaCost follows the same merge rule as dailyReward. The
								// existing Cost is handed to the Cost reader, and its non-null
								// result is stored back.
								ClientServerCommon.Cost cost = obj.quotaCost;
								global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
								ClientServerCommon.Cost cost2 = Read(cost, source);
								global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
								ClientServerCommon.Cost cost3 = cost2;
								if (cost3 != null)
								{
									obj.quotaCost = cost3;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								ClientServerCommon.MonthCardConfig.MonthCard monthCard6;
								global::ProtoBuf.ProtoReader.NoteObject(monthCard6 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
								obj = monthCard6;
							}
							// moneyCost is decoded the same way under field 4, merging into any
							// Cost already present.
							ClientServerCommon.Cost cost4 = obj.moneyCost;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							ClientServerCommon.Cost cost5 = Read(cost4, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							ClientServerCommon.Cost cost6 = cost5;
							if (cost6 != null)
							{
								obj.moneyCost = cost6;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							ClientServerCommon.MonthCardConfig.MonthCard monthCard7;
							global::ProtoBuf.ProtoReader.NoteObject(monthCard7 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
							obj = monthCard7;
						}
						// durationDay, like the other int32 fields here, takes the last value seen
						// for its field number.
						obj.durationDay = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						ClientServerCommon.MonthCardConfig.MonthCard monthCard8;
						global::ProtoBuf.ProtoReader.NoteObject(monthCard8 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
						obj = monthCard8;
					}
					obj.quotaLimit = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					ClientServerCommon.MonthCardConfig.MonthCard monthCard9;
					global::ProtoBuf.ProtoReader.NoteObject(monthCard9 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
					obj = monthCard9;
				}
				obj.id = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			ClientServerCommon.MonthCardConfig.MonthCard monthCard10;
			global::ProtoBuf.ProtoReader.NoteObject(monthCard10 = new ClientServerCommon.MonthCardConfig.MonthCard(), source);
			obj = monthCard10;
		}
		return obj;
	}

	/// <summary>
	/// Serializes an ArenaConfig in field order 1 to 11. Field 5 is a list of nested Cost messages
	/// and field 7 a list of nested RankSetting messages. Field 8 is a 64-bit varint, and fields 9
	/// and 10 are fixed 32-bit floats. Default values are left out and extension data is written
	/// last.
	/// </summary>
	private static void Write(ClientServerCommon.ArenaConfig obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientServerCommon.ArenaConfig))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.ArenaConfig), obj.GetType());
		}
		int battleSceneId = obj.battleSceneId;
		if (battleSceneId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(battleSceneId, dest);
		}
		int topOpponentMatchCount = obj.topOpponentMatchCount;
		if (topOpponentMatchCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(topOpponentMatchCount, dest);
		}
		int counterOpponentMatchCount = obj.counterOpponentMatchCount;
		if (counterOpponentMatchCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(counterOpponentMatchCount, dest);
		}
		int rankOpponentMatchCount = obj.rankOpponentMatchCount;
		if (rankOpponentMatchCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rankOpponentMatchCount, dest);
		}
		System.Collections.Generic.List<ClientServerCommon.Cost> combatCosts = obj.combatCosts;
		if (combatCosts != null)
		{
			global::System.Collections.Generic.List<ClientServerCommon.Cost>.Enumerator enumerator = combatCosts.GetEnumerator();
			// Each Cost becomes its own length-delimited field 5 entry, written in list order. A
			// null or empty list writes nothing.
			while (enumerator.MoveNext())
			{
				ClientServerCommon.Cost current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int rankRewardDuration = obj.rankRewardDuration;
		if (rankRewardDuration != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rankRewardDuration, dest);
		}
		System.Collections.Generic.List<ClientServerCommon.ArenaConfig.RankSetting> rankSettings = obj.rankSettings;
		if (rankSettings != null)
		{
			global::System.Collections.Generic.List<ClientServerCommon.ArenaConfig.RankSetting>.Enumerator enumerator2 = rankSettings.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				ClientServerCommon.ArenaConfig.RankSetting current2 = enumerator2.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
				Write(current2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
		}
		// The long is written as a varint, which takes fewer bytes than fixed 64-bit encoding for
		// small values. 0L is omitted as the default.
		long restoreArenaChallengeTime = obj.restoreArenaChallengeTime;
		if (restoreArenaChallengeTime != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(restoreArenaChallengeTime, dest);
		}
		// Floats are written as fixed four-byte little-endian values; for field 9 the header byte
		// is 77 (9 << 3 | 5). The != 0f test also skips -0f, because -0f equals 0f. NaN compares
		// unequal to 0f, so it is written.
		float combatLoserGiveFactor_Experience = obj.combatLoserGiveFactor_Experience;
		if (combatLoserGiveFactor_Experience != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(combatLoserGiveFactor_Experience, dest);
		}
		float combatLoserGiveFactor_Badge = obj.combatLoserGiveFactor_Badge;
		if (combatLoserGiveFactor_Badge != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(combatLoserGiveFactor_Badge, dest);
		}
		// Field 11 is written after fields 9 and 10. The reader dispatches on field number, so
		// field order in the stream does not affect decoding.
		int lowRankOpponentMatchCount = obj.lowRankOpponentMatchCount;
		if (lowRankOpponentMatchCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(lowRankOpponentMatchCount, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads an ArenaConfig, merging into obj when supplied. Each field number from 1 to 11 is
	/// routed to its member. Fields 5 and 7 append freshly read nested items, scalar fields keep
	/// the last value seen, and all other numbers are kept as extension data.
	/// </summary>
	private static ClientServerCommon.ArenaConfig Read(ClientServerCommon.ArenaConfig obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (obj == null)
														{
															ClientServerCommon.ArenaConfig arenaConfig;
															global::ProtoBuf.ProtoReader.NoteObject(arenaConfig = new ClientServerCommon.ArenaConfig(), source);
															obj = arenaConfig;
														}
														source.AppendExtensionData(obj);
													}
													else
													{
														if (obj == null)
														{
															ClientServerCommon.ArenaConfig arenaConfig2;
															global::ProtoBuf.ProtoReader.NoteObject(arenaConfig2 = new ClientServerCommon.ArenaConfig(), source);
															obj = arenaConfig2;
														}
														obj.lowRankOpponentMatchCount = source.ReadInt32();
													}
												}
												else
												{
													if (obj == null)
													{
														ClientServerCommon.ArenaConfig arenaConfig3;
														global::ProtoBuf.ProtoReader.NoteObject(arenaConfig3 = new ClientServerCommon.ArenaConfig(), source);
														obj = arenaConfig3;
													}
													// ReadSingle decodes the four bytes written by
													// WriteSingle for field 10. Field 9 is read the same
													// way below.
													obj.combatLoserGiveFactor_Badge = source.ReadSingle();
												}
											}
											else
											{
												if (obj == null)
												{
													ClientServerCommon.ArenaConfig arenaConfig4;
													global::ProtoBuf.ProtoReader.NoteObject(arenaConfig4 = new ClientServerCommon.ArenaConfig(), source);
													obj = arenaConfig4;
												}
												obj.combatLoserGiveFactor_Experience = source.ReadSingle();
											}
										}
										else
										{
											if (obj == null)
											{
												ClientServerCommon.ArenaConfig arenaConfig5;
												global::ProtoBuf.ProtoReader.NoteObject(arenaConfig5 = new ClientServerCommon.ArenaConfig(), source);
												obj = arenaConfig5;
											}
											// ReadInt64 decodes the varint written by WriteInt64,
											// covering the full long range.
											obj.restoreArenaChallengeTime = source.ReadInt64();
										}
									}
									else
									{
										if (obj == null)
										{
											ClientServerCommon.ArenaConfig arenaConfig6;
											global::ProtoBuf.ProtoReader.NoteObject(arenaConfig6 = new ClientServerCommon.ArenaConfig(), source);
											obj = arenaConfig6;
										}
										// When obj.rankSettings already exists, new entries go
										// after its current ones. Each RankSetting is read fresh
										// from its own length-delimited block, and consecutive
										// field 7 entries are taken in one do-while pass.
										global::System.Collections.Generic.List<ClientServerCommon.ArenaConfig.RankSetting> list2 = obj.rankSettings ?? new global::System.Collections.Generic.List<ClientServerCommon.ArenaConfig.RankSetting>();
										int fieldNumber2 = source.FieldNumber;
										do
										{
											global::System.Collections.Generic.List<ClientServerCommon.ArenaConfig.RankSetting> obj2 = list2;
											global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
											ClientServerCommon.ArenaConfig.RankSetting item = Read((ClientServerCommon.ArenaConfig.RankSetting)null, source);
											global::ProtoBuf.ProtoReader.EndSubItem(token, source);
											obj2.Add(item);
										}
										while (source.TryReadFieldHeader(fieldNumber2));
									}
								}
								else
								{
									if (obj == null)
									{
										ClientServerCommon.ArenaConfig arenaConfig7;
										global::ProtoBuf.ProtoReader.NoteObject(arenaConfig7 = new ClientServerCommon.ArenaConfig(), source);
										obj = arenaConfig7;
									}
									obj.rankRewardDuration = source.ReadInt32();
								}
							}
							else
							{
								if (obj == null)
								{
									ClientServerCommon.ArenaConfig arenaConfig8;
									global::ProtoBuf.ProtoReader.NoteObject(arenaConfig8 = new ClientServerCommon.ArenaConfig(), source);
									obj = arenaConfig8;
								}
								// Each Cost in the field 5 run is read into a new instance through
								// the Cost reader. The instances are appended in stream order
								// after any entries already in obj.combatCosts when that list
								// exists.
								global::System.Collections.Generic.List<ClientServerCommon.Cost> list3 = obj.combatCosts ?? new global::System.Collections.Generic.List<ClientServerCommon.Cost>();
								int fieldNumber3 = source.FieldNumber;
								do
								{
									global::System.Collections.Generic.List<ClientServerCommon.Cost> obj3 = list3;
									global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
									ClientServerCommon.Cost item2 = Read((ClientServerCommon.Cost)null, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
									obj3.Add(item2);
								}
								while (source.TryReadFieldHeader(fieldNumber3));
							}
						}
						else
						{
							if (obj == null)
							{
								ClientServerCommon.ArenaConfig arenaConfig9;
								global::ProtoBuf.ProtoReader.NoteObject(arenaConfig9 = new ClientServerCommon.ArenaConfig(), source);
								obj = arenaConfig9;
							}
							obj.rankOpponentMatchCount = source.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							ClientServerCommon.ArenaConfig arenaConfig10;
							global::ProtoBuf.ProtoReader.NoteObject(arenaConfig10 = new ClientServerCommon.ArenaConfig(), source);
							obj = arenaConfig10;
						}
						obj.counterOpponentMatchCount = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						ClientServerCommon.ArenaConfig arenaConfig11;
						global::ProtoBuf.ProtoReader.NoteObject(arenaConfig11 = new ClientServerCommon.ArenaConfig(), source);
						obj = arenaConfig11;
					}
					obj.topOpponentMatchCount = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					ClientServerCommon.ArenaConfig arenaConfig12;
					global::ProtoBuf.ProtoReader.NoteObject(arenaConfig12 = new ClientServerCommon.ArenaConfig(), source);
					obj = arenaConfig12;
				}
				obj.battleSceneId = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			ClientServerCommon.ArenaConfig arenaConfig13;
			global::ProtoBuf.ProtoReader.NoteObject(arenaConfig13 = new ClientServerCommon.ArenaConfig(), source);
			obj = arenaConfig13;
		}
		return obj;
	}

	/// <summary>
	/// Serializes one RankSetting as fromRank (field 1), matchStep (field 2) and each reward as a
	/// nested field 3 message, followed by extension data. Zero integers are omitted.
	/// </summary>
	private static void Write(ClientServerCommon.ArenaConfig.RankSetting obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientServerCommon.ArenaConfig.RankSetting))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.ArenaConfig.RankSetting), obj.GetType());
		}
		int fromRank = obj.fromRank;
		if (fromRank != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(fromRank, dest);
		}
		int matchStep = obj.matchStep;
		if (matchStep != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(matchStep, dest);
		}
		// Each Reward gets its own field 3 header and length prefix. A null or empty list writes
		// nothing.
		System.Collections.Generic.List<ClientServerCommon.Reward> rewards = obj.rewards;
		if (rewards != null)
		{
			global::System.Collections.Generic.List<ClientServerCommon.Reward>.Enumerator enumerator = rewards.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ClientServerCommon.Reward current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data captured when this RankSetting was read is appended unchanged after the
		// known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
