/*
 * Encodes and decodes game configuration records to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader, using one Write and one Read overload per record
 * type. Each Write emits only fields that hold non-default values. It frames list elements as
 * length-delimited sub-items by calling the overload for the element type, and it ends by writing
 * back any unknown fields kept from an earlier read. Each Read loops over field headers until the
 * current message or sub-item ends, creates its target lazily, gathers runs of the same repeated
 * field, and stores unrecognised fields as extension data. Field numbers must match between each
 * Write and its Read for data to round-trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the two repeated sub-message fields first, then the four int settings. Each list
    /// element gets its own header, so a list of three goods produces three separate
    /// length-delimited entries tagged 1.
    /// </summary>
    private static void Write(ClientServerCommon.AppleGoodConfig obj, ProtoWriter dest)
    {
        // Only the exact type is accepted, and a subclass instance throws here, because the
        // encoding below covers only the members of this exact type.
        if(obj.GetType() != typeof(ClientServerCommon.AppleGoodConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.AppleGoodConfig), obj.GetType());
        // A null list writes nothing at all, so on the wire it cannot be told apart from an empty
        // one.
        if (obj.appleGoods is var appleGoods && appleGoods != null)
        {
            foreach(var subItem in appleGoods)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem opens a length-delimited frame and EndSubItem closes it with the
                // byte length of what the nested Write emitted. The two calls must stay paired
                // around every element, or the length prefixes go out of step.
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        if (obj.firstRewards is var firstRewards && firstRewards != null)
        {
            foreach(var subItem in firstRewards)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Zero values are left out. Decoding then depends on the freshly created object starting
        // at zero for the value to come back unchanged.
        if (obj.firstFactor != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // WriteInt32 encodes a varint, so small positive values take one or two bytes, while a
            // negative value takes ten.
            ProtoWriter.WriteInt32(obj.firstFactor, dest);
        }
        if (obj.chargeMaxAppleGoodId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.chargeMaxAppleGoodId, dest);
        }
        if (obj.rechargeType != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.rechargeType, dest);
        }
        if (obj.exchangeRate != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.exchangeRate, dest);
        }
        // Writes back unknown fields that Read stored on the object, so fields this code has no
        // case for survive a read-then-write cycle. They follow the known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Updates and returns the passed instance, or builds a new one when obj is null. Nested reads
    /// pass default to get the second behaviour.
    /// </summary>
    private static ClientServerCommon.AppleGoodConfig Read(ClientServerCommon.AppleGoodConfig obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item frame,
        // which ends the loop. Every case ends in continue, so the switch is the whole loop body.
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                // The target is created only once a field arrives, and NoteObject registers the
                // new instance with the reader before any of its members are read.
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                var field0 = obj.appleGoods;
                if (field0 is null) field0 = new System.Collections.Generic.List<ClientServerCommon.AppleGoodConfig.AppleGood>();
                {
                    // Remembers field 1 so that the loop below keeps consuming consecutive entries
                    // with that number. For headers 1, 1, 1, 3 it reads three goods and leaves
                    // header 3 for the outer switch.
                    var oldField = source.FieldNumber;
                    do
                    {
                        var subItem = ProtoReader.StartSubItem(source);
                        // Passing default makes the nested Read create a fresh element for every
                        // entry instead of reusing one.
                        var item = Read(default(ClientServerCommon.AppleGoodConfig.AppleGood), source);
                        ProtoReader.EndSubItem(subItem, source);
                        // When obj already holds a list, items go onto its end, so reading into an
                        // existing instance adds to the list rather than replacing it.
                        field0.Add(item);
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            case 2:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                var field1 = obj.firstRewards;
                if (field1 is null) field1 = new System.Collections.Generic.List<ClientServerCommon.Reward>();
                {
                    var oldField = source.FieldNumber;
                    do
                    {
                        var subItem = ProtoReader.StartSubItem(source);
                        // Each Reward element is decoded by its own Read overload inside its
                        // length frame, which StartSubItem and EndSubItem bound.
                        var item = Read(default(ClientServerCommon.Reward), source);
                        ProtoReader.EndSubItem(subItem, source);
                        field1.Add(item);
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            case 3:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                // If a scalar field's header repeats, the later value overwrites the earlier one,
                // so the last occurrence on the wire wins.
                obj.firstFactor = source.ReadInt32();
                continue;
            case 4:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                obj.chargeMaxAppleGoodId = source.ReadInt32();
                continue;
            case 5:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                obj.rechargeType = source.ReadInt32();
                continue;
            case 6:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                obj.exchangeRate = source.ReadInt32();
                continue;
            // Unknown field numbers are stored on the object rather than discarded. Write passes
            // them back out through AppendExtensionData.
            default:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
                source.AppendExtensionData(obj);
                continue;
        }
        // Handles an empty message. If no field was read, the loop never created obj, so a new
        // instance is made here and the method does not return null.
        if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig(), source); }
        return obj;
    }
    /// <summary>
    /// Writes up to nine scalar fields of one store item in field-number order. False booleans,
    /// zero ints and null or empty strings are all omitted.
    /// </summary>
    private static void Write(ClientServerCommon.AppleGoodConfig.AppleGood obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(ClientServerCommon.AppleGoodConfig.AppleGood)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.AppleGoodConfig.AppleGood), obj.GetType());
        if (obj.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.id, dest);
        }
        if (obj.minDisplayVIPLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.minDisplayVIPLevel, dest);
        }
        if (obj.hideInApple != false)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj.hideInApple, dest);
        }
        // Null and empty strings are both left out, so after decoding the two cases cannot be told
        // apart.
        if (obj.productId != null && obj.productId != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(obj.productId, dest);
        }
        if (obj.costRMB != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.costRMB, dest);
        }
        if (obj.realMoneyCount != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.realMoneyCount, dest);
        }
        if (obj.realMoneyCountExtra != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.realMoneyCountExtra, dest);
        }
        if (obj.desc != null && obj.desc != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(obj.desc, dest);
        }
        if (obj.isCentCost != false)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj.isCentCost, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// One text variable serves both string fields, so each string case can check the read result
    /// for null before assigning it.
    /// </summary>
    private static ClientServerCommon.AppleGoodConfig.AppleGood Read(ClientServerCommon.AppleGoodConfig.AppleGood obj, ProtoReader source)
    {
        int num;
        string text;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.id = source.ReadInt32();
                continue;
            case 2:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.minDisplayVIPLevel = source.ReadInt32();
                continue;
            case 3:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.hideInApple = source.ReadBoolean();
                continue;
            case 4:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                text = source.ReadString();
                // A null from ReadString leaves the existing productId in place instead of
                // overwriting it.
                if (text != null) obj.productId = text;
                continue;
            case 5:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.costRMB = source.ReadInt32();
                continue;
            case 6:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.realMoneyCount = source.ReadInt32();
                continue;
            case 7:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.realMoneyCountExtra = source.ReadInt32();
                continue;
            case 8:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                text = source.ReadString();
                if (text != null) obj.desc = text;
                continue;
            // Field 9 is the second boolean. Since Write emits it only when true, its presence on
            // the wire already means true.
            case 9:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                obj.isCentCost = source.ReadBoolean();
                continue;
            default:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
                source.AppendExtensionData(obj);
                continue;
        }
        // A sub-item with no fields still yields an item here, so every framed entry in a parent
        // list adds exactly one element.
        if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.AppleGoodConfig.AppleGood(), source); }
        return obj;
    }
    /// <summary>
    /// Holds a single repeated field. An instance with a null or empty upgradeRewards list writes
    /// only its extension data, which can be zero bytes.
    /// </summary>
    private static void Write(ClientServerCommon.LevelRewardConfig obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(ClientServerCommon.LevelRewardConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.LevelRewardConfig), obj.GetType());
        // Upgrade rewards are written in list order, and the reader appends them in the same
        // order.
        if (obj.upgradeRewards is var upgradeRewards && upgradeRewards != null)
        {
            foreach(var subItem in upgradeRewards)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Follows the same pattern as the other readers, with one list case. Any other field number
    /// goes to extension data.
    /// </summary>
    private static ClientServerCommon.LevelRewardConfig Read(ClientServerCommon.LevelRewardConfig obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig(), source); }
                var field0 = obj.upgradeRewards;
                if (field0 is null) field0 = new System.Collections.Generic.List<ClientServerCommon.LevelRewardConfig.UpgradeReward>();
                {
                    // Gathers every consecutive field-1 entry in one pass. A later, non-adjacent
                    // field-1 run re-enters this case and appends to the same list when obj holds
                    // one.
                    var oldField = source.FieldNumber;
                    do
                    {
                        var subItem = ProtoReader.StartSubItem(source);
                        var item = Read(default(ClientServerCommon.LevelRewardConfig.UpgradeReward), source);
                        ProtoReader.EndSubItem(subItem, source);
                        field0.Add(item);
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            default:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig(), source); }
                source.AppendExtensionData(obj);
                continue;
        }
        if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig(), source); }
        return obj;
    }
    /// <summary>
    /// Writes the seven fields of one level reward. A reward whose level or id is 0 omits that
    /// field entirely.
    /// </summary>
    private static void Write(ClientServerCommon.LevelRewardConfig.UpgradeReward obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(ClientServerCommon.LevelRewardConfig.UpgradeReward)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.LevelRewardConfig.UpgradeReward), obj.GetType());
        if (obj.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.id, dest);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.level, dest);
        }
        if (obj.rewardId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.rewardId, dest);
        }
        if (obj.iconId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.iconId, dest);
        }
        // title and desc skip both null and empty values, matching the string handling of the
        // other records.
        if (obj.title != null && obj.title != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(obj.title, dest);
        }
        if (obj.desc != null && obj.desc != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(obj.desc, dest);
        }
        if (obj.activityId != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.activityId, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes one level reward inside its parent's sub-item frame. The loop stops at the frame
    /// boundary because ReadFieldHeader returns 0 there.
    /// </summary>
    private static ClientServerCommon.LevelRewardConfig.UpgradeReward Read(ClientServerCommon.LevelRewardConfig.UpgradeReward obj, ProtoReader source)
    {
        int num;
        string text;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                obj.id = source.ReadInt32();
                continue;
            case 2:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                obj.level = source.ReadInt32();
                continue;
            case 3:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                obj.rewardId = source.ReadInt32();
                continue;
            case 4:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                obj.iconId = source.ReadInt32();
                continue;
            case 5:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                text = source.ReadString();
                // The null check keeps a previously set title when ReadString yields null.
                if (text != null) obj.title = text;
                continue;
            case 6:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                text = source.ReadString();
                if (text != null) obj.desc = text;
                continue;
            case 7:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                obj.activityId = source.ReadInt32();
                continue;
            default:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
                source.AppendExtensionData(obj);
                continue;
        }
        if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.LevelRewardConfig.UpgradeReward(), source); }
        return obj;
    }
    /// <summary>
    /// Mixes sub-message lists in fields 1 and 3 with a repeated plain string list in field 2. The
    /// string elements are written directly, without a sub-item frame.
    /// </summary>
    private static void Write(ClientServerCommon.TavernConfig obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(ClientServerCommon.TavernConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.TavernConfig), obj.GetType());
        if (obj.taverns is var taverns && taverns != null)
        {
            foreach(var subItem in taverns)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Each string gets its own field-2 header and length prefix. Unlike the scalar string
        // fields above, empty strings in this list are still written, so element count and order
        // survive.
        if (obj.integretionWelfareRuleDescs is var ruleDescs && ruleDescs != null)
        {
            foreach(var ruleDesc in ruleDescs)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(ruleDesc, dest);
            }
        }
        // Welfare levels go out as field 3, after all the rule descriptions, and each level is
        // framed the same way as the taverns.
        if (obj.integrationWelfareLevels is var welfareLevels && welfareLevels != null)
        {
            foreach(var subItem in welfareLevels)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the tavern list, the rule description strings and the welfare levels. Any order on the
    /// wire is accepted because each field number selects its own case.
    /// </summary>
    private static ClientServerCommon.TavernConfig Read(ClientServerCommon.TavernConfig obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.TavernConfig(), source); }
                var field0 = obj.taverns;
                if (field0 is null) field0 = new System.Collections.Generic.List<ClientServerCommon.TavernConfig.Tavern>();
                {
                    var oldField = source.FieldNumber;
                    do
                    {
                        var subItem = ProtoReader.StartSubItem(source);
                        var item = Read(default(ClientServerCommon.TavernConfig.Tavern), source);
                        ProtoReader.EndSubItem(subItem, source);
                        field0.Add(item);
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            case 2:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.TavernConfig(), source); }
                var field1 = obj.integretionWelfareRuleDescs;
                if (field1 is null) field1 = new System.Collections.Generic.List<string>();
                {
                    // Each consecutive field-2 entry becomes one list element in wire order. No
                    // sub-item frame is needed because a protobuf string already carries its own
                    // length.
                    var oldField = source.FieldNumber;
                    do
                    {
                        field1.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            case 3:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.TavernConfig(), source); }
                // Field 3 holds sub-messages, so unlike field 2 each entry is opened and closed as
                // a sub-item before its element is added.
                var field3 = obj.integrationWelfareLevels;
                if (field3 is null) field3 = new System.Collections.Generic.List<ClientServerCommon.TavernConfig.IntegrationWelfareLevel>();
                {
                    var oldField = source.FieldNumber;
                    do
                    {
                        var subItem = ProtoReader.StartSubItem(source);
                        var item = Read(default(ClientServerCommon.TavernConfig.IntegrationWelfareLevel), source);
                        ProtoReader.EndSubItem(subItem, source);
                        field3.Add(item);
                    } while (source.TryReadFieldHeader(oldField));
                }
                continue;
            default:
                if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.TavernConfig(), source); }
                // Unrecognised fields are kept on the TavernConfig so that Write can emit them
                // after its three known lists.
                source.AppendExtensionData(obj);
                continue;
        }
        // An empty TavernConfig message still decodes to a new instance rather than null.
        if (obj is null) { ProtoReader.NoteObject(obj = new ClientServerCommon.TavernConfig(), source); }
        return obj;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
