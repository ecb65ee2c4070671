/*
 * Serializes and deserializes the shared client and server configuration types in the protobuf
 * wire format, using protobuf-net's writer and reader primitives. A static table gives each
 * serializable type an integer key, and each type shown here has a Write and a Read overload that
 * mirror each other field by field. Write emits only non-default scalars, and writes each non-null
 * nested object as a length-prefixed sub-item by recursing into that type's overload. Read loops
 * over incoming field headers, creates the target object the first time it is needed, and merges
 * nested messages into instances that already exist. Field numbers a type does not know are kept
 * in its extension data on Read and written back at the end of Write, so they survive a round
 * trip.
 */
using System.Collections.Generic;

public sealed partial class ClientCommon_c : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Maps every type this model handles to its integer key, 0 through 111, with no gaps or
	/// repeats among the entries listed. The argument 112 is only an initial capacity and equals
	/// the entry count, so filling the table needs no resizing. It does not cap how many entries
	/// can be added. Lookups depend on the key values alone, not on where an entry sits in the
	/// initializer.
	/// </summary>
	private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(112)
	{
		{
			// Keys 0 through 9 cover TutorialConfig and its nested types, including the doubly
			// nested CombatFailGuid.GuidSort at 8.
			typeof(global::ClientServerCommon.TutorialConfig),
			0
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.Step),
			1
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.Condition),
			2
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.Action),
			3
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.Tutorial),
			4
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.TutorialCombat),
			5
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.CampaignGuid),
			6
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.CombatFailGuid),
			7
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.CombatFailGuid.GuidSort),
			8
		},
		{
			typeof(global::ClientServerCommon.TutorialConfig.CampaignUnLockAction),
			9
		},
		{
			// StoneConfig and its nested types take keys 10 through 13. Each config family from
			// here up to TowerConfig occupies a consecutive block, with its outer type first.
			typeof(global::ClientServerCommon.StoneConfig),
			10
		},
		{
			typeof(global::ClientServerCommon.StoneConfig.StoneLevelFactor),
			11
		},
		{
			typeof(global::ClientServerCommon.StoneConfig.StoneTypeFactor),
			12
		},
		{
			typeof(global::ClientServerCommon.StoneConfig.Stone),
			13
		},
		{
			typeof(global::ClientServerCommon.SkillConfig),
			14
		},
		{
			typeof(global::ClientServerCommon.SkillConfig.Skill),
			15
		},
		{
			typeof(global::ClientServerCommon.StringsConfig),
			16
		},
		{
			typeof(global::ClientServerCommon.StringsConfig.KeyValue),
			17
		},
		{
			typeof(global::ClientServerCommon.StringsConfig.Block),
			18
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig),
			19
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.RankReward),
			20
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.MaxInspire),
			21
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.Inspire),
			22
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.FlowMsgConfig),
			23
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.BeforeBoss),
			24
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.Bossing),
			25
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.LeftHPMsg),
			26
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.AfterBoss),
			27
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.LuckyRewards),
			28
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.BossNPCConfig),
			29
		},
		{
			typeof(global::ClientServerCommon.WorldBossConfig.BossHPConfig),
			30
		},
		{
			typeof(global::ClientServerCommon.AvatarChangeNameConfig),
			31
		},
		{
			typeof(global::ClientServerCommon.AvatarChangeNameConfig.AvatarIdName),
			32
		},
		{
			typeof(global::ClientServerCommon.AvatarAssetConfig),
			33
		},
		{
			typeof(global::ClientServerCommon.AvatarAssetConfig.Component),
			34
		},
		{
			typeof(global::ClientServerCommon.AvatarAssetConfig.Part),
			35
		},
		{
			typeof(global::ClientServerCommon.AvatarAssetConfig.Avatar),
			36
		},
		{
			// ActivityConfig is the largest block, with keys 37 through 68.
			typeof(global::ClientServerCommon.ActivityConfig),
			37
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Activity),
			38
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.AnswerQuestionActivity),
			39
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.FixedTimeActivity),
			40
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.LotteryActivity),
			41
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.TreasureBowlActivity),
			42
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.AccumulateActivity),
			43
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Accumulation),
			44
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Day),
			45
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.TimeCell),
			46
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.LotteryType),
			47
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.CycleActivity),
			48
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.SinglePurchaseActivity),
			49
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.ClaimGood),
			50
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.JiangHuWelfareActivity),
			51
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.RageActivity),
			52
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.ResetConfig),
			53
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Question),
			54
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.SixDoorsActivity),
			55
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.ExchangeActivity),
			56
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.ActivityExchangeActivity),
			57
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.FirstGetActivity),
			58
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.WorldBossActivity),
			59
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.ContinueActivity),
			60
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.LotteryAccumulate),
			61
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.PayAndBenefit),
			62
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.UpgradeReward),
			63
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.LevelRewardActivity),
			64
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.CycleResetConfig),
			65
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Purchase),
			66
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.MonthCardActivity),
			67
		},
		{
			typeof(global::ClientServerCommon.ActivityConfig.Requirement),
			68
		},
		{
			typeof(global::ClientServerCommon.MeltConfig),
			69
		},
		{
			typeof(global::ClientServerCommon.MeltConfig.RuleDesc),
			70
		},
		{
			typeof(global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice),
			71
		},
		{
			typeof(global::ClientServerCommon.MeltConfig.AvatarReviveCost),
			72
		},
		{
			typeof(global::ClientServerCommon.MeltConfig.AvatarRuleDesc),
			73
		},
		{
			typeof(global::ClientServerCommon.GuideConfig),
			74
		},
		{
			typeof(global::ClientServerCommon.GuideConfig.SubType),
			75
		},
		{
			typeof(global::ClientServerCommon.GuideConfig.MainType),
			76
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig),
			77
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.TrainingSetting),
			78
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.TrainingProportion),
			79
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.AssembleSetting),
			80
		},
		{
			// AssembleSetting.Requirement at 81 is a different type from
			// ActivityConfig.Requirement at 68. The full nested name, not the short name, tells
			// them apart in this table.
			typeof(global::ClientServerCommon.AvatarConfig.AssembleSetting.Requirement),
			81
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.Avatar),
			82
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.AvatarScorll),
			83
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.PositionOpenRequireLevel),
			84
		},
		{
			typeof(global::ClientServerCommon.AvatarConfig.CheerPosition),
			85
		},
		{
			typeof(global::ClientServerCommon.DialogueConfig),
			86
		},
		{
			typeof(global::ClientServerCommon.DialogueConfig.DialogueSet),
			87
		},
		{
			typeof(global::ClientServerCommon.DialogueConfig.Dialogues),
			88
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig),
			89
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig.Door),
			90
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig.RankRewardSet),
			91
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig.RankReward),
			92
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig.RankRewardMoney),
			93
		},
		{
			typeof(global::ClientServerCommon.SixDoorsConfig.RuleDesc),
			94
		},
		{
			typeof(global::ClientServerCommon.TowerConfig),
			95
		},
		{
			typeof(global::ClientServerCommon.TowerConfig.Floor),
			96
		},
		{
			typeof(global::ClientServerCommon.TowerConfig.NpcInfo),
			97
		},
		{
			typeof(global::ClientServerCommon.TowerConfig.Challenge),
			98
		},
		{
			typeof(global::ClientServerCommon.TowerConfig.RankReward),
			99
		},
		{
			// Keys 100 through 107 go to types declared directly in ClientServerCommon rather than
			// nested inside a config.
			typeof(global::ClientServerCommon.vector3),
			100
		},
		{
			typeof(global::ClientServerCommon.PropertyModifierSet),
			101
		},
		{
			typeof(global::ClientServerCommon.Reward),
			102
		},
		{
			typeof(global::ClientServerCommon.Cost),
			103
		},
		{
			typeof(global::ClientServerCommon.CycleRewardSet),
			104
		},
		{
			typeof(global::ClientServerCommon.BreakthroughSetting),
			105
		},
		{
			typeof(global::ClientServerCommon.GrowthAttribute),
			106
		},
		{
			typeof(global::ClientServerCommon.PropertyModifier),
			107
		},
		{
			// TowerConfig.RankShowRule has key 108, outside the TowerConfig block at 95 through
			// 99. Lookups use its key, not its position in the list.
			typeof(global::ClientServerCommon.TowerConfig.RankShowRule),
			108
		},
		{
			// The two BreakthroughSetting nested types take 109 and 110, apart from their outer
			// type at 105.
			typeof(global::ClientServerCommon.BreakthroughSetting.Breakthrough),
			109
		},
		{
			typeof(global::ClientServerCommon.BreakthroughSetting.StoneAffectAttribute),
			110
		},
		{
			// With color at 111 the keys run from 0 to 111, which makes the 112 entries that the
			// initial capacity matches.
			typeof(global::ClientServerCommon.color),
			111
		}
	};

	/// <summary>
	/// Writes a TutorialConfig's fields in ascending field-number order. Field 1 repeats once per
	/// tutorial, fields 2 to 4 are nested messages, and field 5 is a varint. A null obj throws at
	/// the first GetType call.
	/// </summary>
	private static void Write(global::ClientServerCommon.TutorialConfig obj, global::ProtoBuf.ProtoWriter writer)
	{
		// The check compares exact types. An object whose runtime type derives from TutorialConfig
		// fails through ThrowUnexpectedSubtype instead of being written as this type.
		if (obj.GetType() != typeof(global::ClientServerCommon.TutorialConfig))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TutorialConfig), obj.GetType());
		}
		// Each element becomes its own field-1 entry, not a packed block. A null list and an empty
		// list both write nothing, so a reader cannot tell them apart.
		if (obj.tutorials != null)
		{
			using (global::System.Collections.Generic.List<global::ClientServerCommon.TutorialConfig.Tutorial>.Enumerator enumerator = obj.tutorials.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::ClientServerCommon.TutorialConfig.Tutorial current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested write so the element is
					// length-prefixed. The token from StartSubItem must go back to its matching
					// EndSubItem, and nested brackets close in the reverse order they were opened.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					global::ClientCommon_c.Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// The three nested objects follow the same pattern. A null reference omits the field
		// entirely, and a non-null one is written as a length-delimited sub-item under its own
		// field number.
		if (obj.tutorialCombat != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.tutorialCombat, writer);
			global::ClientCommon_c.Write(obj.tutorialCombat, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
		if (obj.campaignGuid != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.campaignGuid, writer);
			global::ClientCommon_c.Write(obj.campaignGuid, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		if (obj.combatFailGuid != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.combatFailGuid, writer);
			global::ClientCommon_c.Write(obj.combatFailGuid, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
		}
		// Zero counts as the default and is omitted. For example, tavernGuidID 7 writes the header
		// for field 5 with wire type Variant and then the varint 7. A value of 0 writes no bytes,
		// so a reader leaves the field at whatever the new object holds.
		if (obj.tavernGuidID != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.tavernGuidID, writer);
		}
		// Re-emits the unknown fields that Read stored in the object's extension data, placing
		// them after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fills obj from the reader, creating a TutorialConfig if obj is null, and returns it.
	/// ReadFieldHeader yields the next field number and returns 0 at the end of the current message
	/// or sub-item, which ends the loop. The nested if/else chain picks a branch by field number,
	/// and numbers other than 1 to 5 reach the extension-data branch.
	/// </summary>
	private static global::ClientServerCommon.TutorialConfig Read(global::ClientServerCommon.TutorialConfig obj, global::ProtoBuf.ProtoReader reader)
	{
		int header;
		while ((header = reader.ReadFieldHeader()) > 0)
		{
			if (header != 1)
			{
				if (header != 2)
				{
					if (header != 3)
					{
						if (header != 4)
						{
							if (header != 5)
							{
								// Each branch creates obj lazily before touching it and calls
								// NoteObject right after construction. This way the reader has
								// recorded the instance before any of its fields are filled.
								if (obj == null)
								{
									global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
									global::ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Stores the unrecognised field, with its data, in obj's extension
								// data so that the Write overload can append it again later.
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
									global::ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// If field 5 appears more than once, each occurrence overwrites
								// the earlier value and the last one read wins.
								obj.tavernGuidID = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
								global::ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// The existing combatFailGuid is passed in, so a nested message merges
							// into the object already there instead of replacing it. The result is
							// assigned back only if the nested Read returns non-null.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::ClientServerCommon.TutorialConfig.CombatFailGuid combatFailGuid = global::ClientCommon_c.Read(obj.combatFailGuid, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							global::ClientServerCommon.TutorialConfig.CombatFailGuid combatFailGuid2 = combatFailGuid;
							if (combatFailGuid2 != null)
							{
								obj.combatFailGuid = combatFailGuid2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
							global::ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// campaignGuid uses the same merge-then-assign pattern as field 4.
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::ClientServerCommon.TutorialConfig.CampaignGuid campaignGuid = global::ClientCommon_c.Read(obj.campaignGuid, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						global::ClientServerCommon.TutorialConfig.CampaignGuid campaignGuid2 = campaignGuid;
						if (campaignGuid2 != null)
						{
							obj.campaignGuid = campaignGuid2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// tutorialCombat likewise merges into the existing instance when there is one,
					// and is stored only when the result is non-null.
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ClientServerCommon.TutorialConfig.TutorialCombat tutorialCombat = global::ClientCommon_c.Read(obj.tutorialCombat, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					global::ClientServerCommon.TutorialConfig.TutorialCombat tutorialCombat2 = tutorialCombat;
					if (tutorialCombat2 != null)
					{
						obj.tutorialCombat = tutorialCombat2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// When obj already has a tutorials list, incoming tutorials are appended after its
				// current items rather than replacing them.
				List<global::ClientServerCommon.TutorialConfig.Tutorial> tutorials = obj.tutorials;
				if (tutorials == null)
				{
					tutorials = new List<global::ClientServerCommon.TutorialConfig.Tutorial>();
				}
				// The field number is saved so that TryReadFieldHeader can keep consuming
				// consecutive entries with the same number. For example, headers 1, 1, 1, 2 read
				// three tutorials in this do/while and leave field 2 for the next outer iteration.
				// Headers 1, 2, 1 enter this branch twice.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<global::ClientServerCommon.TutorialConfig.Tutorial> list = tutorials;
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is read from null, so a fresh Tutorial is built for every entry
					// and no element is merged into an existing one.
					global::ClientServerCommon.TutorialConfig.Tutorial item = global::ClientCommon_c.Read((global::ClientServerCommon.TutorialConfig.Tutorial)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		// A message with no fields still yields a new TutorialConfig, so this method does not
		// return null.
		if (obj == null)
		{
			global::ClientServerCommon.TutorialConfig created = new global::ClientServerCommon.TutorialConfig();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Step in three parts: the boolean as field 1, then each condition as a field-2
	/// sub-item, then each action as a field-3 sub-item. It uses the same exact-type check as the
	/// other Write overloads.
	/// </summary>
	private static void Write(global::ClientServerCommon.TutorialConfig.Step obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::ClientServerCommon.TutorialConfig.Step))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TutorialConfig.Step), obj.GetType());
		}
		// Only true is written. False is the default and takes no bytes, so a false value and an
		// absent field read back the same.
		if (obj.skipWhenInaction)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.skipWhenInaction, writer);
		}
		// All conditions come before all actions on the wire. The reader therefore sees one run of
		// field-2 entries followed by one run of field-3 entries.
		if (obj.conditions != null)
		{
			using (global::System.Collections.Generic.List<global::ClientServerCommon.TutorialConfig.Condition>.Enumerator enumerator = obj.conditions.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::ClientServerCommon.TutorialConfig.Condition current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					global::ClientCommon_c.Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Actions follow the same one-entry-per-element rule as conditions. A null or empty list
		// writes nothing.
		if (obj.actions != null)
		{
			using (global::System.Collections.Generic.List<global::ClientServerCommon.TutorialConfig.Action>.Enumerator enumerator2 = obj.actions.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					global::ClientServerCommon.TutorialConfig.Action current2 = enumerator2.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					global::ClientCommon_c.Write(current2, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		// Extension data is appended last, after both lists.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the Step writer. Field 1 sets the flag, fields 2 and 3 add to the condition and
	/// action lists, and any other field is kept as extension data. A Step is returned even when
	/// the message is empty.
	/// </summary>
	private static global::ClientServerCommon.TutorialConfig.Step Read(global::ClientServerCommon.TutorialConfig.Step obj, global::ProtoBuf.ProtoReader reader)
	{
		int header;
		while ((header = reader.ReadFieldHeader()) > 0)
		{
			bool boolean;
			if (header != 1)
			{
				if (header != 2)
				{
					if (header != 3)
					{
						if (obj == null)
						{
							global::ClientServerCommon.TutorialConfig.Step created = new global::ClientServerCommon.TutorialConfig.Step();
							global::ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// Keeps an unknown field so that the Step writer re-emits it.
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::ClientServerCommon.TutorialConfig.Step created = new global::ClientServerCommon.TutorialConfig.Step();
							global::ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// When obj already holds actions, the ones being read are appended after
						// the existing entries.
						List<global::ClientServerCommon.TutorialConfig.Action> actions = obj.actions;
						if (actions == null)
						{
							actions = new List<global::ClientServerCommon.TutorialConfig.Action>();
						}
						// This inner loop consumes consecutive field-3 entries. A field with a
						// different number returns control to the outer loop, which can come back
						// here if more actions appear later.
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<global::ClientServerCommon.TutorialConfig.Action> list = actions;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each action starts from null, producing a new instance for every
							// entry.
							global::ClientServerCommon.TutorialConfig.Action item = global::ClientCommon_c.Read((global::ClientServerCommon.TutorialConfig.Action)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						global::ClientServerCommon.TutorialConfig.Step created = new global::ClientServerCommon.TutorialConfig.Step();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// Conditions follow the same append and run-consuming rules as actions, under
					// field 2.
					List<global::ClientServerCommon.TutorialConfig.Condition> conditions = obj.conditions;
					if (conditions == null)
					{
						conditions = new List<global::ClientServerCommon.TutorialConfig.Condition>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<global::ClientServerCommon.TutorialConfig.Condition> list2 = conditions;
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::ClientServerCommon.TutorialConfig.Condition item2 = global::ClientCommon_c.Read((global::ClientServerCommon.TutorialConfig.Condition)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						list2.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (obj == null)
				{
					global::ClientServerCommon.TutorialConfig.Step created = new global::ClientServerCommon.TutorialConfig.Step();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// If field 1 appears again later, it overwrites the earlier value.
				boolean = reader.ReadBoolean();
				obj.skipWhenInaction = boolean;
			}
		}
		// Ensures a non-null Step is returned for input that has no fields at all.
		if (obj == null)
		{
			global::ClientServerCommon.TutorialConfig.Step created = new global::ClientServerCommon.TutorialConfig.Step();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Condition's eight fields in order from 1 to 8. Each field is omitted when it holds
	/// its default: zero for the five ints, false for the two booleans, and null or empty for the
	/// string.
	/// </summary>
	private static void Write(global::ClientServerCommon.TutorialConfig.Condition obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::ClientServerCommon.TutorialConfig.Condition))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TutorialConfig.Condition), obj.GetType());
		}
		// WriteInt32 encodes a negative number as a ten-byte varint. For example, a phase of -1
		// costs ten bytes plus the header, while a phase of 1 costs one.
		if (obj.phase != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.phase, writer);
		}
		if (obj.valueCompareType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.valueCompareType, writer);
		}
		if (obj.type != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.type, writer);
		}
		// Null and the empty string are both skipped, so either one comes back after a round trip
		// as the new object's initial strValue.
		if (obj.strValue != null && !(obj.strValue == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.strValue, writer);
		}
		if (obj.intValue != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.intValue, writer);
		}
		// boolValue and extraValue are written only when true, each as a Variant under its own
		// field number.
		if (obj.boolValue)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.boolValue, writer);
		}
		if (obj.extraValue)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.extraValue, writer);
		}
		if (obj.extraIntValue != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.extraIntValue, writer);
		}
		// Unknown fields stored during Read are written after field 8.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads Condition fields by number into obj, creating it the first time it is needed. The
	/// ints, the string and the booleans map to fields 1 to 8 as on the write side, and numbers
	/// outside 1 to 8 go to extension data.
	/// </summary>
	private static global::ClientServerCommon.TutorialConfig.Condition Read(global::ClientServerCommon.TutorialConfig.Condition obj, global::ProtoBuf.ProtoReader reader)
	{
		int header;
		while ((header = reader.ReadFieldHeader()) > 0)
		{
			// number is shared by the branches for fields 1, 2 and 3. Each branch assigns it and
			// stores it at once, so no value carries over between iterations.
			int number;
			if (header != 1)
			{
				if (header != 2)
				{
					if (header != 3)
					{
						if (header != 4)
						{
							if (header != 5)
							{
								if (header != 6)
								{
									if (header != 7)
									{
										if (header != 8)
										{
											if (obj == null)
											{
												global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
												global::ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Preserves the unrecognised field for the Condition
											// writer.
											reader.AppendExtensionData(obj);
										}
										else
										{
											if (obj == null)
											{
												global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
												global::ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 8 fills extraIntValue. As with every scalar
											// here, a repeated entry replaces the earlier one.
											obj.extraIntValue = reader.ReadInt32();
										}
									}
									else
									{
										if (obj == null)
										{
											global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
											global::ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										// Fields 6 and 7 each read a varint as a boolean into
										// their own flag.
										bool boolean = reader.ReadBoolean();
										obj.extraValue = boolean;
									}
								}
								else
								{
									if (obj == null)
									{
										global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
										global::ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									bool boolean = reader.ReadBoolean();
									obj.boolValue = boolean;
								}
							}
							else
							{
								if (obj == null)
								{
									global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
									global::ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								obj.intValue = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
								global::ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// The string replaces strValue only when ReadString returns non-null;
							// otherwise the current value is kept.
							string text = reader.ReadString();
							if (text != null)
							{
								obj.strValue = text;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
							global::ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// Fields 3, 2 and 1 are read the same way, as int32 varints, into type,
						// valueCompareType and phase.
						number = reader.ReadInt32();
						obj.type = number;
					}
				}
				else
				{
					if (obj == null)
					{
						global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					number = reader.ReadInt32();
					obj.valueCompareType = number;
				}
			}
			else
			{
				if (obj == null)
				{
					global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.phase = number;
			}
		}
		// Guarantees a non-null Condition even when the message carried no fields.
		if (obj == null)
		{
			global::ClientServerCommon.TutorialConfig.Condition created = new global::ClientServerCommon.TutorialConfig.Condition();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
