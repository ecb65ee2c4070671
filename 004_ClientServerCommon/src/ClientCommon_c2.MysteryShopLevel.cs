/*
 * Converts the mystery-shop and level configuration objects to and from protocol-buffer wire data,
 * as static members of a protobuf-net type model. Each Write method first rejects derived runtime
 * types. It then emits only non-zero scalars and non-null references, in ascending field-number
 * order, wraps every nested message in StartSubItem and EndSubItem, and finally replays any stored
 * unknown fields. Each Read method loops over field headers until the reader reports zero, creates
 * its target object lazily and registers it through NoteObject, and stores unrecognised field
 * numbers as extension data. The messages nest as MysteryShopConfig, then ShopConfig, then
 * MysteryGoodSet, then MysteryGood, and as LevelConfig holding Level, PlayerLevel and
 * GiveMeFiveConfig; the methods share no state beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a MysteryShopConfig from the reader, which must already be positioned at the start
        /// of this message's fields. A null value argument means an object is created only when
        /// needed; a non-null one is populated in place. The result is never null, because the tail
        /// of the method creates a default instance when the message carried no fields at all.
        /// </summary>
        private static ClientServerCommon.MysteryShopConfig Read(ClientServerCommon.MysteryShopConfig value, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero at the end of the current
            // message or sub-item, and zero ends the loop. Every case ends in continue, so the
            // switch never falls through.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation, so whichever field arrives
                            // first builds the object. NoteObject registers the new instance with
                            // the reader before any of its child data is read.
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig newObj = new ClientServerCommon.MysteryShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Field 1 is a repeated nested message. Its entries are appended to
                            // the list found in value.shopConfigs, or to a new list when that
                            // reference is null.
                            List<global::ClientServerCommon.MysteryShopConfig.ShopConfig> shopConfigs = value.shopConfigs;
                            if (shopConfigs == null)
                            {
                                shopConfigs = new List<global::ClientServerCommon.MysteryShopConfig.ShopConfig>();
                            }
                            // Saves the current field number so the do/while keeps consuming
                            // consecutive entries that share it. TryReadFieldHeader moves forward
                            // only when the next header matches. For headers 1, 1, 1, 9, three
                            // ShopConfig items are read here and field 9 is left for the outer
                            // loop's default case.
                            int num2 = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.MysteryShopConfig.ShopConfig> list = shopConfigs;
                                // Each element is length-delimited. StartSubItem confines the
                                // reader to that element's bytes and returns a token, and
                                // EndSubItem needs that same token to restore the outer limit.
                                // Passing null to Read forces a fresh ShopConfig for every
                                // element, so elements are never merged into one another.
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig item = Read((global::ClientServerCommon.MysteryShopConfig.ShopConfig)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list.Add(item);
                            }
                            while (source.TryReadFieldHeader(num2));
                            continue;
                        }
                    // Unknown field numbers are captured on the object through AppendExtensionData
                    // instead of being dropped. This is why the object has to exist before the
                    // call. The Write methods in this class give such data back through
                    // ProtoWriter.AppendExtensionData.
                    default:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig newObj = new ClientServerCommon.MysteryShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            source.AppendExtensionData(value);
                            continue;
                        }
                }
            }

            // Reached when the loop saw no field at all, for example an empty sub-item. A default
            // instance is returned so that callers and list elements never receive null.
            if (value == null)
            {
                global::ClientServerCommon.MysteryShopConfig newObj = new ClientServerCommon.MysteryShopConfig();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                value = newObj;
            }
            return value;
        }
        /// <summary>
        /// Writes a MysteryGood's four fields, assuming the caller has already opened the sub-item
        /// that frames this message.
        /// </summary>
        private static void Write(ClientServerCommon.MysteryShopConfig.MysteryGood instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact declared type is accepted. An instance of a derived class is refused
            // through ThrowUnexpectedSubtype instead of being written as the base type.
            if (instance.GetType() != typeof(global::ClientServerCommon.MysteryShopConfig.MysteryGood))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MysteryShopConfig.MysteryGood), instance.GetType());
            }

            // A zero id is not written at all, so after reading, id keeps whatever value a new
            // MysteryGood starts with. For id = 7 the bytes are tag 0x08 (field 1, varint)
            // followed by 0x07.
            int num = instance.id;
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

            float num2 = instance.weight;
            // Because the test is a comparison with 0f, negative zero is skipped as well, while
            // NaN compares unequal and is written. Fixed32 stores four bytes, and the tag for
            // field 2 is (2 << 3) | 5 = 21.
            if (num2 != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
            }

            // A nested message uses tag (3 << 3) | 2 = 26, and then its bytes are bracketed by
            // StartSubItem and EndSubItem so that the writer can give them a length prefix. A null
            // reward leaves field 3 out entirely.
            global::ClientServerCommon.Reward reward = instance.reward;
            if (reward != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(reward, dest);
                Write(reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }

            // Cost follows the same framing under field 4 with tag 34. A null cost is omitted.
            global::ClientServerCommon.Cost cost = instance.cost;
            if (cost != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(cost, dest);
                Write(cost, dest);
                ProtoWriter.EndSubItem(token, dest);
            }

            // Unknown fields captured by an earlier Read are written after the known ones, so
            // field numbers this code does not recognise survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Inverse of Write(MysteryGood): fields 1 to 4 fill id, weight, reward and cost. Any other
        /// number becomes extension data.
        /// </summary>
        private static ClientServerCommon.MysteryShopConfig.MysteryGood Read(ClientServerCommon.MysteryShopConfig.MysteryGood value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Decodes the varint written by WriteInt32. If field 1 appears more
                            // than once, each occurrence overwrites the last, so the final one
                            // wins.
                            value.id = source.ReadInt32();
                            continue;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // ReadSingle reads the four Fixed32 bytes back as a float. As with id,
                            // a repeated field 2 leaves the last value.
                            value.weight = source.ReadSingle();
                            continue;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }

                            // The current reward, not null, is handed to the nested Read, so a
                            // repeated field 3 is read against the object already present. The
                            // returned object is assigned only when it is non-null, so the nested
                            // read can never clear an existing reward.
                            global::ClientServerCommon.Reward reward = value.reward;
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ClientServerCommon.Reward result = Read(reward, source);
                            ProtoReader.EndSubItem(token, source);
                            global::ClientServerCommon.Reward result2 = result;
                            if (result2 != null)
                            {
                                value.reward = result2;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }

                            // Same pattern as field 3. The existing cost is passed into Read, and
                            // the result replaces it only when non-null.
                            global::ClientServerCommon.Cost cost = value.cost;
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ClientServerCommon.Cost result = Read(cost, source);
                            ProtoReader.EndSubItem(token, source);
                            global::ClientServerCommon.Cost result2 = result;
                            if (result2 != null)
                            {
                                value.cost = result2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Any field other than 1 to 4 is kept on the MysteryGood as extension
                            // data, which Write(MysteryGood) appends again at its end.
                            source.AppendExtensionData(value);
                            continue;
                        }
                }
            }

            // An empty MysteryGood sub-item still yields an object, so the list built by
            // Read(MysteryGoodSet) gains a default entry rather than a null.
            if (value == null)
            {
                global::ClientServerCommon.MysteryShopConfig.MysteryGood newObj = new ClientServerCommon.MysteryShopConfig.MysteryGood();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                value = newObj;
            }
            return value;
        }
        /// <summary>
        /// Writes a ShopConfig as fields 1 to 6. Each repeated list writes every element under its
        /// own header, one tag per element.
        /// </summary>
        private static void Write(ClientServerCommon.MysteryShopConfig.ShopConfig instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::ClientServerCommon.MysteryShopConfig.ShopConfig))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MysteryShopConfig.ShopConfig), instance.GetType());
            }

            // resetTime is written as a 64-bit varint under tag 0x08, and zero is omitted.
            long num = instance.resetTime;
            if (num != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num, dest);
            }

            // A null list and an empty list both write nothing, so the two cannot be told apart on
            // the wire. For ["a", "b"] the output is tag 18, length 1, 'a', then tag 18, length 1,
            // 'b'.
            List<string> times = instance.times;
            if (times != null)
            {
                List<string> list = times;
                foreach (string item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(item, dest);
                }
            }

            // Each Cost in firstCosts becomes its own length-delimited entry with tag 26. Read
            // appends the entries in the order they arrive, so the list order is kept.
            List<global::ClientServerCommon.Cost> firstCosts = instance.firstCosts;
            if (firstCosts != null)
            {
                List<global::ClientServerCommon.Cost> list = firstCosts;
                foreach (global::ClientServerCommon.Cost item2 in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item2, dest);
                    Write(item2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            // secondCosts uses the same element framing as firstCosts. Its separate field number,
            // 4 (tag 34), keeps the two lists apart on the wire.
            List<global::ClientServerCommon.Cost> secondCosts = instance.secondCosts;
            if (secondCosts != null)
            {
                List<global::ClientServerCommon.Cost> list = secondCosts;
                foreach (global::ClientServerCommon.Cost item3 in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item3, dest);
                    Write(item3, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            // Each good set is written by Write(MysteryGoodSet) below, inside its own sub-item
            // under field 5, so that method's subtype check runs for every element.
            List<global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet> goodSets = instance.goodSets;
            if (goodSets != null)
            {
                List<global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet> list = goodSets;
                foreach (global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet item4 in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item4, dest);
                    Write(item4, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            // type has field number 6, so it is written last, after the lists. Read dispatches on
            // field number, so the order on the wire carries no meaning for it.
            int num2 = instance.type;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }

            // Unknown fields kept on this ShopConfig from an earlier read are replayed after field
            // 6.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Inverse of Write(ShopConfig). Fields 1 and 6 are scalars where the last occurrence wins,
        /// and fields 2 to 5 are repeated entries appended in arrival order.
        /// </summary>
        private static ClientServerCommon.MysteryShopConfig.ShopConfig Read(ClientServerCommon.MysteryShopConfig.ShopConfig value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // ReadInt64 decodes the 64-bit varint written for resetTime.
                            value.resetTime = source.ReadInt64();
                            continue;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Strings for field 2 are appended to the list found in value.times,
                            // or to a new list when that reference is null.
                            List<string> list = value.times;
                            if (list == null)
                            {
                                list = new List<string>();
                            }
                            // Consumes every consecutive field-2 string in one pass. Because it
                            // stops at the first different header, entries of the same field split
                            // by another field are handled by a second visit to this case.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadString());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Each firstCosts entry is read into a fresh Cost, because null is
                            // passed to Read. Its bytes are confined by the sub-item token.
                            List<global::ClientServerCommon.Cost> list2 = value.firstCosts;
                            if (list2 == null)
                            {
                                list2 = new List<global::ClientServerCommon.Cost>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.Cost> list = list2;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.Cost item = Read((global::ClientServerCommon.Cost)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Handles secondCosts exactly as field 3 handles firstCosts, but under
                            // field 4.
                            List<global::ClientServerCommon.Cost> list3 = value.secondCosts;
                            if (list3 == null)
                            {
                                list3 = new List<global::ClientServerCommon.Cost>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.Cost> list = list3;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.Cost item = Read((global::ClientServerCommon.Cost)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Each goodSets entry is parsed by Read(MysteryGoodSet) below,
                            // starting from null, so every element is a separate object.
                            List<global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet> list4 = value.goodSets;
                            if (list4 == null)
                            {
                                list4 = new List<global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet> list = list4;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet item = Read((global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 6:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // type is a 32-bit varint, and a repeated field 6 leaves the last
                            // value.
                            value.type = source.ReadInt32();
                            continue;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Unrecognised fields are kept on the ShopConfig, and
                            // Write(ShopConfig) replays them after field 6.
                            source.AppendExtensionData(value);
                            continue;
                        }
                }
            }

            // An empty ShopConfig sub-item still produces a default instance for the enclosing
            // list.
            if (value == null)
            {
                global::ClientServerCommon.MysteryShopConfig.ShopConfig newObj = new ClientServerCommon.MysteryShopConfig.ShopConfig();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                value = newObj;
            }
            return value;
        }
        /// <summary>
        /// Writes a MysteryGoodSet as field 1 (count), then one sub-item per good under field 2,
        /// then any stored extension data.
        /// </summary>
        private static void Write(ClientServerCommon.MysteryShopConfig.MysteryGoodSet instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet), instance.GetType());
            }

            // A count of zero is omitted. For count = 3 the output is tag 0x08 followed by 0x03.
            int num = instance.count;
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

            // Each good is framed with tag 18 and written by Write(MysteryGood) above. A null list
            // writes nothing for field 2.
            List<global::ClientServerCommon.MysteryShopConfig.MysteryGood> mysteryGoods = instance.mysteryGoods;
            if (mysteryGoods != null)
            {
                List<global::ClientServerCommon.MysteryShopConfig.MysteryGood> list = mysteryGoods;
                foreach (global::ClientServerCommon.MysteryShopConfig.MysteryGood item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Inverse of Write(MysteryGoodSet): field 1 sets count, field 2 adds goods, and anything
        /// else becomes extension data.
        /// </summary>
        private static ClientServerCommon.MysteryShopConfig.MysteryGoodSet Read(ClientServerCommon.MysteryShopConfig.MysteryGoodSet value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet newObj = new ClientServerCommon.MysteryShopConfig.MysteryGoodSet();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // A repeated field 1 overwrites count, so the final occurrence decides
                            // the value.
                            value.count = source.ReadInt32();
                            continue;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet newObj = new ClientServerCommon.MysteryShopConfig.MysteryGoodSet();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Goods are appended to the list found in value.mysteryGoods, or to a
                            // new list when that reference is null.
                            List<global::ClientServerCommon.MysteryShopConfig.MysteryGood> list = value.mysteryGoods;
                            if (list == null)
                            {
                                list = new List<global::ClientServerCommon.MysteryShopConfig.MysteryGood>();
                            }
                            // Keeps reading while the next header is still field 2, so a run of
                            // goods is handled in one pass of this case.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.MysteryShopConfig.MysteryGood> list2 = list;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                // Read(MysteryGood) is called with null, so each good is built
                                // fresh and is never merged with the previous element.
                                global::ClientServerCommon.MysteryShopConfig.MysteryGood item = Read((global::ClientServerCommon.MysteryShopConfig.MysteryGood)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet newObj = new ClientServerCommon.MysteryShopConfig.MysteryGoodSet();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            source.AppendExtensionData(value);
                            continue;
                        }
                }
            }

            if (value == null)
            {
                global::ClientServerCommon.MysteryShopConfig.MysteryGoodSet newObj = new ClientServerCommon.MysteryShopConfig.MysteryGoodSet();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                value = newObj;
            }
            return value;
        }
        /// <summary>
        /// Writes a LevelConfig: three scalar maximums in fields 1 to 3, two repeated nested lists
        /// in fields 4 and 5, and one optional nested message in field 6.
        /// </summary>
        private static void Write(ClientServerCommon.LevelConfig instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::ClientServerCommon.LevelConfig))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LevelConfig), instance.GetType());
            }

            // Each maximum is omitted when zero. A negative value is still written, and as a
            // standard int32 varint it takes ten bytes.
            int num = instance.playerMaxLevel;
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = instance.avatarMaxLevel;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }

            int num3 = instance.equipmentMaxLevel;
            if (num3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }

            // Each Level is written by Write(Level) below inside its own sub-item with tag 34. A
            // null list writes nothing.
            List<global::ClientServerCommon.LevelConfig.Level> levels = instance.levels;
            if (levels != null)
            {
                List<global::ClientServerCommon.LevelConfig.Level> list = levels;
                foreach (global::ClientServerCommon.LevelConfig.Level item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            // Each PlayerLevel is framed under field 5 with tag 42, and its contents are produced
            // by the Write overload for that type.
            List<global::ClientServerCommon.LevelConfig.PlayerLevel> playerLevels = instance.playerLevels;
            if (playerLevels != null)
            {
                List<global::ClientServerCommon.LevelConfig.PlayerLevel> list = playerLevels;
                foreach (global::ClientServerCommon.LevelConfig.PlayerLevel item2 in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item2, dest);
                    Write(item2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            // The single GiveMeFiveConfig is written under field 6 with tag 50 when present. When
            // it is null, field 6 is absent.
            global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = instance.giveMeFiveConfig;
            if (giveMeFiveConfig != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(giveMeFiveConfig, dest);
                Write(giveMeFiveConfig, dest);
                ProtoWriter.EndSubItem(token, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Inverse of Write(LevelConfig). Scalars overwrite, lists append in arrival order, field 6
        /// is read against the existing nested object, and other numbers become extension data.
        /// </summary>
        private static ClientServerCommon.LevelConfig Read(ClientServerCommon.LevelConfig value, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Field 1 is read as a 32-bit varint into playerMaxLevel, and a later
                            // duplicate replaces it.
                            value.playerMaxLevel = source.ReadInt32();
                            continue;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            value.avatarMaxLevel = source.ReadInt32();
                            continue;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            value.equipmentMaxLevel = source.ReadInt32();
                            continue;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Levels are appended to the list found in value.levels, or to a new
                            // list when that reference is null. Each element is parsed from null
                            // inside its own sub-item.
                            List<global::ClientServerCommon.LevelConfig.Level> list = value.levels;
                            if (list == null)
                            {
                                list = new List<global::ClientServerCommon.LevelConfig.Level>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.LevelConfig.Level> list2 = list;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.LevelConfig.Level item = Read((global::ClientServerCommon.LevelConfig.Level)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // PlayerLevel entries are handled like field 4: each one is a fresh
                            // object read inside its own sub-item token.
                            List<global::ClientServerCommon.LevelConfig.PlayerLevel> list3 = value.playerLevels;
                            if (list3 == null)
                            {
                                list3 = new List<global::ClientServerCommon.LevelConfig.PlayerLevel>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::ClientServerCommon.LevelConfig.PlayerLevel> list4 = list3;
                                ProtoBuf.SubItemToken value2 = ProtoReader.StartSubItem(source);
                                global::ClientServerCommon.LevelConfig.PlayerLevel item2 = Read((global::ClientServerCommon.LevelConfig.PlayerLevel)null, source);
                                ProtoReader.EndSubItem(value2, source);
                                list4.Add(item2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 6:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }

                            // The existing giveMeFiveConfig is passed to the nested Read, and the
                            // result is stored only when non-null, matching the handling of
                            // MysteryGood.reward.
                            global::ClientServerCommon.LevelConfig.GiveMeFiveConfig giveMeFiveConfig = value.giveMeFiveConfig;
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ClientServerCommon.LevelConfig.GiveMeFiveConfig result = Read(giveMeFiveConfig, source);
                            ProtoReader.EndSubItem(token, source);
                            global::ClientServerCommon.LevelConfig.GiveMeFiveConfig result2 = result;
                            if (result2 != null)
                            {
                                value.giveMeFiveConfig = result2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                                value = newObj;
                            }
                            // Unknown fields are kept on the LevelConfig, and Write(LevelConfig)
                            // appends them after field 6.
                            source.AppendExtensionData(value);
                            continue;
                        }
                }
            }

            // An empty LevelConfig message still returns a default object rather than null.
            if (value == null)
            {
                global::ClientServerCommon.LevelConfig newObj = new ClientServerCommon.LevelConfig();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                value = newObj;
            }
            return value;
        }
        /// <summary>
        /// Writes a Level as six 32-bit varint fields in ascending order. Every field equal to zero
        /// is omitted, so an all-zero Level writes only its extension data.
        /// </summary>
        private static void Write(ClientServerCommon.LevelConfig.Level instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::ClientServerCommon.LevelConfig.Level))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LevelConfig.Level), instance.GetType());
            }

            // For playerExp = 300 the output is tag 0x08, then 0xAC 0x02. The low seven bits, 44,
            // are written with the continuation bit as 0xAC, and the remaining 2 follows as 0x02.
            int num = instance.playerExp;
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = instance.avatarExp;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }

            int num3 = instance.equipmentExp;
            if (num3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }

            int num4 = instance.skillExp;
            if (num4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }

            // vipLevel and equipmentUpgradeMoney use fields 5 and 6 with tags 40 and 48, under the
            // same zero-skipping rule.
            int num5 = instance.vipLevel;
            if (num5 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }

            int num6 = instance.equipmentUpgradeMoney;
            if (num6 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }

            // Unknown fields captured when this Level was read are replayed last, so a round trip
            // keeps them.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
