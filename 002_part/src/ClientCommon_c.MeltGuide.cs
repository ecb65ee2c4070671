/*
 * Converts a melt configuration and a guide configuration to and from the protobuf wire format
 * using protobuf-net's ProtoWriter and ProtoReader. Each type has a Write overload that emits its
 * members in ascending field-number order and then writes back any extension data. Write skips
 * null lists, null or empty strings and zero integers. Nested list elements are framed as
 * length-delimited sub-messages by calling the matching overload between StartSubItem and
 * EndSubItem. Each Read overload loops over field headers until the message or sub-item ends,
 * dispatches on the field number, creates and registers its instance lazily, and sends unknown
 * fields to extension handling. Writer and reader must agree on every field number and wire type
 * for a value to round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ClientCommon_c : TypeModel
{
    /// <summary>
    /// Writes the seventeen MeltConfig members as fields 1 to 17, in order, into whatever message
    /// the writer is positioned in. When MeltConfig is itself a nested item, the caller must
    /// already have written the header and started the sub-item. A null obj fails at the GetType
    /// call before anything is written.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeltConfig obj, ProtoWriter writer)
    {
        // Only the exact MeltConfig type passes this test. For any subclass instance,
        // ThrowUnexpectedSubtype throws, so none of its fields reach the writer.
        if (obj.GetType() != typeof(global::ClientServerCommon.MeltConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeltConfig), obj.GetType());
        }

        // Repeated sub-messages are written unpacked: each element gets its own field-1 header
        // with wire type String (length-delimited). A list of two rules therefore yields two
        // records that each begin with tag byte 0x0A, since (1 << 3) | 2 = 10. A null list and an
        // empty list both write nothing, so the stream cannot tell them apart.
        List<global::ClientServerCommon.MeltConfig.RuleDesc> ruleDescs = obj.ruleDescs;
        if (ruleDescs != null)
        {
            List<global::ClientServerCommon.MeltConfig.RuleDesc> ruleDescList = ruleDescs;
            foreach (global::ClientServerCommon.MeltConfig.RuleDesc ruleDesc in ruleDescList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem reserves room for the length prefix and returns a token. The
                // RuleDesc overload then writes the element's fields, and EndSubItem with that
                // token completes the length. These three calls must stay paired and in this order
                // for the sub-message to be framed correctly.
                SubItemToken token = ProtoWriter.StartSubItem(ruleDesc, writer);
                Write(ruleDesc, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // A string field is written only when it is neither null nor empty, so both cases leave
        // field 2 absent from the stream. When present, its tag byte is (2 << 3) | 2 = 0x12,
        // followed by the UTF-8 length and bytes.
        string dismantlingPrice_Expression = obj.dismantlingPrice_Expression;
        if (dismantlingPrice_Expression != null)
        {
            if (dismantlingPrice_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(dismantlingPrice_Expression, writer);
            }

        }

        // Follows the same null-or-empty rule as field 2; the tag byte here is (3 << 3) | 2 =
        // 0x1A.
        string dismantlingPrice_Item_Expression = obj.dismantlingPrice_Item_Expression;
        if (dismantlingPrice_Item_Expression != null)
        {
            if (dismantlingPrice_Item_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(dismantlingPrice_Item_Expression, writer);
            }

        }

        // Integers are plain varints through WriteInt32, so zero is omitted entirely. A value of 5
        // becomes the two bytes 0x20 0x05, because the tag is (4 << 3) | 0 = 32. A negative value
        // is still written, but it takes ten bytes, because int32 varints are sign-extended to 64
        // bits.
        int availableEquipStarLimit = obj.availableEquipStarLimit;
        if (availableEquipStarLimit != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(availableEquipStarLimit, writer);
        }

        // Field 5 uses the same one-header-per-element framing as field 1; each element is written
        // by the EquipConfig_SellItemPrice overload inside its own sub-item.
        List<global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice> equipConfig_SellItemPrice = obj.equipConfig_SellItemPrice;
        if (equipConfig_SellItemPrice != null)
        {
            List<global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice> sellItemPriceList = equipConfig_SellItemPrice;
            foreach (global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice sellItemPrice in sellItemPriceList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(sellItemPrice, writer);
                Write(sellItemPrice, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Field 6 repeats the pattern for AvatarReviveCost elements, each one length-delimited and
        // written by that type's overload.
        List<global::ClientServerCommon.MeltConfig.AvatarReviveCost> avatarReviveCost = obj.avatarReviveCost;
        if (avatarReviveCost != null)
        {
            List<global::ClientServerCommon.MeltConfig.AvatarReviveCost> reviveCostList = avatarReviveCost;
            foreach (global::ClientServerCommon.MeltConfig.AvatarReviveCost reviveCost in reviveCostList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(reviveCost, writer);
                Write(reviveCost, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Fields 7 and 8 are zero-omitted varints, like field 4.
        int availableAvatarStar = obj.availableAvatarStar;
        if (availableAvatarStar != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(availableAvatarStar, writer);
        }

        int availableAvatarLevel = obj.availableAvatarLevel;
        if (availableAvatarLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(availableAvatarLevel, writer);
        }

        // Fields 9 to 12 are four expression strings with the same null-or-empty skip. Field 12's
        // tag byte, for example, is (12 << 3) | 2 = 98 (0x62).
        string avatarRevive_BreakThroughItem_Expression = obj.avatarRevive_BreakThroughItem_Expression;
        if (avatarRevive_BreakThroughItem_Expression != null)
        {
            if (avatarRevive_BreakThroughItem_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(avatarRevive_BreakThroughItem_Expression, writer);
            }

        }

        string avatarRevive_ChangeMeridianItem_Expression = obj.avatarRevive_ChangeMeridianItem_Expression;
        if (avatarRevive_ChangeMeridianItem_Expression != null)
        {
            if (avatarRevive_ChangeMeridianItem_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(avatarRevive_ChangeMeridianItem_Expression, writer);
            }

        }

        string avatarRevive_NurseMeridianItem_Expression = obj.avatarRevive_NurseMeridianItem_Expression;
        if (avatarRevive_NurseMeridianItem_Expression != null)
        {
            if (avatarRevive_NurseMeridianItem_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(avatarRevive_NurseMeridianItem_Expression, writer);
            }

        }

        string avatarRevive_TrainItem_Expression = obj.avatarRevive_TrainItem_Expression;
        if (avatarRevive_TrainItem_Expression != null)
        {
            if (avatarRevive_TrainItem_Expression != "")
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteString(avatarRevive_TrainItem_Expression, writer);
            }

        }

        // Field 13 carries AvatarRuleDesc elements as unpacked sub-messages; each element's tag
        // byte is (13 << 3) | 2 = 106 (0x6A).
        List<global::ClientServerCommon.MeltConfig.AvatarRuleDesc> avatarRuleDesc = obj.avatarRuleDesc;
        if (avatarRuleDesc != null)
        {
            List<global::ClientServerCommon.MeltConfig.AvatarRuleDesc> avatarRuleDescList = avatarRuleDesc;
            foreach (global::ClientServerCommon.MeltConfig.AvatarRuleDesc ruleDesc in avatarRuleDescList)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(ruleDesc, writer);
                Write(ruleDesc, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Fields 14 to 17 are zero-omitted varints. Tags for 14 and 15 (112 and 120) fit in one
        // byte. Tags for 16 and 17 (128 and 136) exceed 127, so the tag itself becomes a two-byte
        // varint, for example 0x80 0x01 for field 16.
        int bigExperienceAvatar = obj.bigExperienceAvatar;
        if (bigExperienceAvatar != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bigExperienceAvatar, writer);
        }

        int mediumExperienceAvatar = obj.mediumExperienceAvatar;
        if (mediumExperienceAvatar != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mediumExperienceAvatar, writer);
        }

        int smallExperienceAvatar = obj.smallExperienceAvatar;
        if (smallExperienceAvatar != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(smallExperienceAvatar, writer);
        }

        int tinyExperienceAvatar = obj.tinyExperienceAvatar;
        if (tinyExperienceAvatar != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tinyExperienceAvatar, writer);
        }

        // Writes back, after all known fields, any extension data held on the object, such as
        // unrecognised fields kept by an earlier Read. Such fields are therefore not lost when the
        // object is written again.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj, or a new MeltConfig when obj is null, from the current message or sub-item, and
    /// always returns a non-null instance. Fields present in the stream overwrite the matching
    /// members, while absent fields leave them as they were, so passing an existing instance merges
    /// the stream into it. If a scalar field appears more than once, the last value read wins.
    /// </summary>
    private static global::ClientServerCommon.MeltConfig Read(global::ClientServerCommon.MeltConfig obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream, or at the end of the enclosing
        // sub-item set up by the caller's StartSubItem, and that ends the loop. Each pass consumes
        // one header together with its payload.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested inequality tests dispatch on field numbers 1 to 17, and the innermost
            // branch catches every other number. Their nesting order does not matter, because each
            // number reaches exactly one branch.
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
                                                        if (num != 12)
                                                        {
                                                            if (num != 13)
                                                            {
                                                                if (num != 14)
                                                                {
                                                                    if (num != 15)
                                                                    {
                                                                        if (num != 16)
                                                                        {
                                                                            if (num != 17)
                                                                            {
                                                                                // Unknown field number: an instance is still created
                                                                                // so the data has an owner. AppendExtensionData then
                                                                                // hands the field to the reader's extension
                                                                                // handling, which consumes its payload so the loop
                                                                                // can continue at the next header.
                                                                                if (obj == null)
                                                                                {
                                                                                    // Every branch repeats this lazy creation so an
                                                                                    // instance exists before any member is set.
                                                                                    // NoteObject registers the new object with the
                                                                                    // reader straight after construction, before any of
                                                                                    // its contents are read.
                                                                                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                                    ProtoReader.NoteObject(created, reader);
                                                                                    obj = created;
                                                                                }
                                                                                reader.AppendExtensionData(obj);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (obj == null)
                                                                                {
                                                                                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                                    ProtoReader.NoteObject(created, reader);
                                                                                    obj = created;
                                                                                }
                                                                                // ReadInt32 decodes the varint written by
                                                                                // WriteInt32. A zero value is normally omitted by
                                                                                // the writer, but an explicit zero in the stream is
                                                                                // still read and assigned here.
                                                                                int tinyExperienceAvatar = reader.ReadInt32();
                                                                                obj.tinyExperienceAvatar = tinyExperienceAvatar;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (obj == null)
                                                                            {
                                                                                global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                                ProtoReader.NoteObject(created, reader);
                                                                                obj = created;
                                                                            }
                                                                            int smallExperienceAvatar = reader.ReadInt32();
                                                                            obj.smallExperienceAvatar = smallExperienceAvatar;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (obj == null)
                                                                        {
                                                                            global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                            ProtoReader.NoteObject(created, reader);
                                                                            obj = created;
                                                                        }
                                                                        int mediumExperienceAvatar = reader.ReadInt32();
                                                                        obj.mediumExperienceAvatar = mediumExperienceAvatar;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (obj == null)
                                                                    {
                                                                        global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                        ProtoReader.NoteObject(created, reader);
                                                                        obj = created;
                                                                    }
                                                                    int bigExperienceAvatar = reader.ReadInt32();
                                                                    obj.bigExperienceAvatar = bigExperienceAvatar;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (obj == null)
                                                                {
                                                                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                    ProtoReader.NoteObject(created, reader);
                                                                    obj = created;
                                                                }
                                                                // Repeated field 13: items are added to the object's
                                                                // current list, or to a newly created list when that
                                                                // member is null.
                                                                List<global::ClientServerCommon.MeltConfig.AvatarRuleDesc> avatarRuleDescs = obj.avatarRuleDesc;
                                                                if (avatarRuleDescs == null)
                                                                {
                                                                    avatarRuleDescs = new List<global::ClientServerCommon.MeltConfig.AvatarRuleDesc>();
                                                                }

                                                                // FieldNumber is captured before the loop so that
                                                                // TryReadFieldHeader continues only while the next
                                                                // header has this same number. On a match it
                                                                // consumes the header; otherwise it leaves the
                                                                // header for the outer loop. Three consecutive
                                                                // field-13 records are therefore read in one pass. A
                                                                // field-13 record that follows some other field
                                                                // re-enters this branch on a later pass of the outer
                                                                // loop.
                                                                int fieldNumber = reader.FieldNumber;
                                                                do
                                                                {
                                                                    List<global::ClientServerCommon.MeltConfig.AvatarRuleDesc> target = avatarRuleDescs;
                                                                    // StartSubItem reads the length prefix and limits
                                                                    // the nested Read to that many bytes, so that Read's
                                                                    // own header loop stops at the element's end.
                                                                    // Passing null makes it build a fresh AvatarRuleDesc
                                                                    // for every element. EndSubItem with the same token
                                                                    // closes the sub-item before the item is added.
                                                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                    global::ClientServerCommon.MeltConfig.AvatarRuleDesc item = Read((global::ClientServerCommon.MeltConfig.AvatarRuleDesc)null, reader);
                                                                    ProtoReader.EndSubItem(token, reader);
                                                                    target.Add(item);
                                                                } while (reader.TryReadFieldHeader(fieldNumber));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (obj == null)
                                                            {
                                                                global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                                ProtoReader.NoteObject(created, reader);
                                                                obj = created;
                                                            }
                                                            // The value is stored only when non-null, so a null
                                                            // result cannot clear an expression already held by
                                                            // a merged instance. An empty string from the stream
                                                            // is still assigned.
                                                            string value = reader.ReadString();
                                                            if (value != null)
                                                            {
                                                                obj.avatarRevive_TrainItem_Expression = value;
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (obj == null)
                                                        {
                                                            global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                            ProtoReader.NoteObject(created, reader);
                                                            obj = created;
                                                        }
                                                        // Same rule as field 12, for field 11.
                                                        string value = reader.ReadString();
                                                        if (value != null)
                                                        {
                                                            obj.avatarRevive_NurseMeridianItem_Expression = value;
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                        ProtoReader.NoteObject(created, reader);
                                                        obj = created;
                                                    }
                                                    // Same rule, for field 10.
                                                    string value = reader.ReadString();
                                                    if (value != null)
                                                    {
                                                        obj.avatarRevive_ChangeMeridianItem_Expression = value;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                    ProtoReader.NoteObject(created, reader);
                                                    obj = created;
                                                }
                                                // Same rule, for field 9.
                                                string value = reader.ReadString();
                                                if (value != null)
                                                {
                                                    obj.avatarRevive_BreakThroughItem_Expression = value;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                                ProtoReader.NoteObject(created, reader);
                                                obj = created;
                                            }
                                            // Field 8 follows the varint pattern of field 17.
                                            int availableAvatarLevel = reader.ReadInt32();
                                            obj.availableAvatarLevel = availableAvatarLevel;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        // Field 7 follows the varint pattern of field 17.
                                        int availableAvatarStar = reader.ReadInt32();
                                        obj.availableAvatarStar = availableAvatarStar;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    // Repeated field 6 uses the same consecutive-run loop as field
                                    // 13, with each element read by the AvatarReviveCost overload
                                    // inside its own length-limited sub-item.
                                    List<global::ClientServerCommon.MeltConfig.AvatarReviveCost> avatarReviveCosts = obj.avatarReviveCost;
                                    if (avatarReviveCosts == null)
                                    {
                                        avatarReviveCosts = new List<global::ClientServerCommon.MeltConfig.AvatarReviveCost>();
                                    }

                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        List<global::ClientServerCommon.MeltConfig.AvatarReviveCost> target = avatarReviveCosts;
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        global::ClientServerCommon.MeltConfig.AvatarReviveCost item = Read((global::ClientServerCommon.MeltConfig.AvatarReviveCost)null, reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        target.Add(item);
                                    } while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // Repeated field 5 uses the same loop, with each element read by
                                // the EquipConfig_SellItemPrice overload.
                                List<global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice> sellItemPrices = obj.equipConfig_SellItemPrice;
                                if (sellItemPrices == null)
                                {
                                    sellItemPrices = new List<global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice>();
                                }

                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    List<global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice> target = sellItemPrices;
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice item = Read((global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice)null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    target.Add(item);
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Field 4 is decoded from its varint, for example 0x05 back to 5.
                            int availableEquipStarLimit = reader.ReadInt32();
                            obj.availableEquipStarLimit = availableEquipStarLimit;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field 3 follows the string rule of field 12.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.dismantlingPrice_Item_Expression = value;
                        }

                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 2 follows the string rule of field 12.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.dismantlingPrice_Expression = value;
                    }

                }
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Repeated field 1 uses the same loop, with each element read by the RuleDesc
                // overload; that overload stops at the end of the rule's own sub-item.
                List<global::ClientServerCommon.MeltConfig.RuleDesc> ruleDescs = obj.ruleDescs;
                if (ruleDescs == null)
                {
                    ruleDescs = new List<global::ClientServerCommon.MeltConfig.RuleDesc>();
                }

                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<global::ClientServerCommon.MeltConfig.RuleDesc> target = ruleDescs;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::ClientServerCommon.MeltConfig.RuleDesc item = Read((global::ClientServerCommon.MeltConfig.RuleDesc)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }

        // This runs when the stream held no fields for this message, as happens when every member
        // had its default value at write time and obj was null. An empty MeltConfig is created and
        // registered so the caller still receives an instance.
        if (obj == null)
        {
            global::ClientServerCommon.MeltConfig created = new global::ClientServerCommon.MeltConfig();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes a RuleDesc as one optional string, field 1, followed by its extension data. A null or
    /// empty desc yields a zero-length sub-item, which the reader turns into a RuleDesc whose desc
    /// is never assigned.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeltConfig.RuleDesc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ClientServerCommon.MeltConfig.RuleDesc))
        {
            // Rejects subclass instances by throwing, the same check the MeltConfig overload
            // makes.
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeltConfig.RuleDesc), obj.GetType());
        }

        string desc = obj.desc;
        if (desc != null)
        {
            if (desc != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(desc, writer);
            }

        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into desc and sends every other field number to extension handling. The loop
    /// ends at the limit set by the caller's StartSubItem, so an empty sub-item still yields a new
    /// RuleDesc through the final null check.
    /// </summary>
    private static global::ClientServerCommon.MeltConfig.RuleDesc Read(global::ClientServerCommon.MeltConfig.RuleDesc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.RuleDesc created = new global::ClientServerCommon.MeltConfig.RuleDesc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.RuleDesc created = new global::ClientServerCommon.MeltConfig.RuleDesc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The non-null guard keeps an existing desc when the read produces null.
                string value = reader.ReadString();
                if (value != null)
                {
                    obj.desc = value;
                }

            }
        }

        if (obj == null)
        {
            global::ClientServerCommon.MeltConfig.RuleDesc created = new global::ClientServerCommon.MeltConfig.RuleDesc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes star as field 1 and itemPrice as field 2, both as zero-omitted varints. For example,
    /// star 3 with itemPrice 0 writes only 0x08 0x03, since (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice), obj.GetType());
        }

        int star = obj.star;
        if (star != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(star, writer);
        }

        int itemPrice = obj.itemPrice;
        if (itemPrice != 0)
        {
            // The itemPrice tag is (2 << 3) | 0 = 0x10. A price of 500 follows it as 0xF4 0x03:
            // the low seven bits, 116, are sent with the continuation bit set, then 500 >> 7 = 3.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemPrice, writer);
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Dispatches field 1 to star, field 2 to itemPrice and any other number to extension handling.
    /// An entry written with both values zero arrives as an empty sub-item and comes back as a
    /// fresh instance with neither member assigned.
    /// </summary>
    private static global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice Read(global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice created = new global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice created = new global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int itemPrice = reader.ReadInt32();
                    obj.itemPrice = itemPrice;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice created = new global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int star = reader.ReadInt32();
                obj.star = star;
            }
        }

        if (obj == null)
        {
            global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice created = new global::ClientServerCommon.MeltConfig.EquipConfig_SellItemPrice();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes star, breakCount and price as fields 1 to 3, each a zero-omitted varint. For example,
    /// star 2, breakCount 1 and price 500 encode as 0x08 0x02 0x10 0x01 0x18 0xF4 0x03.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeltConfig.AvatarReviveCost obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ClientServerCommon.MeltConfig.AvatarReviveCost))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeltConfig.AvatarReviveCost), obj.GetType());
        }

        int star = obj.star;
        if (star != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(star, writer);
        }

        int breakCount = obj.breakCount;
        if (breakCount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(breakCount, writer);
        }

        int price = obj.price;
        if (price != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Dispatches field 1 to star, field 2 to breakCount and field 3 to price, with any other
    /// number going to extension handling. Each value is decoded with ReadInt32, the reverse of the
    /// varint writes above.
    /// </summary>
    private static global::ClientServerCommon.MeltConfig.AvatarReviveCost Read(global::ClientServerCommon.MeltConfig.AvatarReviveCost obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.MeltConfig.AvatarReviveCost created = new global::ClientServerCommon.MeltConfig.AvatarReviveCost();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.MeltConfig.AvatarReviveCost created = new global::ClientServerCommon.MeltConfig.AvatarReviveCost();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int price = reader.ReadInt32();
                        obj.price = price;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ClientServerCommon.MeltConfig.AvatarReviveCost created = new global::ClientServerCommon.MeltConfig.AvatarReviveCost();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int breakCount = reader.ReadInt32();
                    obj.breakCount = breakCount;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.AvatarReviveCost created = new global::ClientServerCommon.MeltConfig.AvatarReviveCost();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int star = reader.ReadInt32();
                obj.star = star;
            }
        }

        if (obj == null)
        {
            global::ClientServerCommon.MeltConfig.AvatarReviveCost created = new global::ClientServerCommon.MeltConfig.AvatarReviveCost();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes avatarDesc as an optional field-1 string, skipped when null or empty, then the
    /// extension data. It mirrors the RuleDesc overload field for field.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeltConfig.AvatarRuleDesc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ClientServerCommon.MeltConfig.AvatarRuleDesc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeltConfig.AvatarRuleDesc), obj.GetType());
        }

        string avatarDesc = obj.avatarDesc;
        if (avatarDesc != null)
        {
            if (avatarDesc != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(avatarDesc, writer);
            }

        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into avatarDesc, keeping the current value when the read returns null. All
    /// other numbers go to extension handling, and an empty sub-item still produces a new
    /// AvatarRuleDesc.
    /// </summary>
    private static global::ClientServerCommon.MeltConfig.AvatarRuleDesc Read(global::ClientServerCommon.MeltConfig.AvatarRuleDesc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.AvatarRuleDesc created = new global::ClientServerCommon.MeltConfig.AvatarRuleDesc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.MeltConfig.AvatarRuleDesc created = new global::ClientServerCommon.MeltConfig.AvatarRuleDesc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string value = reader.ReadString();
                if (value != null)
                {
                    obj.avatarDesc = value;
                }

            }
        }

        if (obj == null)
        {
            global::ClientServerCommon.MeltConfig.AvatarRuleDesc created = new global::ClientServerCommon.MeltConfig.AvatarRuleDesc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes mainTypes as repeated field 1 and freshmanAdvises as repeated field 2. Both lists
    /// hold MainType elements and both go through the same MainType overload. On the wire they
    /// differ only by field number, which is what tells a reader which list each element belongs
    /// to.
    /// </summary>
    private static void Write(global::ClientServerCommon.GuideConfig obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ClientServerCommon.GuideConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.GuideConfig), obj.GetType());
        }

        List<global::ClientServerCommon.GuideConfig.MainType> mainTypes = obj.mainTypes;
        if (mainTypes != null)
        {
            List<global::ClientServerCommon.GuideConfig.MainType> mainTypeList = mainTypes;
            foreach (global::ClientServerCommon.GuideConfig.MainType mainType in mainTypeList)
            {
                // Each element gets its own field-1 header and length-delimited sub-item; a null
                // list writes nothing.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(mainType, writer);
                Write(mainType, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<global::ClientServerCommon.GuideConfig.MainType> freshmanAdvises = obj.freshmanAdvises;
        if (freshmanAdvises != null)
        {
            List<global::ClientServerCommon.GuideConfig.MainType> freshmanAdviseList = freshmanAdvises;
            foreach (global::ClientServerCommon.GuideConfig.MainType advise in freshmanAdviseList)
            {
                // Same framing under field 2, with tag byte (2 << 3) | 2 = 0x12. A null
                // freshmanAdvises list writes nothing.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(advise, writer);
                Write(advise, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Extension data goes last, after both repeated fields, as in the other Write overloads.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
