public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one Zone as protobuf fields 1 to 8, in ascending field order. Scalar and string
    /// members are emitted only when they differ from their default. Each DungeonDifficulty in the
    /// list is written as its own nested message through the matching Write overload. Any unknown
    /// fields kept from an earlier read are appended at the end.
    /// </summary>
    private static void Write(ClientServerCommon.CampaignConfig.Zone value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Zone type is accepted; a derived instance makes the call throw before
        // anything is written, because the fields below cover Zone's own members only and a
        // subtype's extra data would otherwise be dropped without notice.
        if (value.GetType() != typeof(ClientServerCommon.CampaignConfig.Zone)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.CampaignConfig.Zone), value.GetType());
        int id = value.id;
        // Zero is the protobuf default, so it is left out of the output entirely. For example, id
        // = 5 produces the header byte 0x08 (field 1 shifted left three bits, Variant wire type 0)
        // followed by 0x05, while id = 0 produces no bytes. A negative id is still written, since
        // only zero is skipped.
        if (id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        string positionName = value.positionName;
        // Both null and the empty string are skipped, so a reader cannot tell the two apart:
        // reading back a message without field 2 leaves positionName at whatever a new Zone holds.
        if ((object)positionName != null)
        {
            if (positionName != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(positionName, writer);
            }
        }
        int dialogueId = value.dialogueId;
        if (dialogueId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dialogueId, writer);
        }
        int iconOpen = value.iconOpen;
        if (iconOpen != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconOpen, writer);
        }
        int iconClose = value.iconClose;
        if (iconClose != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconClose, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.DungeonDifficulty> dungeonDifficulties = value.dungeonDifficulties;
        // A null list and an empty list both write nothing. Each element gets its own field 6
        // header with the String (length-delimited) wire type, header byte 0x32, so three
        // difficulties produce three separate field 6 records in list order.
        if (dungeonDifficulties != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.CampaignConfig.DungeonDifficulty>.Enumerator enumerator = dungeonDifficulties.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.CampaignConfig.DungeonDifficulty item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested message so the writer can
                    // emit its length prefix; every StartSubItem must be paired with exactly one
                    // EndSubItem for the same token, or the surrounding message lengths come out
                    // wrong.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // C# overload resolution on the static type DungeonDifficulty picks the
                    // DungeonDifficulty writer in this class, which again rejects subtypes.
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        int zoneRewardOpenIcon = value.zoneRewardOpenIcon;
        if (zoneRewardOpenIcon != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(zoneRewardOpenIcon, writer);
        }
        int zoneRewardCloseIcon = value.zoneRewardCloseIcon;
        if (zoneRewardCloseIcon != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(zoneRewardCloseIcon, writer);
        }
        // Writes back any unrecognised fields that Read stored on this object through
        // AppendExtensionData. This lets data with field numbers outside 1 to 8 survive a
        // read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes Zone fields until the current message or sub-item ends, and merges them into value.
    /// When value is null a new Zone is created on the first field, or at the end if there are
    /// none. When an existing instance is passed, fields present in the stream overwrite its
    /// members and absent ones keep their current values. The return value is the instance that was
    /// filled, which the caller must use because it may be newly created.
    /// </summary>
    private static global::ClientServerCommon.CampaignConfig.Zone Read(ClientServerCommon.CampaignConfig.Zone value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less once the enclosing message or sub-item has been
        // fully consumed, which ends the loop; the field order on the wire does not matter because
        // each header is dispatched independently.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (fieldNumber)
            {
                // Unknown field numbers leave the switch through break rather than continue, so
                // they reach the extension-data handling after the switch instead of being
                // dropped.
                default:
                    break;
                case 1:
                    {
                        // The instance is created lazily, on the first field that needs it, so a
                        // caller-supplied object is never replaced. NoteObject registers the new
                        // object with the reader's object tracking before any of its fields are
                        // filled.
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.id = number;
                    }
                    continue;
                case 2:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        string text = reader.ReadString();
                        // Only a non-null string is assigned, so a present field never clears
                        // positionName to null.
                        if ((object)text != null)
                        {
                            value.positionName = text;
                        }
                    }
                    continue;
                case 3:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.dialogueId = number;
                    }
                    continue;
                case 4:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.iconOpen = number;
                    }
                    continue;
                case 5:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.iconClose = number;
                    }
                    continue;
                case 6:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The existing list is reused when present, so entries read here are added
                        // after any entries already held by the instance; a null list is replaced
                        // by a fresh local list.
                        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.DungeonDifficulty> list = value.dungeonDifficulties;
                        if (list == null) list = new System.Collections.Generic.List<ClientServerCommon.CampaignConfig.DungeonDifficulty>();
                        // The current field number is saved so the loop below can keep consuming
                        // further field 6 records only while they follow one another directly.
                        number = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<ClientServerCommon.CampaignConfig.DungeonDifficulty> target = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is decoded with a null seed, so a new DungeonDifficulty
                            // is created for it rather than merged into an existing entry;
                            // EndSubItem then checks that the reader stopped exactly at the end of
                            // the element's length.
                            ClientServerCommon.CampaignConfig.DungeonDifficulty decoded = Read((ClientServerCommon.CampaignConfig.DungeonDifficulty)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // TryReadFieldHeader only consumes the next header when it is field 6
                            // again, so a run of consecutive elements is gathered in one pass; if
                            // another field comes between them, the outer loop reaches case 6
                            // again and appends to the existing list.
                            target.Add(decoded);
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    continue;
                case 7:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.zoneRewardOpenIcon = number;
                    }
                    continue;
                case 8:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.zoneRewardCloseIcon = number;
                    }
                    continue;
            }
            // Reached only for unknown fields. AppendExtensionData stores the raw field on the
            // instance, which is what the writer's AppendExtensionData later emits again.
            if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
            reader.AppendExtensionData(value);
        }
        // A message with no fields at all, such as a zero-length sub-item, still yields a fresh
        // Zone rather than null.
        if (value == null) { value = new ClientServerCommon.CampaignConfig.Zone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Serializes one ActivityZone as protobuf fields 1 to 11. Fields 1 to 5 use the same numbers
    /// and encodings as Zone. Field 6 here carries Dungeon messages directly instead of
    /// DungeonDifficulty. Fields 7 to 11 hold the reset count, the activity id, an open-time string
    /// and an entry level range.
    /// </summary>
    private static void Write(ClientServerCommon.CampaignConfig.ActivityZone value, ProtoBuf.ProtoWriter writer)
    {
        // As with Zone, only the exact ActivityZone type may be written; any subtype throws before
        // output begins.
        if (value.GetType() != typeof(ClientServerCommon.CampaignConfig.ActivityZone)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.CampaignConfig.ActivityZone), value.GetType());
        int id = value.id;
        if (id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        string positionName = value.positionName;
        if ((object)positionName != null)
        {
            if (positionName != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(positionName, writer);
            }
        }
        int dialogueId = value.dialogueId;
        if (dialogueId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dialogueId, writer);
        }
        int iconOpen = value.iconOpen;
        if (iconOpen != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconOpen, writer);
        }
        int iconClose = value.iconClose;
        if (iconClose != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconClose, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> dungeons = value.dungeons;
        // Each Dungeon becomes its own field 6 record with a length prefix. A reader decoding
        // these bytes as a Zone would attempt to parse each record as a DungeonDifficulty, so the
        // two types are not interchangeable on the wire despite sharing fields 1 to 5.
        if (dungeons != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon>.Enumerator enumerator = dungeons.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.CampaignConfig.Dungeon item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        int dungeonResetCount = value.dungeonResetCount;
        if (dungeonResetCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dungeonResetCount, writer);
        }
        int activityId = value.activityId;
        if (activityId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(activityId, writer);
        }
        string activityZoneOpenTime = value.activityZoneOpenTime;
        // The open-time value is written as an opaque string; it is not parsed or validated here,
        // and null and empty are both omitted.
        if ((object)activityZoneOpenTime != null)
        {
            if (activityZoneOpenTime != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(activityZoneOpenTime, writer);
            }
        }
        int minEnterLevel = value.minEnterLevel;
        // Field 10 uses header byte 0x50 (10 shifted left three bits, Variant wire type) and field
        // 11 uses 0x58. A level of 0 is omitted, so zero and unset read back the same.
        if (minEnterLevel != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minEnterLevel, writer);
        }
        int maxEnterLevel = value.maxEnterLevel;
        if (maxEnterLevel != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxEnterLevel, writer);
        }
        // Preserves unknown fields captured by the matching Read, appended after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes ActivityZone fields into value, or into a new instance created on demand. It uses
    /// the same merge rules as the Zone reader: present fields overwrite, absent fields keep their
    /// values, and unknown field numbers are stored as extension data.
    /// </summary>
    private static global::ClientServerCommon.CampaignConfig.ActivityZone Read(ClientServerCommon.CampaignConfig.ActivityZone value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop runs until the reader reports the end of the current message or sub-item.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (fieldNumber)
            {
                // Field numbers outside 1 to 11 fall through to the extension-data step after the
                // switch.
                default:
                    break;
                case 1:
                    {
                        // Creates the instance lazily on the first field it needs, and registers
                        // it with NoteObject before filling it.
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.id = number;
                    }
                    continue;
                case 2:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.positionName = text;
                        }
                    }
                    continue;
                case 3:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.dialogueId = number;
                    }
                    continue;
                case 4:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.iconOpen = number;
                    }
                    continue;
                case 5:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.iconClose = number;
                    }
                    continue;
                case 6:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // An existing dungeons list is reused and extended; if none exists a new
                        // list is used. Each element below is read with a null seed so every
                        // Dungeon is a fresh object.
                        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> list = value.dungeons;
                        if (list == null) list = new System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon>();
                        number = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> target = list;
                            // The sub-item token limits the nested Dungeon reader to this
                            // element's length prefix, and EndSubItem moves the reader back to the
                            // enclosing ActivityZone.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            ClientServerCommon.CampaignConfig.Dungeon decoded = Read((ClientServerCommon.CampaignConfig.Dungeon)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // The loop continues while the next header is field 6 again, so
                            // consecutive dungeon records are consumed together.
                            target.Add(decoded);
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    continue;
                case 7:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.dungeonResetCount = number;
                    }
                    continue;
                case 8:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.activityId = number;
                    }
                    continue;
                case 9:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // A null result leaves activityZoneOpenTime unchanged; any non-null
                        // string, including an empty one, is stored as read.
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.activityZoneOpenTime = text;
                        }
                    }
                    continue;
                case 10:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Neither this case nor case 11 compares the minimum with the maximum
                        // level; each value is stored as read.
                        number = reader.ReadInt32();
                        value.minEnterLevel = number;
                    }
                    continue;
                case 11:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.maxEnterLevel = number;
                    }
                    continue;
            }
            // Unknown fields are kept on the instance so a later Write can emit them again.
            if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
            reader.AppendExtensionData(value);
        }
        // An empty message still produces a non-null ActivityZone.
        if (value == null) { value = new ClientServerCommon.CampaignConfig.ActivityZone(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Serializes one DungeonDifficulty: the difficulty type as field 1, each Dungeon as a repeated
    /// field 2, an optional nested Reward as field 3 and the reset count as field 4. Fields kept
    /// from an earlier read are appended last.
    /// </summary>
    private static void Write(ClientServerCommon.CampaignConfig.DungeonDifficulty value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact DungeonDifficulty type is accepted; a subtype throws before anything is
        // written.
        if (value.GetType() != typeof(ClientServerCommon.CampaignConfig.DungeonDifficulty)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.CampaignConfig.DungeonDifficulty), value.GetType());
        int difficultyType = value.difficultyType;
        if (difficultyType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(difficultyType, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> dungeons = value.dungeons;
        // Each Dungeon is written as its own length-delimited field 2 record, in list order; a
        // null or empty list emits nothing.
        if (dungeons != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon>.Enumerator enumerator = dungeons.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.CampaignConfig.Dungeon item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        ClientServerCommon.Reward zoneReward = value.zoneReward;
        // The reward is a single nested message rather than a list, so at most one field 3 record
        // is written, and none when zoneReward is null.
        if (zoneReward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // The rewardToken pair wraps the Reward body with its length prefix, in the same way
            // as the list elements above.
            ProtoBuf.SubItemToken rewardToken = ProtoBuf.ProtoWriter.StartSubItem(zoneReward, writer);
            Write(zoneReward, writer);
            ProtoBuf.ProtoWriter.EndSubItem(rewardToken, writer);
        }
        int dungeonResetCount = value.dungeonResetCount;
        if (dungeonResetCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dungeonResetCount, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes DungeonDifficulty fields, creating the instance on the first field that needs it.
    /// Dungeons are appended to any existing list. The nested reward is merged into any reward
    /// already present, and unknown fields are stored as extension data.
    /// </summary>
    private static global::ClientServerCommon.CampaignConfig.DungeonDifficulty Read(ClientServerCommon.CampaignConfig.DungeonDifficulty value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop ends when the reader reaches the end of the enclosing message or sub-item.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (fieldNumber)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.difficultyType = number;
                    }
                    continue;
                case 2:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> list = value.dungeons;
                        // An existing dungeons list is extended rather than replaced; a fresh
                        // local list is used only when none exists.
                        if (list == null) list = new System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon>();
                        number = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<ClientServerCommon.CampaignConfig.Dungeon> target = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Every dungeon is decoded from a null seed, so each record becomes a
                            // new Dungeon object.
                            ClientServerCommon.CampaignConfig.Dungeon decoded = Read((ClientServerCommon.CampaignConfig.Dungeon)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(decoded);
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    continue;
                case 3:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The current reward is passed to the Reward reader as the merge target.
                        // If field 3 appears twice, the second record updates the object built by
                        // the first rather than replacing it, which matches protobuf's merge rule
                        // for repeated singular messages.
                        ClientServerCommon.Reward existing = value.zoneReward;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ClientServerCommon.Reward decoded = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ClientServerCommon.Reward reward = decoded;
                        // The decoded reward is assigned only when non-null; when an existing
                        // reward was merged into, this stores that same instance again.
                        if (reward != null)
                        {
                            value.zoneReward = reward;
                        }
                    }
                    continue;
                case 4:
                    {
                        if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        number = reader.ReadInt32();
                        value.dungeonResetCount = number;
                    }
                    continue;
            }
            // Field numbers other than 1 to 4 land here and are kept as extension data on the
            // instance.
            if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
            reader.AppendExtensionData(value);
        }
        // An empty sub-item still yields a DungeonDifficulty, so the caller always gets a non-null
        // element to add to its list.
        if (value == null) { value = new ClientServerCommon.CampaignConfig.DungeonDifficulty(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Serializes one Dungeon as protobuf fields 1 to 14 in ascending order. Integer members are
    /// skipped when zero. Each entry in the cost, reward and stage-dialogue lists is written as its
    /// own length-delimited record through the overload for its element type. Stored unknown fields
    /// are appended last.
    /// </summary>
    private static void Write(ClientServerCommon.CampaignConfig.Dungeon value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Dungeon type is accepted; any subtype throws before output begins.
        if (value.GetType() != typeof(ClientServerCommon.CampaignConfig.Dungeon)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.CampaignConfig.Dungeon), value.GetType());
        int id = value.id;
        if (id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        // Like the other integer members, sceneId is skipped when zero, so a zero value and an
        // unset one are identical on the wire.
        int sceneId = value.sceneId;
        if (sceneId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(sceneId, writer);
        }
        int icon = value.icon;
        if (icon != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(icon, writer);
        }
        int recommendLevel = value.recommendLevel;
        if (recommendLevel != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(recommendLevel, writer);
        }
        int difficulty = value.difficulty;
        if (difficulty != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(difficulty, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.Cost> enterCosts = value.enterCosts;
        // enterCosts and resetCosts hold the same Cost element type and are distinguished on the
        // wire only by field number, 6 versus 8. Swapping those numbers would make readers put
        // each cost in the other list without any error.
        if (enterCosts != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.Cost>.Enumerator enumerator = enterCosts.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.Cost item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    // Each cost is bracketed by StartSubItem and EndSubItem so its bytes carry a
                    // length prefix; the Cost overload writes the body.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        int everyDayMaxEnterTimes = value.everyDayMaxEnterTimes;
        // Field 7 is an integer written as a Variant; it is not checked against any other value
        // here.
        if (everyDayMaxEnterTimes != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(everyDayMaxEnterTimes, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.Cost> resetCosts = value.resetCosts;
        // Each reset cost is a separate field 8 record; a null or empty list writes nothing.
        if (resetCosts != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.Cost>.Enumerator enumerator = resetCosts.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.Cost item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        int rewardSetId = value.rewardSetId;
        // The three reward-set ids (fields 9, 10 and 11) are independent integers; each is omitted
        // when zero.
        if (rewardSetId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardSetId, writer);
        }
        int achievementRewardSetId = value.achievementRewardSetId;
        if (achievementRewardSetId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(achievementRewardSetId, writer);
        }
        int mustFallRewardSetId = value.mustFallRewardSetId;
        if (mustFallRewardSetId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mustFallRewardSetId, writer);
        }
        System.Collections.Generic.List<ClientServerCommon.Reward> fixedRewards = value.fixedRewards;
        // fixedRewards (field 12) and displayRewards (field 13) are both Reward lists separated
        // only by field number, so their numbering must stay stable for existing readers.
        if (fixedRewards != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.Reward>.Enumerator enumerator = fixedRewards.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.Reward item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        System.Collections.Generic.List<ClientServerCommon.Reward> displayRewards = value.displayRewards;
        if (displayRewards != null)
        {
            // Each display reward is a separate field 13 record written through the Reward
            // overload, in list order.
            using (System.Collections.Generic.List<ClientServerCommon.Reward>.Enumerator enumerator = displayRewards.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.Reward item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        System.Collections.Generic.List<ClientServerCommon.CampaignConfig.StageDialogue> stageDialogues = value.stageDialogues;
        // Stage dialogues use field 14, whose String-typed header byte is 0x72 (14 shifted left
        // three bits, plus wire type 2). Each entry is written as its own nested message.
        if (stageDialogues != null)
        {
            using (System.Collections.Generic.List<ClientServerCommon.CampaignConfig.StageDialogue>.Enumerator enumerator = stageDialogues.GetEnumerator()) while (enumerator.MoveNext())
                {
                    ClientServerCommon.CampaignConfig.StageDialogue item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        // Unknown fields previously stored on this Dungeon are written last, after field 14, so
        // they round-trip alongside the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
