/*
 * Converts a family of nested configuration types to and from the protocol buffers wire format
 * using protobuf-net's ProtoWriter and ProtoReader. Each Write overload emits only fields that
 * differ from their type default, tagging each with its field number and wire type. Each Read
 * overload loops over incoming field headers and dispatches on the field number. Nested objects
 * and list entries are framed as length-delimited sub-items, and the overload for the inner type
 * is called between StartSubItem and EndSubItem, so RewardSet reaches RewardGroup, which in turn
 * reaches RewardTypeCount and Reward. Fields a reader does not recognise are kept as extension
 * data on the object and appended again when it is written.
 */
#pragma warning disable CS0612, CS0618, CS1591
  public sealed partial class ClientCommon_c2 : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Emits the seven PropertyModifier fields in field-number order and skips any field equal to
    /// its type default, so a new instance produces no bytes beyond stored extension data. For
    /// example, type = 3 with everything else at default writes only 0x08 0x03: the header (1
    /// &lt;&lt; 3) | 0 for field 1 with the varint wire type, then the value.
    /// </summary>
    private static void Write(global::ClientServerCommon.PropertyModifier obj, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted, and a subclass instance is rejected, because this writer
      // only emits the fields listed below and would drop anything a subtype adds.
      if (obj.GetType() != typeof(global::ClientServerCommon.PropertyModifier))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.PropertyModifier), obj.GetType());
      }
      // Ints are written as varints. A negative value is sign-extended to 64 bits and takes ten
      // bytes. Zero is not written at all and reads back as the default.
      int prop_type = obj.type;
      if (prop_type != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_type, dest);
      }
      int prop_modifyType = obj.modifyType;
      if (prop_modifyType != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_modifyType, dest);
      }
      int prop_attributeType = obj.attributeType;
      if (prop_attributeType != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_attributeType, dest);
      }
      float prop_attributeValue = obj.attributeValue;
      // Because the test compares against 0f, negative zero is also skipped and reads back as
      // positive zero, while NaN compares unequal and is written. Floats use the four-byte Fixed32
      // wire type, with header (4 << 3) | 5 = 0x25.
      if (prop_attributeValue != default(float))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(prop_attributeValue, dest);
      }
      global::ClientServerCommon.color prop_color = obj.color;
      // A null color writes nothing. A non-null color becomes a length-delimited field with header
      // 0x2A, and its body is produced by the color overload of Write.
      if (prop_color != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        // The token returned here is what EndSubItem needs to close this frame with the body's
        // length, so the nested Write must sit between exactly one Start and one End call.
        global::ProtoBuf.SubItemToken token_color = global::ProtoBuf.ProtoWriter.StartSubItem(prop_color, dest);
        Write(prop_color, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_color, dest);
      }
      int prop_abilityType = obj.abilityType;
      if (prop_abilityType != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_abilityType, dest);
      }
      // Only true is written, as varint 1 under header 0x38. False is left out and reads back as
      // false.
      bool prop_abilityValue = obj.abilityValue;
      if (prop_abilityValue != default(bool))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(prop_abilityValue, dest);
      }
      // Re-emits any unknown fields that Read stored on this object, so data from fields this code
      // does not handle survives a read-then-write round trip.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj from the reader, or a new PropertyModifier when obj is null, and returns it.
    /// Passing an existing instance merges incoming values into it, because only fields present in
    /// the stream are assigned. A later repeat of the same field number overwrites the earlier
    /// value.
    /// </summary>
    private static global::ClientServerCommon.PropertyModifier Read(global::ClientServerCommon.PropertyModifier obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      // ReadFieldHeader returns zero at the end of the current message or sub-item frame, which
      // ends the loop. Each case uses continue to go straight to the next header.
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        
        switch (fieldNumber)
        {
        case 1:
        {
          // The instance is created on the first field that arrives and is registered with the
          // reader through NoteObject before any value is set. The same check is repeated in every
          // case because any field may come first.
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.type = source.ReadInt32();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.modifyType = source.ReadInt32();
          continue;
        }
        case 3:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.attributeType = source.ReadInt32();
          continue;
        }
        case 4:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.attributeValue = source.ReadSingle();
          continue;
        }
        case 5:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
          // The frame restricts the nested Read to the color's bytes, so its header loop stops at
          // the frame's end. The existing color is passed in so the new fields merge into it.
          global::ProtoBuf.SubItemToken token_color = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::ClientServerCommon.color val_color = Read(obj.color, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token_color, source);
          // obj.color is replaced only by a non-null result, so a color already present is
          // otherwise kept.
          if (val_color != null)
                            obj.color = val_color;
          continue;
        }
        case 6:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.abilityType = source.ReadInt32();
          continue;
        }
        case 7:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
                        obj.abilityValue = source.ReadBoolean();
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
          // Unrecognised field numbers are not dropped: AppendExtensionData copies the raw field
          // onto obj so that Write can append it again. The break leaves only the switch, and the
          // while loop goes on to the next header.
          source.AppendExtensionData(obj);
          break;
        }
      }
      // A message with no headers at all still yields a new default instance rather than null, so
      // the list readers that call this with null always get an object to add.
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifier(), source);}
      return obj;
    }
    /// <summary>
    /// Writes levelFilter as field 1, then writes each modifiers entry as its own field-2 sub-item.
    /// The list is not packed, so three modifiers produce three 0x12 headers, each followed by a
    /// length and a PropertyModifier body. A null list and an empty list both write nothing for
    /// field 2.
    /// </summary>
    private static void Write(global::ClientServerCommon.PropertyModifierSet obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.PropertyModifierSet))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.PropertyModifierSet), obj.GetType());
      }
      int prop_levelFilter = obj.levelFilter;
      if (prop_levelFilter != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_levelFilter, dest);
      }
      {
        global::System.Collections.Generic.List<global::ClientServerCommon.PropertyModifier> list = obj.modifiers;
        if (list != null)
        {
          // The enumerator is disposed in the finally block even if a nested Write throws.
          // Changing the list while it is being written makes MoveNext throw
          // InvalidOperationException.
          global::System.Collections.Generic.List<global::ClientServerCommon.PropertyModifier>.Enumerator enum_modifiers = list.GetEnumerator();
          try
          {
            while (enum_modifiers.MoveNext())
            {
              var item = enum_modifiers.Current;
              // The header is written once per entry, so each entry repeats field number 2. This
              // repetition is how the reader's consecutive-header loop recognises the entries.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

          }
          finally
          {
            ((global::System.IDisposable)enum_modifiers).Dispose();
          }
        }
      }
      // Unknown fields kept from an earlier Read are placed after all known fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses the same header loop as the PropertyModifier reader. For field 2, each entry is read
    /// through the PropertyModifier Read with null, so every list entry is a fresh instance and is
    /// not merged into an earlier one.
    /// </summary>
    private static global::ClientServerCommon.PropertyModifierSet Read(global::ClientServerCommon.PropertyModifierSet obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        
        switch (fieldNumber)
        {
        case 1:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifierSet(), source);}
                        obj.levelFilter = source.ReadInt32();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifierSet(), source);}
          // Entries are added to the list obj already holds, so an instance that already has
          // modifiers ends up with the incoming ones appended after them.
          global::System.Collections.Generic.List<global::ClientServerCommon.PropertyModifier> list = obj.modifiers;
          if (list == null)
            list = new global::System.Collections.Generic.List<global::ClientServerCommon.PropertyModifier>();
          {
            // The field number just read is saved so that, after each entry, TryReadFieldHeader
            // consumes the next header only if it repeats that number. A run of consecutive
            // entries is read in one pass. An entry separated from the run by another field
            // re-enters this case on a later loop pass.
            int oldFieldNumber = source.FieldNumber;
            do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientServerCommon.PropertyModifier item = Read((global::ClientServerCommon.PropertyModifier)null, source);
              // Each entry is read inside its own frame, so the nested loop stops at the end of
              // that entry instead of consuming the parent's remaining fields.
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              list.Add(item);
            }
            while (source.TryReadFieldHeader(oldFieldNumber));
          }
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifierSet(), source);}
          source.AppendExtensionData(obj);
          break;
        }
      }
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.PropertyModifierSet(), source);}
      return obj;
    }
    /// <summary>
    /// Writes id as field 1, dropAll as field 2 (only when true), each rewardGroups entry as a
    /// separate field-3 sub-item, and alwaysRewardGroup as one field-4 sub-item when it is
    /// non-null. Both group kinds go through the RewardGroup overload, so they share one body
    /// layout and differ only in header: 0x1A for list entries and 0x22 for the single group.
    /// </summary>
    private static void Write(global::ClientServerCommon.RewardSet obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.RewardSet))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.RewardSet), obj.GetType());
      }
      int prop_id = obj.id;
      if (prop_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_id, dest);
      }
      bool prop_dropAll = obj.dropAll;
      if (prop_dropAll != default(bool))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(prop_dropAll, dest);
      }
      {
        // A null rewardGroups list is skipped just like an empty one, and the reader cannot tell
        // the two apart.
        global::System.Collections.Generic.List<global::ClientServerCommon.RewardGroup> list = obj.rewardGroups;
        if (list != null)
        {
          global::System.Collections.Generic.List<global::ClientServerCommon.RewardGroup>.Enumerator enum_rewardGroups = list.GetEnumerator();
          try
          {
            while (enum_rewardGroups.MoveNext())
            {
              var item = enum_rewardGroups.Current;
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

          }
          finally
          {
            ((global::System.IDisposable)enum_rewardGroups).Dispose();
          }
        }
      }
      global::ClientServerCommon.RewardGroup prop_alwaysRewardGroup = obj.alwaysRewardGroup;
      if (prop_alwaysRewardGroup != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token_alwaysRewardGroup = global::ProtoBuf.ProtoWriter.StartSubItem(prop_alwaysRewardGroup, dest);
        Write(prop_alwaysRewardGroup, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_alwaysRewardGroup, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Rebuilds a RewardSet. Field-3 headers add RewardGroup entries to rewardGroups, while field 4
    /// merges into any existing alwaysRewardGroup. The order of fields in the stream does not
    /// matter, because each case assigns only its own member.
    /// </summary>
    private static global::ClientServerCommon.RewardSet Read(global::ClientServerCommon.RewardSet obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        
        switch (fieldNumber)
        {
        case 1:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
                        obj.id = source.ReadInt32();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
                        obj.dropAll = source.ReadBoolean();
          continue;
        }
        case 3:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
          global::System.Collections.Generic.List<global::ClientServerCommon.RewardGroup> list = obj.rewardGroups;
          if (list == null)
            list = new global::System.Collections.Generic.List<global::ClientServerCommon.RewardGroup>();
          {
            // Consecutive field-3 headers are drained in one pass, in the same way as modifiers in
            // the PropertyModifierSet reader.
            int oldFieldNumber = source.FieldNumber;
            do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientServerCommon.RewardGroup item = Read((global::ClientServerCommon.RewardGroup)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              list.Add(item);
            }
            while (source.TryReadFieldHeader(oldFieldNumber));
          }
          continue;
        }
        case 4:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
          global::ProtoBuf.SubItemToken token_alwaysRewardGroup = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Passing obj.alwaysRewardGroup lets a second field-4 frame merge its fields into the
          // group read from the first one instead of replacing it.
          global::ClientServerCommon.RewardGroup val_alwaysRewardGroup = Read(obj.alwaysRewardGroup, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token_alwaysRewardGroup, source);
          if (val_alwaysRewardGroup != null)
                            obj.alwaysRewardGroup = val_alwaysRewardGroup;
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
          // Unknown fields inside a RewardSet are kept on the RewardSet itself. Unknown fields
          // inside a nested group are kept on that group by its own reader.
          source.AppendExtensionData(obj);
          break;
        }
      }
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardSet(), source);}
      return obj;
    }
    /// <summary>
    /// Has the widest layout here: eleven fields that mix Fixed32 floats (possibility, delta,
    /// maxWeight), varint ints, a bool, and two repeated sub-item lists. Every scalar follows the
    /// skip-if-default rule, so a group with only level = 5 writes just 0x30 0x05.
    /// </summary>
    private static void Write(global::ClientServerCommon.RewardGroup obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.RewardGroup))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.RewardGroup), obj.GetType());
      }
      float prop_possibility = obj.possibility;
      if (prop_possibility != default(float))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(prop_possibility, dest);
      }
      {
        // All rewardTypeCounts entries (field 2) are written before any rewards entries (field 3).
        // Read accepts the two in any interleaving.
        global::System.Collections.Generic.List<global::ClientServerCommon.RewardTypeCount> list = obj.rewardTypeCounts;
        if (list != null)
        {
          global::System.Collections.Generic.List<global::ClientServerCommon.RewardTypeCount>.Enumerator enum_rewardTypeCounts = list.GetEnumerator();
          try
          {
            while (enum_rewardTypeCounts.MoveNext())
            {
              var item = enum_rewardTypeCounts.Current;
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

          }
          finally
          {
            ((global::System.IDisposable)enum_rewardTypeCounts).Dispose();
          }
        }
      }
      {
        global::System.Collections.Generic.List<global::ClientServerCommon.Reward> list = obj.rewards;
        if (list != null)
        {
          global::System.Collections.Generic.List<global::ClientServerCommon.Reward>.Enumerator enum_rewards = list.GetEnumerator();
          try
          {
            while (enum_rewards.MoveNext())
            {
              var item = enum_rewards.Current;
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              // Each Reward body is produced by the Reward overload of Write, framed in the same
              // way as the type-count entries above.
              Write(item, dest);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

          }
          finally
          {
            ((global::System.IDisposable)enum_rewards).Dispose();
          }
        }
      }
      bool prop_rare = obj.rare;
      if (prop_rare != default(bool))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(prop_rare, dest);
      }
      // delta and maxWeight follow the same float rule as possibility: zero and negative zero are
      // omitted, and NaN is written.
      float prop_delta = obj.delta;
      if (prop_delta != default(float))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(prop_delta, dest);
      }
      int prop_level = obj.level;
      if (prop_level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_level, dest);
      }
      int prop_rewardGroupId = obj.rewardGroupId;
      if (prop_rewardGroupId != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_rewardGroupId, dest);
      }
      float prop_maxWeight = obj.maxWeight;
      if (prop_maxWeight != default(float))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(prop_maxWeight, dest);
      }
      int prop_displayCount = obj.displayCount;
      if (prop_displayCount != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_displayCount, dest);
      }
      // Fields 10 and 11 have headers 0x50 and 0x58, still one byte each, because any field number
      // up to 15 fits in a single header byte together with its wire type.
      int prop_fromTimes = obj.fromTimes;
      if (prop_fromTimes != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_fromTimes, dest);
      }
      int prop_dbId = obj.dbId;
      if (prop_dbId != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_dbId, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills a RewardGroup field by field, reading floats with ReadSingle and ints with ReadInt32
    /// to match the wire types that Write uses. The two list fields use the same loop that drains
    /// consecutive headers as the other list readers.
    /// </summary>
    private static global::ClientServerCommon.RewardGroup Read(global::ClientServerCommon.RewardGroup obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        
        switch (fieldNumber)
        {
        case 1:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.possibility = source.ReadSingle();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
          // rewardTypeCounts entries are appended after any that obj already holds, and each one
          // is read as a new instance.
          global::System.Collections.Generic.List<global::ClientServerCommon.RewardTypeCount> list = obj.rewardTypeCounts;
          if (list == null)
            list = new global::System.Collections.Generic.List<global::ClientServerCommon.RewardTypeCount>();
          {
            int oldFieldNumber = source.FieldNumber;
            do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientServerCommon.RewardTypeCount item = Read((global::ClientServerCommon.RewardTypeCount)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              list.Add(item);
            }
            while (source.TryReadFieldHeader(oldFieldNumber));
          }
          continue;
        }
        case 3:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
          // Reward entries are read fresh through the Reward overload of Read and appended after
          // any rewards that obj already holds.
          global::System.Collections.Generic.List<global::ClientServerCommon.Reward> list = obj.rewards;
          if (list == null)
            list = new global::System.Collections.Generic.List<global::ClientServerCommon.Reward>();
          {
            int oldFieldNumber = source.FieldNumber;
            do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::ClientServerCommon.Reward item = Read((global::ClientServerCommon.Reward)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              list.Add(item);
            }
            while (source.TryReadFieldHeader(oldFieldNumber));
          }
          continue;
        }
        case 4:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.rare = source.ReadBoolean();
          continue;
        }
        case 5:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.delta = source.ReadSingle();
          continue;
        }
        case 6:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.level = source.ReadInt32();
          continue;
        }
        case 7:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.rewardGroupId = source.ReadInt32();
          continue;
        }
        case 8:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.maxWeight = source.ReadSingle();
          continue;
        }
        case 9:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.displayCount = source.ReadInt32();
          continue;
        }
        case 10:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.fromTimes = source.ReadInt32();
          continue;
        }
        case 11:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
                        obj.dbId = source.ReadInt32();
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
          source.AppendExtensionData(obj);
          break;
        }
      }
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardGroup(), source);}
      return obj;
    }
    /// <summary>
    /// Writes possibility and count as fields 1 and 2. With possibility = 0.5 and count = 2, the
    /// body is 0x0D, then the four little-endian bytes of 0.5f, then 0x10 0x02.
    /// </summary>
    private static void Write(global::ClientServerCommon.RewardTypeCount obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.RewardTypeCount))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.RewardTypeCount), obj.GetType());
      }
      float prop_possibility = obj.possibility;
      if (prop_possibility != default(float))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(prop_possibility, dest);
      }
      int prop_count = obj.count;
      if (prop_count != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_count, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Rebuilds a RewardTypeCount. When called from the RewardGroup reader with null, it returns a
    /// new instance even for an empty frame, so every list entry in the stream adds exactly one
    /// element.
    /// </summary>
    private static global::ClientServerCommon.RewardTypeCount Read(global::ClientServerCommon.RewardTypeCount obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        
        switch (fieldNumber)
        {
        case 1:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardTypeCount(), source);}
                        obj.possibility = source.ReadSingle();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardTypeCount(), source);}
                        obj.count = source.ReadInt32();
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardTypeCount(), source);}
          source.AppendExtensionData(obj);
          break;
        }
      }
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.RewardTypeCount(), source);}
      return obj;
    }
    /// <summary>
    /// Writes id and showId as varints and desc as a length-delimited UTF-8 string under header
    /// 0x1A.
    /// </summary>
    private static void Write(global::ClientServerCommon.CycleRewardSet obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.CycleRewardSet))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.CycleRewardSet), obj.GetType());
      }
      int prop_id = obj.id;
      if (prop_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_id, dest);
      }
      int prop_showId = obj.showId;
      if (prop_showId != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop_showId, dest);
      }
      string prop_desc = obj.desc;
      // Null and the empty string are both skipped. After a round trip, Read therefore never sets
      // desc, and it keeps whatever value the target instance already had.
      if (prop_desc != default(string) && prop_desc != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(prop_desc, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::ClientServerCommon.CycleRewardSet Read(global::ClientServerCommon.CycleRewardSet obj, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        // str holds the string read for field 3 so it can be tested before it is assigned.
        string str;
        switch (fieldNumber)
        {
        case 1:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.CycleRewardSet(), source);}
                        obj.id = source.ReadInt32();
          continue;
        }
        case 2:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.CycleRewardSet(), source);}
                        obj.showId = source.ReadInt32();
          continue;
        }
        case 3:
        {
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.CycleRewardSet(), source);}
          // desc is assigned only a non-null result, so reading this field never clears an
          // existing value to null.
          if ((str = source.ReadString()) != null)
                            obj.desc = str;
          continue;
        }
        default:
          if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.CycleRewardSet(), source);}
          source.AppendExtensionData(obj);
          break;
        }
      }
      if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.CycleRewardSet(), source);}
      return obj;
    }
    /// <summary>
    /// Writes each shopConfigs entry as a field-1 sub-item using the ShopConfig overload of Write.
    /// There is no scalar field, so an instance with a null or empty list and no extension data
    /// writes zero bytes.
    /// </summary>
    private static void Write(global::ClientServerCommon.MysteryShopConfig obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::ClientServerCommon.MysteryShopConfig))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MysteryShopConfig), obj.GetType());
      }
      {
        global::System.Collections.Generic.List<global::ClientServerCommon.MysteryShopConfig.ShopConfig> list = obj.shopConfigs;
        if (list != null)
        {
          global::System.Collections.Generic.List<global::ClientServerCommon.MysteryShopConfig.ShopConfig>.Enumerator enum_shopConfigs = list.GetEnumerator();
          try
          {
            while (enum_shopConfigs.MoveNext())
            {
              var item = enum_shopConfigs.Current;
              // Field 1 with the length-delimited wire type gives the header 0x0A in front of each
              // entry's length and body.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

          }
          finally
          {
            ((global::System.IDisposable)enum_shopConfigs).Dispose();
          }
        }
      }
      // Unknown fields stored on the config object are appended after all shop entries.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
  }


#pragma warning restore CS0612, CS0618, CS1591
