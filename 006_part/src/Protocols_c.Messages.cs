/*
 * A protobuf-net TypeModel that maps each type in knownTypes to an integer key and back, and hands
 * the encoding and decoding to ClientServerCommon.ProtoFallback. WriteMessage and ReadMessage
 * carry the key in the field number of a Base128 length prefix, so the reader can choose the type
 * from the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class Protocols_c : TypeModel {
    private static readonly Dictionary<Type, int> knownTypes;
    /// <summary>
    /// The reverse of knownTypes, indexed by key, built on first use.
    /// </summary>
    private static Type[] keyTypes;

    protected override int GetKeyImpl(Type type) {
        int key;
        return knownTypes.TryGetValue(type, out key) ? key : -1;
    }

    protected override void Serialize(int key, object value, ProtoWriter dest) {
        ClientServerCommon.ProtoFallback.Write(value, dest);
    }

    protected override object Deserialize(int key, object value, ProtoReader source) {
        return ClientServerCommon.ProtoFallback.Read(value, KeyType(key), source);
    }

    private static Type KeyType(int key) {
        if (keyTypes == null) {
            Type[] types = new Type[knownTypes.Count];
            // Each key is used as an array index, so keys must run from 0 to Count − 1.
            foreach (KeyValuePair<Type, int> entry in knownTypes) types[entry.Value] = entry.Key;
            keyTypes = types;
        }
        // Any key outside the table, including −1 from GetKeyImpl, gives null.
        return key >= 0 && key < keyTypes.Length ? keyTypes[key] : null;
    }

    // A connection's framing: each message goes with its key (as field number key + 1) and length.
    public void WriteMessage(Stream stream, object message) {
        // A type with key 3 goes out as field 4, because field numbers start at 1.
        SerializeWithLengthPrefix(stream, message, message.GetType(), PrefixStyle.Base128, GetKeyImpl(message.GetType()) + 1);
        stream.Flush();
    }

    // The next message on the stream, or null at its end.
    public object ReadMessage(Stream stream) {
        // Field 4 maps back to key 3 and to the type stored there.
        return DeserializeWithLengthPrefix(stream, null, null, PrefixStyle.Base128, 0, delegate(int field) { return KeyType(field - 1); });
    }
}
