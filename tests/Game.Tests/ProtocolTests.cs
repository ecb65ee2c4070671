/*
 * Round-trips messages through the Protocols_c serializer and checks that their fields survive,
 * including a nested message and a repeated list. It also checks that a ProtoContract type the
 * serializer does not list is refused.
 */
using System;
using System.IO;
using com.weldanix.corgi.protocol;
using ProtoBuf;
using Xunit;

namespace Game.Tests;

public class ProtocolTests {
    static T RoundTrip<T>(T msg) {
        var stream = new MemoryStream();
        new Protocols_c().Serialize(stream, msg);
        // Rewinds so the read starts at the written bytes.
        stream.Position = 0;
        return (T)new Protocols_c().Deserialize(stream, null, typeof(T));
    }

    [Fact]
    public void ListedMessagesKeepTheirFields() {
        var req = new CA_LoginReq { localLoginReq = new CA_LoginReq.LocalLoginReq { account = "anna", password = "pw 1" } };
        var back = RoundTrip(req);
        Assert.Equal("anna", back.localLoginReq.account);
        Assert.Equal("pw 1", back.localLoginReq.password);

        var res = new AC_LoginRes { result = 3, token = "t" };
        res.areas.Add(new Area { areaId = 2, areaName = "East", ip = "127.0.0.1", port = 7001 });
        var got = RoundTrip(res);
        Assert.Equal(3, got.result);
        Assert.Equal("t", got.token);
        Assert.Equal(7001, Assert.Single(got.areas).port);
        Assert.Equal("East", got.areas[0].areaName);
    }

    [ProtoContract] public class Unlisted { [ProtoMember(1)] public int id { get; set; } }

    [Fact]
    public void UnlistedTypeIsRefused() {
        // The refusal comes at serialization, as an exception whose message says the type is not
        // expected.
        var e = Assert.Throws<InvalidOperationException>(() => new Protocols_c().Serialize(new MemoryStream(), new Unlisted { id = 1 }));
        Assert.Contains("not expected", e.Message);
    }
}
