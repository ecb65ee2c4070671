/*
 * Serializes and deserializes tavern and sign-in configuration objects in the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader. Each Write checks that the object is exactly
 * the expected type, then emits its fields in ascending field-number order. A field is skipped
 * when it holds its default: zero, false, null, or an empty string. Nested values and list
 * elements are written as length-delimited sub-items, with the work handed to the Write or Read
 * overload for the element type (Cost, Reward, StepReward, IntegrationWelfareLevelItem). Each Read
 * merges incoming fields into the object passed in, or creates one when the first field arrives.
 * Unrecognised fields are kept as extension data so that a later Write can emit them again.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using ProtoBuf.Meta;
using ProtoBuf;
#pragma warning disable 1591, 0612
#region Designer generated code

public sealed partial class ClientCommon_c2 : TypeModel
{
    /// <summary>
    /// Writes one Tavern as the body of a message whose header and sub-item the caller has already
    /// started. obj must be non-null, because obj.GetType() is called before anything else. Fields
    /// go out as numbers 1 through 22, followed by any stored extension data.
    /// </summary>
    private static void Write(global::ClientServerCommon.TavernConfig.Tavern obj, ProtoWriter writer)
    {
        Type typeFromHandle = typeof(global::ClientServerCommon.TavernConfig.Tavern);
        // Compares exact runtime types, so a subclass instance is rejected instead of being
        // written with only the base Tavern layout. The fields a subclass adds would otherwise be
        // lost without notice.
        if (obj.GetType() != (object)typeFromHandle)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TavernConfig.Tavern), obj.GetType());
        }
        // A zero id writes nothing, so Read never assigns id and it keeps the value the target
        // object already has. For example, id = 5 writes header (1 << 3) | 0 = 0x08 and then the
        // varint 0x05, two bytes in total.
        int id = obj.id;
        if (id != 0)
        {
            // WriteInt32 with Variant encodes negative values as a sign-extended varint, which the
            // protobuf standard makes ten bytes long. A needVipLevel of -1 therefore costs eleven
            // bytes with its header.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        else
        {
        }
        int needVipLevel = obj.needVipLevel;
        if (needVipLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(needVipLevel, writer);
        }
        int needPlayerLevel = obj.needPlayerLevel;
        if (needPlayerLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(needPlayerLevel, writer);
        }
        else
        {
        }
        // A boolean is written only when true. On the wire, false and an absent field look the
        // same, and both leave the reader's existing value in place.
        bool allowFree = obj.allowFree;
        if (allowFree)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(allowFree, writer);
        }
        else
        {
        }
        int freeFirstRewardSetId = obj.freeFirstRewardSetId;
        if (freeFirstRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(freeFirstRewardSetId, writer);
        }
        int freeNormalRewardSetId = obj.freeNormalRewardSetId;
        if (freeNormalRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(freeNormalRewardSetId, writer);
        }
        else
        {
        }
        int freeRestoreTimeSecond = obj.freeRestoreTimeSecond;
        if (freeRestoreTimeSecond != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(freeRestoreTimeSecond, writer);
        }
        bool allowNotFree = obj.allowNotFree;
        if (allowNotFree)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(allowNotFree, writer);
        }
        else
        {
        }
        // A null Cost writes nothing for field 9. A non-null Cost is always written as a
        // length-delimited sub-message, even when all of its own fields are defaults and its body
        // is therefore empty.
        Cost notFreePriceCost = obj.notFreePriceCost;
        SubItemToken token;
        if (notFreePriceCost == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            // StartSubItem and EndSubItem must bracket the nested Write in that order. The token
            // ties the length prefix of field 9 to the bytes the Cost overload writes between the
            // two calls.
            token = ProtoWriter.StartSubItem(notFreePriceCost, writer);
            Write(notFreePriceCost, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int notFreeFirstRewardSetId = obj.notFreeFirstRewardSetId;
        if (notFreeFirstRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(notFreeFirstRewardSetId, writer);
        }
        int notFreeNormalRewardSetId = obj.notFreeNormalRewardSetId;
        if (notFreeNormalRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(notFreeNormalRewardSetId, writer);
        }
        else
        {
        }
        int notFreeBuyLimitCount = obj.notFreeBuyLimitCount;
        if (notFreeBuyLimitCount != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(notFreeBuyLimitCount, writer);
        }
        else
        {
        }
        // A null string and an empty string are both skipped, so the wire cannot tell them apart.
        // A reader keeps whatever desc it held before in either case.
        string desc = obj.desc;
        if (desc == null)
        {
        }
        else if (!(desc == ""))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
        else
        {
        }
        string tip = obj.tip;
        if (tip == null)
        {
        }
        else if (!(tip == ""))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(tip, writer);
        }
        else
        {
        }
        string buttonName = obj.buttonName;
        if (buttonName == null)
        {
        }
        else if (!(buttonName == ""))
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(buttonName, writer);
        }
        else
        {
        }
        int firstIcon = obj.firstIcon;
        if (firstIcon != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(firstIcon, writer);
        }
        int maxLuckyPoint = obj.maxLuckyPoint;
        if (maxLuckyPoint != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxLuckyPoint, writer);
        }
        else
        {
        }
        int rewardGroupId = obj.rewardGroupId;
        if (rewardGroupId != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardGroupId, writer);
        }
        else
        {
        }
        int inevitableRewardSetId = obj.inevitableRewardSetId;
        if (inevitableRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(inevitableRewardSetId, writer);
        }
        else
        {
        }
        string luckyPointDesc = obj.luckyPointDesc;
        if (luckyPointDesc == null)
        {
        }
        else if (!(luckyPointDesc == ""))
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(luckyPointDesc, writer);
        }
        else
        {
        }
        // Each Reward gets its own field-21 header, so the list is not packed. A null list and an
        // empty list both write nothing. The header is (21 << 3) | 2 = 170, which needs the
        // two-byte varint 0xAA 0x01.
        List<Reward> fixReward = obj.fixReward;
        if (fixReward != null)
        {
            using (List<Reward>.Enumerator enumerator = fixReward.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Reward current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                    // The token local declared for field 9 is reused here. That is sound only
                    // because each StartSubItem is closed by its EndSubItem before the next one
                    // opens.
                    token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        else
        {
        }
        string fixRewardDesc = obj.fixRewardDesc;
        if (fixRewardDesc == null)
        {
        }
        else if (!(fixRewardDesc == ""))
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(fixRewardDesc, writer);
        }
        else
        {
        }
        // Fields that Read captured as extension data are written after all known fields. Unknown
        // data therefore survives a read-then-write round trip through this type.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes Tavern fields until the current message or sub-item ends. When obj is non-null,
    /// fields are merged into it; otherwise an instance is created. The result is returned and is
    /// never null.
    /// </summary>
    private static global::ClientServerCommon.TavernConfig.Tavern Read(global::ClientServerCommon.TavernConfig.Tavern obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order and may repeat. For a scalar field the last
        // occurrence wins: two field-1 entries of 3 and then 8 leave id = 8.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            // Each field number is tested in turn, and the branch that handles it ends with
            // continue to fetch the next header. Only a header that matches none of them reaches
            // the extension-data step at the bottom.
            if (field != 1)
            {
            }
            else
            {
                // The instance is created lazily, when the first field arrives, and registered
                // with the reader through NoteObject before any value is assigned to it. Every
                // branch repeats this guard because any field can come first.
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // value is shared by every Int32 branch. It is also reused at the field-21 branch
                // to hold the field number.
                value = reader.ReadInt32();
                obj.id = value;
                continue;
            }
            if (field != 2)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.needVipLevel = value;
                continue;
            }
            if (field != 3)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.needPlayerLevel = value;
                continue;
            }
            if (field != 4)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                bool b = reader.ReadBoolean();
                obj.allowFree = b;
                continue;
            }
            if (field != 5)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.freeFirstRewardSetId = value;
                continue;
            }
            if (field != 6)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.freeNormalRewardSetId = value;
                continue;
            }
            if (field != 7)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.freeRestoreTimeSecond = value;
                continue;
            }
            if (field != 8)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                bool b = reader.ReadBoolean();
                obj.allowNotFree = b;
                continue;
            }
            // token and cost are declared outside the branches so later branches can share them.
            // Only the field-9 branch assigns cost.
            SubItemToken token;
            global::ClientServerCommon.Cost cost;
            if (field != 9)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // The Cost already held by obj is passed to the Cost overload of Read, so incoming
                // field-9 data merges into it rather than starting from scratch. A second field 9
                // in the same message merges once more into the result of the first.
                global::ClientServerCommon.Cost notFreePriceCost = obj.notFreePriceCost;
                token = ProtoReader.StartSubItem(reader);
                global::ClientServerCommon.Cost read = Read(notFreePriceCost, reader);
                ProtoReader.EndSubItem(token, reader);
                cost = read;
                // obj.notFreePriceCost is assigned only when the nested Read returned a non-null
                // value. Otherwise the existing reference is left alone.
                if (cost != null)
                {
                    obj.notFreePriceCost = cost;
                }
                continue;
            }
            if (field != 10)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.notFreeFirstRewardSetId = value;
                continue;
            }
            if (field != 11)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.notFreeNormalRewardSetId = value;
                continue;
            }
            if (field != 12)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.notFreeBuyLimitCount = value;
                continue;
            }
            // tmp is shared by every string branch, fields 13 through 22.
            string tmp;
            if (field != 13)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                tmp = reader.ReadString();
                // A null result from ReadString leaves the existing desc unchanged. Read therefore
                // never replaces a string field with null.
                if (tmp != null)
                {
                    obj.desc = tmp;
                }
                continue;
            }
            if (field != 14)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                tmp = reader.ReadString();
                if (tmp != null)
                {
                    obj.tip = tmp;
                }
                continue;
            }
            if (field != 15)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                tmp = reader.ReadString();
                if (tmp != null)
                {
                    obj.buttonName = tmp;
                }
                continue;
            }
            if (field != 16)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.firstIcon = value;
                continue;
            }
            if (field != 17)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.maxLuckyPoint = value;
                continue;
            }
            if (field != 18)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.rewardGroupId = value;
                continue;
            }
            if (field != 19)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                value = reader.ReadInt32();
                obj.inevitableRewardSetId = value;
                continue;
            }
            if (field != 20)
            {
            }
            else
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                tmp = reader.ReadString();
                if (tmp != null)
                {
                    obj.luckyPointDesc = tmp;
                }
                continue;
            }
            // This test is written with == rather than the != and else form used above. The effect
            // is the same: match field 21, handle it, continue.
            if (field == 21)
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // When obj already holds a list, decoded rewards are appended to it. Reading into
                // a populated object therefore adds to the existing entries instead of replacing
                // them.
                List<global::ClientServerCommon.Reward> list = obj.fixReward;
                if (list == null)
                {
                    list = new List<global::ClientServerCommon.Reward>();
                }
                // value keeps the current field number, 21. TryReadFieldHeader consumes the next
                // header only when it carries this same number. A run of adjacent field-21 entries
                // is read in one do/while, and any other header is left for the outer loop.
                value = reader.FieldNumber;
                do
                {
                    List<global::ClientServerCommon.Reward> target = list;
                    token = ProtoReader.StartSubItem(reader);
                    // null is passed so that each element is decoded into a fresh Reward rather
                    // than merged into an earlier one.
                    global::ClientServerCommon.Reward item = Read((global::ClientServerCommon.Reward)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(value));
                continue;
            }
            if (field == 22)
            {
                if (obj == null)
                {
                    global::ClientServerCommon.TavernConfig.Tavern instance = new global::ClientServerCommon.TavernConfig.Tavern();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                tmp = reader.ReadString();
                if (tmp != null)
                {
                    obj.fixRewardDesc = tmp;
                }
                continue;
            }
            // Any field number not handled above, including ones this type does not define, is
            // stored on obj as extension data. A later Write can then emit it again.
            if (obj == null)
            {
                global::ClientServerCommon.TavernConfig.Tavern created = new global::ClientServerCommon.TavernConfig.Tavern();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty message with no fields still produces a registered instance, so callers always
        // receive an object.
        if (obj == null)
        {
            global::ClientServerCommon.TavernConfig.Tavern result = new global::ClientServerCommon.TavernConfig.Tavern();
            ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes an IntegrationWelfareLevel: level (1) and totalIntegration (2) as varints, title (3)
    /// as a string, and each level item (4) as a nested sub-message. Stored extension data follows
    /// these. The exact-type check rejects subclasses, as it does for the other types.
    /// </summary>
    private static void Write(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel obj, ProtoWriter writer)
    {
        Type typeFromHandle = typeof(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel);
        if (obj.GetType() != (object)typeFromHandle)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel), obj.GetType());
        }
        int level = obj.level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        else
        {
        }
        int totalIntegration = obj.totalIntegration;
        if (totalIntegration != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(totalIntegration, writer);
        }
        else
        {
        }
        // Both null and "" titles are omitted, so either one reads back as whatever title the
        // target already held.
        string title = obj.title;
        if (title == null)
        {
        }
        else if (!(title == ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }
        else
        {
        }
        // Each item is a separate field-4 sub-message, written through the
        // IntegrationWelfareLevelItem overload of Write. List order is kept on the wire. A null or
        // empty list writes nothing.
        List<global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem> levelItems = obj.levelItems;
        if (levelItems != null)
        {
            using (List<global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem>.Enumerator enumerator = levelItems.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Same merge-or-create decoding as the Tavern reader, written as a switch. The loop ends when
    /// ReadFieldHeader returns 0, and an empty message still yields an instance.
    /// </summary>
    private static global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel Read(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // The default case comes first in the source, but switch matching does not depend
                // on case order. Any field number other than 1 to 4 goes to extension data.
                default:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.level = value;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.totalIntegration = value;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.title = text;
                        }
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        // Decoded items are appended to the list obj already holds, if it holds
                        // one, rather than replacing its contents.
                        List<global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem> levelItems = obj.levelItems;
                        if (levelItems == null)
                        {
                            levelItems = new List<global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem>();
                        }
                        // fieldNumber is 4 here. The do/while below consumes consecutive field-4
                        // entries in one pass and stops at the first header with a different
                        // number.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem> target = levelItems;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read from a null start, so every item is a new
                            // IntegrationWelfareLevelItem. None is merged into a previous element.
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem item = Read((global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel result = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevel();
            ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes an IntegrationWelfareLevelItem: four Int32 fields, each skipped when zero, followed
    /// by resourceIds as repeated field 5 and then extension data.
    /// </summary>
    private static void Write(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem obj, ProtoWriter writer)
    {
        Type typeFromHandle = typeof(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem);
        if (obj.GetType() != (object)typeFromHandle)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem), obj.GetType());
        }
        int id = obj.id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        else
        {
        }
        int backgroundId = obj.backgroundId;
        if (backgroundId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(backgroundId, writer);
        }
        else
        {
        }
        int wordId = obj.wordId;
        if (wordId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wordId, writer);
        }
        else
        {
        }
        int needLevel = obj.needLevel;
        if (needLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(needLevel, writer);
        }
        else
        {
        }
        // Each id gets its own field-5 varint header, and zero entries are written too, since no
        // per-element check exists. For example, [3, 7] writes 0x28 0x03 0x28 0x07, because (5 <<
        // 3) | 0 = 0x28.
        List<int> resourceIds = obj.resourceIds;
        if (resourceIds != null)
        {
            using (List<int>.Enumerator enumerator = resourceIds.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(current, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes an IntegrationWelfareLevelItem by merging into obj or a lazily created instance. It
    /// returns a non-null result even for an empty message.
    /// </summary>
    private static global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem Read(global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.id = value;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.backgroundId = value;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.wordId = value;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        int value = reader.ReadInt32();
                        obj.needLevel = value;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem instance = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
                            ProtoReader.NoteObject(instance, reader);
                            obj = instance;
                        }
                        List<int> resourceIds = obj.resourceIds;
                        if (resourceIds == null)
                        {
                            resourceIds = new List<int>();
                        }
                        // Both encodings of repeated field 5 are accepted. Varint wire type means
                        // the unpacked form, one header per value, read as a run. String wire type
                        // means the packed form, all values in one length-delimited block. The
                        // packed list [3, 7] arrives as 0x2A 0x02 0x03 0x07, because (5 << 3) | 2
                        // = 0x2A.
                        if (reader.WireType != WireType.String)
                        {
                            // TryReadFieldHeader continues the run only while the next header is
                            // also field 5. Any other field is left for the outer switch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                resourceIds.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether unread bytes remain inside the packed
                            // block. Values are read until the block's length is used up.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                resourceIds.Add(reader.ReadInt32());
                            }
                            // Closing the sub-item returns the reader to the enclosing message.
                            // The packed block must be fully read first, and the loop above
                            // ensures that.
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem result = new global::ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem();
            ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes a DailySignInConfig in field order 1 to 7: two remedy counts, the repeated Cost list
    /// (3), the repeated StepReward list (4), the reward set id, the cost delta, and the status
    /// flag. Extension data is appended last.
    /// </summary>
    private static void Write(global::ClientServerCommon.DailySignInConfig obj, ProtoWriter writer)
    {
        Type typeFromHandle = typeof(global::ClientServerCommon.DailySignInConfig);
        if (obj.GetType() != (object)typeFromHandle)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.DailySignInConfig), obj.GetType());
        }
        int freeRemedySignInTimes = obj.freeRemedySignInTimes;
        if (freeRemedySignInTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(freeRemedySignInTimes, writer);
        }
        else
        {
        }
        int maxRemedySignInTimes = obj.maxRemedySignInTimes;
        if (maxRemedySignInTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxRemedySignInTimes, writer);
        }
        else
        {
        }
        // Each Cost is written as a separate field-3 sub-message through the Cost overload of
        // Write. Element order matches list order, and a null or empty list writes nothing.
        List<global::ClientServerCommon.Cost> remedySignInCosts = obj.remedySignInCosts;
        if (remedySignInCosts != null)
        {
            using (List<global::ClientServerCommon.Cost>.Enumerator enumerator = remedySignInCosts.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::ClientServerCommon.Cost current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<global::ClientServerCommon.DailySignInConfig.StepReward> stepRewards = obj.stepRewards;
        if (stepRewards != null)
        {
            // A second enumerator and token are used for field 4. Each StartSubItem is still
            // closed by its EndSubItem before the next one opens, which keeps the length prefixes
            // nested correctly.
            using (List<global::ClientServerCommon.DailySignInConfig.StepReward>.Enumerator enumerator2 = stepRewards.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    global::ClientServerCommon.DailySignInConfig.StepReward current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
                    Write(current2, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        int dailyRewardSetId = obj.dailyRewardSetId;
        if (dailyRewardSetId != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dailyRewardSetId, writer);
        }
        else
        {
        }
        // A zero delta is omitted, while a negative delta is written as a ten-byte varint body. On
        // read, an omitted delta leaves the target's value unchanged.
        int remedySignInCostDelta = obj.remedySignInCostDelta;
        if (remedySignInCostDelta != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(remedySignInCostDelta, writer);
        }
        else
        {
        }
        // The status is written only when true. A false status and an absent field look the same
        // on the wire.
        bool remedySignStatus = obj.remedySignStatus;
        if (remedySignStatus)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(remedySignStatus, writer);
        }
        else
        {
        }
        // Unknown fields kept from an earlier read are re-emitted after field 7, so they survive
        // round trips through this type.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
#endregion
#pragma warning restore 1591, 0612
