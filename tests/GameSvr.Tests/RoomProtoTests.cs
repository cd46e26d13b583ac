using System.Collections.Generic;
using Xunit;

public class RoomProtoTests
{
    // Packs a message, checks GetSize against the bytes written, and reads it back into a fresh one.
    static T RoundTrip<T>(T msg) where T : S1ProtoBase, new()
    {
        ByteBuffer w = new ByteBuffer();
        msg.Pack(w);
        byte[] bytes = w.ToBytes();
        Assert.Equal(msg.GetSize(), bytes.Length);
        return (T)new T().UnPack(new S1ProtoHeader { dataLen = (uint)bytes.Length }, new ByteBuffer(bytes));
    }

    [Fact]
    public void ReLoginRoomNotifyRoundTripsItsPlayerListsAndStrings()
    {
        S1ProtoReLoginRoomNotify e = new S1ProtoReLoginRoomNotify();
        e.self_uid = 0x1122334455667788UL;
        e.self_tid = 7;
        e.self_teamId = 1;
        e.self_seatIndex = -1;
        e.room_state = (int)e_Room_StateType.ers_CountDown2;
        e.room_state_time_left = 42;
        e.room_seat_islock = 1;
        e.room_teams_count = 100;
        e.room_teams_player_max = 4;
        e.room_players_count = 2;
        e.players_uid.AddRange(new ulong[] { 10, ulong.MaxValue });
        e.players_tid.AddRange(new uint[] { 3, 4 });
        e.players_teamId.AddRange(new sbyte[] { 0, 99 });
        e.players_seatIndex.AddRange(new sbyte[] { 2, -1 });
        e.wifi_name = "场地AP";
        e.wifi_password = "<wifi-password>";

        S1ProtoReLoginRoomNotify r = RoundTrip(e);

        Assert.Equal(new object[] { e.self_uid, e.self_tid, e.self_teamId, e.self_seatIndex },
                     new object[] { r.self_uid, r.self_tid, r.self_teamId, r.self_seatIndex });
        Assert.Equal(new object[] { e.room_state, e.room_state_time_left, e.room_seat_islock, e.room_teams_count, e.room_teams_player_max, e.room_players_count },
                     new object[] { r.room_state, r.room_state_time_left, r.room_seat_islock, r.room_teams_count, r.room_teams_player_max, r.room_players_count });
        Assert.Equal(e.players_uid, r.players_uid);
        Assert.Equal(e.players_tid, r.players_tid);
        Assert.Equal(e.players_teamId, r.players_teamId);
        Assert.Equal(e.players_seatIndex, r.players_seatIndex);
        Assert.Equal("场地AP", r.wifi_name);
        Assert.Equal("<wifi-password>", r.wifi_password);
    }

    [Fact]
    public void LoginReqRoundTrips()
    {
        S1ProtoLoginReq req = new S1ProtoLoginReq { account = "s0unit_robot_1", password = "pw", hash = 0xDEADBEEF, tid = 12, teamid = 1 };

        S1ProtoLoginReq r = RoundTrip(req);

        Assert.Equal(new object[] { "s0unit_robot_1", "pw", 0xDEADBEEFu, 12u, (sbyte)1 },
                     new object[] { r.account, r.password, r.hash, r.tid, r.teamid });
    }
}
