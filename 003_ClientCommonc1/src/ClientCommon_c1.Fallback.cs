using global::ProtoBuf;

    public sealed partial class ClientCommon_c1 : global::ProtoBuf.Meta.TypeModel
    {
        // Types without a Write or Read of their own are handed on to the runtime model.
        private static void Write(object obj, ProtoWriter dest)
        {
            global::ClientServerCommon.ProtoFallback.Write(obj, dest);
        }

        private static T Read<T>(T obj, ProtoReader source)
        {
            return (T)global::ClientServerCommon.ProtoFallback.Read(obj, typeof(T), source);
        }
    }
