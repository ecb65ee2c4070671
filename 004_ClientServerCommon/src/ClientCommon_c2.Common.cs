/*
 * Converts a group of shared configuration and value types to and from the protobuf wire format,
 * using protobuf-net's ProtoReader and ProtoWriter with one overload per type. Each Write first
 * insists on the exact runtime type. It then emits only fields that differ from their default, in
 * field-number order, followed by any extension data kept on the object. Each Read loops over
 * field headers until the reader reports the end of the current message. It creates the target
 * object on the first field, or after an empty message, so it returns an instance rather than
 * null. Nested messages such as rewards and notifications are bracketed by StartSubItem and
 * EndSubItem around a call to the element type's own overload, chosen by a typed null cast.
 */
using System;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ClientCommon_c2 : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a RankSetting: field 1 into fromRank and field 2 into matchStep as varint ints,
        /// and field 3 as repeated nested Reward messages. Any other field number is kept as
        /// extension data. A non-null obj is merged into rather than replaced.
        /// </summary>
        private static global::ClientServerCommon.ArenaConfig.RankSetting Read(global::ClientServerCommon.ArenaConfig.RankSetting obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. For fields arriving as 1, 3, 3 the body runs twice, because the second 3
            // is consumed inside the case 3 loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int obj2;
                switch (num)
                {
                    case 1:
                        {
                            // Every case builds the object before touching it, so whichever field
                            // comes first decides when NoteObject registers the new instance with
                            // the reader.
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.ArenaConfig.RankSetting(), reader);
                            }
                            // A later field 1 overwrites an earlier one, so the last value on the
                            // wire wins.
                            obj2 = reader.ReadInt32();
                            obj.fromRank = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.ArenaConfig.RankSetting(), reader);
                            }
                            obj2 = reader.ReadInt32();
                            obj.matchStep = obj2;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.ArenaConfig.RankSetting(), reader);
                            }
                            // When the object already holds a rewards list, entries are appended
                            // to it, so reading into an existing RankSetting adds to its rewards
                            // instead of replacing them.
                            global::System.Collections.Generic.List<global::ClientServerCommon.Reward> list = obj.rewards;
                            if (list == null) list = new global::System.Collections.Generic.List<global::ClientServerCommon.Reward>();
                            // Keeping the current field number lets the do/while take a whole run
                            // of consecutive field-3 entries in one pass. A field-3 entry that
                            // arrives after some other field re-enters this case.
                            obj2 = reader.FieldNumber;
                            do
                            {
                                // Each Reward is a length-delimited sub-message. StartSubItem
                                // confines the reader to its bytes, and EndSubItem must get the
                                // same token back to restore the outer limit, so these calls stay
                                // paired and in this order.
                                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The null cast selects the Reward overload of Read at compile
                                // time and supplies no existing instance to merge into.
                                var item = Read((global::ClientServerCommon.Reward)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(obj2));
                            break;
                        }
                   default:
                        {
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.ArenaConfig.RankSetting(), reader);
                            }
                            // Unknown field numbers are stored in the object's extension data
                            // rather than discarded.
                            reader.AppendExtensionData(obj);
                            break;
                        }
                }
            }
            // Reached only when the message carried no fields at all; the caller still receives a
            // new RankSetting.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.ArenaConfig.RankSetting(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes each entry of localNotifications as field 1, one length-delimited sub-message per
        /// element, then re-emits stored extension data. obj must not be null, since obj.GetType()
        /// is called on it first. A null list writes nothing for field 1, the same as an empty
        /// list.
        /// </summary>
        private static void Write(global::ClientServerCommon.LocalNotificationConfig obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type passes. A derived type goes to ThrowUnexpectedSubtype, since
            // this overload writes only this type's fields.
            if (obj.GetType() != typeof(global::ClientServerCommon.LocalNotificationConfig)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LocalNotificationConfig), obj.GetType());
            {
                var list = obj.localNotifications;
                if (list != null)
                {
                    var __iter = list;
                    // Elements are written in list order, and the reader appends them in wire
                    // order, so the sequence survives a round trip.
                    for (var __i = 0; __i < __iter.Count; __i++)
                    {
                        var tmp = __iter[__i];
                        // Field 1 with WireType.String is protobuf's length-delimited form. The
                        // header byte is 0x0A, that is (1 << 3) | 2, followed by the sub-message
                        // length and its bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem bracket the nested Write so that the length
                        // prefix matches the bytes written between them. The token from this call
                        // must reach the matching EndSubItem.
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                        Write(tmp, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    } // for each item in list / collection list

                } // if check list not null
            }
            // Extension data goes out after the known fields, so unknown fields that Read stored
            // on the object are written again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads repeated field 1 as Notification sub-messages, appending them in wire order, and
        /// keeps any other field as extension data. An empty message still yields a new
        /// LocalNotificationConfig.
        /// </summary>
        private static global::ClientServerCommon.LocalNotificationConfig Read(global::ClientServerCommon.LocalNotificationConfig obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig(), reader);
                            // When the object already has a populated list, entries are added to
                            // it without de-duplication. Reading the same bytes twice into one
                            // object therefore doubles its notifications.
                            global::System.Collections.Generic.List<global::ClientServerCommon.LocalNotificationConfig.Notification> list = obj.localNotifications;
                            if (list == null) list = new global::System.Collections.Generic.List<global::ClientServerCommon.LocalNotificationConfig.Notification>();
                            // TryReadFieldHeader consumes the next header only if it carries this
                            // same number. A run of notifications is therefore read in one loop,
                            // and the first different field is left for the outer while.
                            var fieldNumber = reader.FieldNumber;
                            do
                            {
                                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Calls the Notification reader below with null, which creates a
                                // fresh Notification for each entry.
                                var item = Read((global::ClientServerCommon.LocalNotificationConfig.Notification)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                   default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig(), reader);
                            // Field numbers other than 1 are appended to the object's extension
                            // data instead of being skipped.
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // Covers a message with no fields, so callers always get an instance back.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig(), reader);
            return obj;
        }


        /// <summary>
        /// Writes the seven Notification fields in number order, skipping any that holds its
        /// default: 0 for the ints and the long, false for the bools, null or "" for the strings. A
        /// notification with only type = 3 and isOpen = true encodes as the four bytes 08 03 30 01,
        /// plus any extension data.
        /// </summary>
        private static void Write(global::ClientServerCommon.LocalNotificationConfig.Notification obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.LocalNotificationConfig.Notification)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.LocalNotificationConfig.Notification), obj.GetType());
            {
                var val = obj.type;
                // Negative values are still written. Under protobuf's varint rules a negative
                // Int32 is sign-extended and takes ten bytes.
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            {
                var val = obj.messageBody;
                // Null and empty strings are both omitted, so a reader cannot tell them apart.
                // After a round trip the field keeps whatever value the new Notification was
                // constructed with.
                if (val != null && val != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                } // finish check null
            }
            {
                var val = obj.hasAction;
                // false is never written; true costs two bytes, the header 0x18 for field 3 and
                // the value 0x01.
                if (val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                } // finish check state
            }
            {
                var val = obj.actionTitle;
                if (val != null && val != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                } // finish check null
            }
            {
                var val = obj.appIconBadageNumber;
                // A badge number of 0 is omitted; any other value goes out under header 0x28,
                // which is field 5 as a varint.
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            {
                var val = obj.isOpen;
                if (val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                } // finish check state
            }
            {
                // delayTime is 64-bit and written with WriteInt64 under header 0x38 (field 7,
                // varint). Read uses ReadInt64 in case 7, so values beyond Int32 range survive.
                var val = obj.delayTime;
                if (val != 0L)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
                } // finish check value
            }
            // Re-emits unknown fields kept from an earlier Read of this Notification.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Assigns each known field as it arrives and overwrites earlier values. Fields missing
        /// from the message are left untouched, so reading into an existing Notification merges
        /// into it rather than resetting it.
        /// </summary>
        private static global::ClientServerCommon.LocalNotificationConfig.Notification Read(global::ClientServerCommon.LocalNotificationConfig.Notification obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int obj2;
                string obj3;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            obj2 = reader.ReadInt32();
                            obj.type = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            obj3 = reader.ReadString();
                            // A null result leaves messageBody unchanged. A zero-length string
                            // that is present on the wire is stored as "", even though Write never
                            // emits one.
                            if (obj3 != null) obj.messageBody = obj3;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            var val = reader.ReadBoolean();
                            obj.hasAction = val;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            obj3 = reader.ReadString();
                            // Same rule as messageBody: only a non-null string replaces
                            // actionTitle.
                            if (obj3 != null) obj.actionTitle = obj3;
                            break;
                        }
                    case 5:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            obj2 = reader.ReadInt32();
                            obj.appIconBadageNumber = obj2;
                            break;
                        }
                    case 6:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            var val = reader.ReadBoolean();
                            obj.isOpen = val;
                            break;
                        }
                    case 7:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            // Read as Int64 to match the Int64 encoding the writer uses for field
                            // 7.
                            var val = reader.ReadInt64();
                            obj.delayTime = val;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
                            // Field numbers beyond 7 are kept as extension data on the
                            // Notification.
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch

            }
            // Covers an empty sub-message, which still produces a Notification.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.LocalNotificationConfig.Notification(), reader);
            return obj;
        }


        /// <summary>
        /// Writes x, y and z as fields 1 to 3, each a four-byte float (Fixed32), skipping any that
        /// compares equal to 0F. For (0, 2.5, 0) only field 2 goes out: the header 0x15 and four
        /// bytes, five bytes in all.
        /// </summary>
        private static void Write(global::ClientServerCommon.vector3 obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.vector3)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.vector3), obj.GetType());
            {
                var val = obj.x;
                // -0f compares equal to 0F and is dropped, so it reads back as the constructed
                // value. NaN is not equal to 0F and is written.
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.y;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            // z uses the same Fixed32 encoding as x and y, with header 0x1D for field 3.
            if (obj.z != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(obj.z, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields 1 to 3 as floats into x, y and z, with later duplicates overwriting earlier
        /// ones, and keeps other field numbers as extension data. An empty message yields a new
        /// vector3.
        /// </summary>
        private static global::ClientServerCommon.vector3 Read(global::ClientServerCommon.vector3 obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                float obj2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector3(), reader);
                            obj2 = reader.ReadSingle();
                            obj.x = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector3(), reader);
                            obj2 = reader.ReadSingle();
                            obj.y = obj2;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector3(), reader);
                            obj2 = reader.ReadSingle();
                            obj.z = obj2;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector3(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // A vector3 with all components at 0F is written with no fields, so this line is what
            // returns an instance for it.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector3(), reader);
            return obj;
        }


        /// <summary>
        /// Same float encoding as vector3, limited to x and y. A zero vector writes no field, only
        /// extension data if there is any.
        /// </summary>
        private static void Write(global::ClientServerCommon.vector2 obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.vector2)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.vector2), obj.GetType());
            {
                var val = obj.x;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.y;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the vector2 writer: fields 1 and 2 go into x and y, and everything else is kept
        /// as extension data.
        /// </summary>
        private static global::ClientServerCommon.vector2 Read(global::ClientServerCommon.vector2 obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                float obj2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector2(), reader);
                            obj2 = reader.ReadSingle();
                            obj.x = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector2(), reader);
                            obj2 = reader.ReadSingle();
                            obj.y = obj2;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector2(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // Builds the instance for an empty message, the form a zero vector2 takes on the wire.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.vector2(), reader);
            return obj;
        }


        /// <summary>
        /// Writes r, g, b and a as Fixed32 fields 1 to 4, in that order, each omitted when 0F. A
        /// color with only a = 1 writes five bytes: the header 0x25 and the float's four bytes.
        /// </summary>
        private static void Write(global::ClientServerCommon.color obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.color)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.color), obj.GetType());
            {
                var val = obj.r;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.g;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.b;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.a;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Maps fields 1 to 4 back to r, g, b and a. A channel missing from the message keeps the
        /// value already on obj, or the constructor's value for a new instance.
        /// </summary>
        private static global::ClientServerCommon.color Read(global::ClientServerCommon.color obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                float obj2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
                            obj2 = reader.ReadSingle();
                            obj.r = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
                            obj2 = reader.ReadSingle();
                            obj.g = obj2;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
                            obj2 = reader.ReadSingle();
                            obj.b = obj2;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
                            obj2 = reader.ReadSingle();
                            obj.a = obj2;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // Returns a new color when no field arrived, which is the case for a color whose four
            // channels are all 0F.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), reader);
            return obj;
        }


        /// <summary>
        /// Writes x, y, xMax and yMax as Fixed32 fields 1 to 4. The four stored values are sent as
        /// they are, and none is derived from another.
        /// </summary>
        private static void Write(global::ClientServerCommon.rect obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.rect)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.rect), obj.GetType());
            {
                var val = obj.x;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.y;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.xMax;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            {
                var val = obj.yMax;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fills xMax and yMax from fields 3 and 4 directly, independent of x and y. A rect written
        /// with only xMax = 10 reads back with xMax = 10 and x, y and yMax as constructed.
        /// </summary>
        private static global::ClientServerCommon.rect Read(global::ClientServerCommon.rect obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                float obj2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
                            obj2 = reader.ReadSingle();
                            obj.x = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
                            obj2 = reader.ReadSingle();
                            obj.y = obj2;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
                            obj2 = reader.ReadSingle();
                            obj.xMax = obj2;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
                            obj2 = reader.ReadSingle();
                            obj.yMax = obj2;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // Gives back a new rect when the message was empty.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.rect(), reader);
            return obj;
        }


        /// <summary>
        /// Writes type as a varint in field 1 and value as an eight-byte double in field 2
        /// (Fixed64), each skipped at its default. value = 1.5 with type 0 gives nine bytes: the
        /// header 0x11 and the eight-byte double.
        /// </summary>
        private static void Write(global::ClientServerCommon.Attribute obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.Attribute)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.Attribute), obj.GetType());
            {
                var val = obj.type;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            // The double is compared with 0D directly, so -0.0 is skipped as well and reads back
            // as the constructed value.
            if (obj.value != 0D)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
                global::ProtoBuf.ProtoWriter.WriteDouble(obj.value, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads type from field 1 with ReadInt32 and value from field 2 with ReadDouble, matching
        /// the writer's wire types. Other fields become extension data, and an empty message yields
        /// a new Attribute.
        /// </summary>
        private static global::ClientServerCommon.Attribute Read(global::ClientServerCommon.Attribute obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Attribute(), reader);
                            {
                                var val = reader.ReadInt32();
                                obj.type = val;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Attribute(), reader);
                            obj.value = reader.ReadDouble();
                            break;
                        }
                   default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Attribute(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                }
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Attribute(), reader);
            return obj;
        }


        /// <summary>
        /// Writes an int type and the two floats baseValue and deltaValue as fields 1 to 3. Unlike
        /// Attribute, the values here are single precision, four bytes each. For type 2, baseValue
        /// 10 and deltaValue 0 the output is 08 02, then the header 0x15 and four bytes; field 3 is
        /// omitted.
        /// </summary>
        private static void Write(global::ClientServerCommon.GrowthAttribute obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.GrowthAttribute)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.GrowthAttribute), obj.GetType());
            {
                var val = obj.type;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            {
                var val = obj.baseValue;
                if (val != 0F)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
                } // finish check value
            }
            // deltaValue of 0F, or -0f, is left off the wire and restored from the constructed
            // value on read.
            if (obj.deltaValue != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(obj.deltaValue, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads type as Int32 and baseValue and deltaValue as floats, merging into obj when one is
        /// supplied. A later duplicate of a field overwrites the earlier value.
        /// </summary>
        private static global::ClientServerCommon.GrowthAttribute Read(global::ClientServerCommon.GrowthAttribute obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int obj2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.GrowthAttribute(), reader);
                            obj2 = reader.ReadInt32();
                            obj.type = obj2;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.GrowthAttribute(), reader);
                            var val = reader.ReadSingle();
                            obj.baseValue = val;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.GrowthAttribute(), reader);
                            var val = reader.ReadSingle();
                            obj.deltaValue = val;
                            break;
                        }
                    default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.GrowthAttribute(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                } // end of switch
            }
            // Returns a new GrowthAttribute for an empty message, the encoding of one whose three
            // fields are all at their defaults.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.GrowthAttribute(), reader);
            return obj;
        }


        /// <summary>
        /// Writes type, compareType and compareValue as varint Int32 fields 1 to 3, omitting zeros.
        /// type 1, compareType 0, compareValue 5 becomes 08 01 18 05: the zero compareType takes no
        /// bytes and reads back as the constructed value.
        /// </summary>
        private static void Write(global::ClientServerCommon.Condition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::ClientServerCommon.Condition)) ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.Condition), obj.GetType());
            {
                var val = obj.type;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            {
                var val = obj.compareType;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                } // finish check value
            }
            // compareValue is tested and written straight from the field; negative values take ten
            // varint bytes like any negative Int32.
            if (obj.compareValue != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.compareValue, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads each of the three fields with ReadInt32 and assigns it directly. A repeated field
        /// number overwrites the earlier value, and unknown numbers are appended as extension data.
        /// </summary>
        private static global::ClientServerCommon.Condition Read(global::ClientServerCommon.Condition obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Condition(), reader);
                            obj.type = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Condition(), reader);
                            {
                                var val = reader.ReadInt32();
                                obj.compareType = val;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Condition(), reader);
                            obj.compareValue = reader.ReadInt32();
                            break;
                        }
                   default:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Condition(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                        }
                }
            }
            // Ensures a Condition is returned even when every field was at its default and nothing
            // was written for it.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.Condition(), reader);
            return obj;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
