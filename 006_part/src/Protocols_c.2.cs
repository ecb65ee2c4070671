using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class Protocols_c : TypeModel {
    private static readonly Dictionary<Type, int> knownTypes;
    private static Type[] keyTypes;

    protected override int GetKeyImpl(Type type) {
        int key;
        return knownTypes.TryGetValue(type, out key) ? key : -1;
    }

    protected override void Serialize(int key, object value, ProtoWriter dest) {
        ClientServerCommon.ProtoFallback.Write(value, dest);
    }

    protected override object Deserialize(int key, object value, ProtoReader source) {
        if (keyTypes == null) {
            Type[] types = new Type[knownTypes.Count];
            foreach (KeyValuePair<Type, int> entry in knownTypes) types[entry.Value] = entry.Key;
            keyTypes = types;
        }
        return ClientServerCommon.ProtoFallback.Read(value, keyTypes[key], source);
    }
}
