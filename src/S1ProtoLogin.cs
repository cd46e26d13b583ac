using System.Collections.Generic;
using System.Text;

/// <summary>
/// Widths of the fixed-width strings in the room and login messages (UTF-8, zero padded).
/// </summary>
public static class S1ProtoStrLen
{
    public const int ACCOUNT = 64;
    public const int PASSWORD = 64;
    public const int TOKEN = 256;   // as S1BattleProto2023ClientChangeTokenCMD's newToken
    public const int WIFI = 64;     // wifi name and password
    public const int NAME = 64;     // match and server names
    public const int COMMAND = 64;  // GM command name
}

/// <summary>
/// A message with no body: Pack writes nothing, GetSize is 0.
/// </summary>
public abstract class S1ProtoEmpty : S1ProtoBase
{
    public override void Pack(ByteBuffer buffer) { }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer) { return this; }
    public override int GetSize() { return 0; }
}

/// <summary>
/// An ack whose body is only an int result (1 is success).
/// </summary>
public abstract class S1ProtoResultAck : S1ProtoBase
{
    public int resultID;

    public override void Pack(ByteBuffer buffer) { buffer.WriteInt(resultID); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = buffer.ReadInt();
        return this;
    }
    public override int GetSize() { return 4; }
}

/// <summary>
/// A request whose body is only an account name.
/// </summary>
public abstract class S1ProtoAccountReq : S1ProtoBase
{
    public string account = "";

    public override void Pack(ByteBuffer buffer) { buffer.WriteString(account, S1ProtoStrLen.ACCOUNT); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        account = buffer.ReadString(S1ProtoStrLen.ACCOUNT);
        return this;
    }
    public override int GetSize() { return S1ProtoStrLen.ACCOUNT; }
}

// C -> S
public class S1ProtoLoginReq : S1ProtoBase
{
    public string account = "";
    public string password = "";
    public uint hash;       // marks one client process: a login with another hash kicks the older one
    public uint tid;
    public sbyte teamid;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteString(account, S1ProtoStrLen.ACCOUNT);
        buffer.WriteString(password, S1ProtoStrLen.PASSWORD);
        buffer.WriteUInt(hash);
        buffer.WriteUInt(tid);
        buffer.WriteSByte(teamid);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        account = buffer.ReadString(S1ProtoStrLen.ACCOUNT);
        password = buffer.ReadString(S1ProtoStrLen.PASSWORD);
        hash = buffer.ReadUInt();
        tid = buffer.ReadUInt();
        teamid = buffer.ReadSByte();
        return this;
    }

    public override int GetSize()
    {
        // 64 + 64 + 4 + 4 + 1 = 137.
        return S1ProtoStrLen.ACCOUNT + S1ProtoStrLen.PASSWORD + 4 + 4 + 1;
    }
}

// S -> C
public class S1ProtoLoginAck : S1ProtoBase
{
    public e_LoginAck_ResultType resultID;
    public ulong uid;
    public string token = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt((int)resultID);
        buffer.WriteULong(uid);
        buffer.WriteString(token, S1ProtoStrLen.TOKEN);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = (e_LoginAck_ResultType)buffer.ReadInt();
        uid = buffer.ReadULong();
        token = buffer.ReadString(S1ProtoStrLen.TOKEN);
        return this;
    }

    public override int GetSize()
    {
        return 4 + 8 + S1ProtoStrLen.TOKEN;
    }
}

// C -> S
public class S1ProtoReLoginReq : S1ProtoAccountReq { }

// S -> C
public class S1ProtoReLoginAck : S1ProtoBase
{
    public e_LoginAck_ResultType resultID;
    public ulong uid;
    public string token = "";
    public string wifi_name = "";
    public string wifi_password = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt((int)resultID);
        buffer.WriteULong(uid);
        buffer.WriteString(token, S1ProtoStrLen.TOKEN);
        buffer.WriteString(wifi_name, S1ProtoStrLen.WIFI);
        buffer.WriteString(wifi_password, S1ProtoStrLen.WIFI);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = (e_LoginAck_ResultType)buffer.ReadInt();
        uid = buffer.ReadULong();
        token = buffer.ReadString(S1ProtoStrLen.TOKEN);
        wifi_name = buffer.ReadString(S1ProtoStrLen.WIFI);
        wifi_password = buffer.ReadString(S1ProtoStrLen.WIFI);
        return this;
    }

    public override int GetSize()
    {
        return 4 + 8 + S1ProtoStrLen.TOKEN + S1ProtoStrLen.WIFI * 2;
    }
}

/// <summary>
/// S -> C, to the room after a relogin: the user's own seat, the room's state and every player's
/// seat. The four players_ lists are written interleaved, one player at a time, for
/// room_players_count players, so each list must hold at least that many entries.
/// </summary>
public class S1ProtoReLoginRoomNotify : S1ProtoBase
{
    public ulong self_uid;
    public uint self_tid;
    public sbyte self_teamId;
    public sbyte self_seatIndex;
    public int room_state;              // e_Room_StateType
    public int room_state_time_left;
    public byte room_seat_islock;
    public byte room_teams_count;
    public byte room_teams_player_max;
    public int room_players_count;
    public List<ulong> players_uid = new List<ulong>();
    public List<uint> players_tid = new List<uint>();
    public List<sbyte> players_teamId = new List<sbyte>();
    public List<sbyte> players_seatIndex = new List<sbyte>();
    public string wifi_name = "";
    public string wifi_password = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(self_uid);
        buffer.WriteUInt(self_tid);
        buffer.WriteSByte(self_teamId);
        buffer.WriteSByte(self_seatIndex);
        buffer.WriteInt(room_state);
        buffer.WriteInt(room_state_time_left);
        buffer.WriteByte(room_seat_islock);
        buffer.WriteByte(room_teams_count);
        buffer.WriteByte(room_teams_player_max);
        buffer.WriteInt(room_players_count);
        for (int i = 0; i < room_players_count; i++)
        {
            buffer.WriteULong(players_uid[i]);
            buffer.WriteUInt(players_tid[i]);
            buffer.WriteSByte(players_teamId[i]);
            buffer.WriteSByte(players_seatIndex[i]);
        }
        buffer.WriteString(wifi_name, S1ProtoStrLen.WIFI);
        buffer.WriteString(wifi_password, S1ProtoStrLen.WIFI);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        self_uid = buffer.ReadULong();
        self_tid = buffer.ReadUInt();
        self_teamId = buffer.ReadSByte();
        self_seatIndex = buffer.ReadSByte();
        room_state = buffer.ReadInt();
        room_state_time_left = buffer.ReadInt();
        room_seat_islock = buffer.ReadByte();
        room_teams_count = buffer.ReadByte();
        room_teams_player_max = buffer.ReadByte();
        room_players_count = buffer.ReadInt();
        for (int i = 0; i < room_players_count; i++)
        {
            players_uid.Add(buffer.ReadULong());
            players_tid.Add(buffer.ReadUInt());
            players_teamId.Add(buffer.ReadSByte());
            players_seatIndex.Add(buffer.ReadSByte());
        }
        wifi_name = buffer.ReadString(S1ProtoStrLen.WIFI);
        wifi_password = buffer.ReadString(S1ProtoStrLen.WIFI);
        return this;
    }

    public override int GetSize()
    {
        // 14 bytes of self, 15 of room, 14 per player, then the two wifi strings.
        return (8 + 4 + 1 + 1) + (4 + 4 + 1 + 1 + 1 + 4) + room_players_count * (8 + 4 + 1 + 1) + S1ProtoStrLen.WIFI * 2;
    }
}

// C -> S
public class S1ProtoLogoutReq : S1ProtoAccountReq { }

// S -> C
public class S1ProtoLogoutAck : S1ProtoResultAck { }

/// <summary>
/// S -> C. reason is an e_Logout_Notify (sbyte) or a NetworkStatusCode (byte), so it is a short.
/// </summary>
public class S1ProtoLogoutNotify : S1ProtoBase
{
    public ulong uid;
    public short reason;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        buffer.WriteShort(reason);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        reason = buffer.ReadShort();
        return this;
    }

    public override int GetSize() { return 8 + 2; }
}

// C -> S
public class S1ProtoHeartBeatReq : S1ProtoEmpty { }

// C -> S
public class S1ProtoSetTokenReq : S1ProtoBase
{
    public string token = "";

    public override void Pack(ByteBuffer buffer) { buffer.WriteString(token, S1ProtoStrLen.TOKEN); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        token = buffer.ReadString(S1ProtoStrLen.TOKEN);
        return this;
    }
    public override int GetSize() { return S1ProtoStrLen.TOKEN; }
}

// S -> C
public class S1ProtoSetTokenAck : S1ProtoResultAck { }

// C -> S
public class S1ProtoSetSvrInfoReq : S1ProtoBase
{
    public string svr_name = "";

    public override void Pack(ByteBuffer buffer) { buffer.WriteString(svr_name, S1ProtoStrLen.NAME); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        svr_name = buffer.ReadString(S1ProtoStrLen.NAME);
        return this;
    }
    public override int GetSize() { return S1ProtoStrLen.NAME; }
}

// S -> C
public class S1ProtoSetSvrInfoAck : S1ProtoResultAck { }

// C -> S
public class S1ProtoSvrStateReq : S1ProtoEmpty { }

// S -> C
public class S1ProtoSvrStateAck : S1ProtoBase
{
    public e_Room_StateType state;
    public int time_left;
    public int is_pause;
    public string curr_match = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt((int)state);
        buffer.WriteInt(time_left);
        buffer.WriteInt(is_pause);
        buffer.WriteString(curr_match, S1ProtoStrLen.NAME);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        state = (e_Room_StateType)buffer.ReadInt();
        time_left = buffer.ReadInt();
        is_pause = buffer.ReadInt();
        curr_match = buffer.ReadString(S1ProtoStrLen.NAME);
        return this;
    }

    public override int GetSize() { return 4 + 4 + 4 + S1ProtoStrLen.NAME; }
}

// C -> S
public class S1ProtoUserStateReq : S1ProtoAccountReq { }

// S -> C
public class S1ProtoUserStateAck : S1ProtoBase
{
    public int online;

    public override void Pack(ByteBuffer buffer) { buffer.WriteInt(online); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        online = buffer.ReadInt();
        return this;
    }
    public override int GetSize() { return 4; }
}

/// <summary>
/// C -> S. pars ("k=v&amp;k=v") may carry a whole base64 script or dump, so it is an int byte
/// count followed by that many UTF-8 bytes rather than a fixed width.
/// </summary>
public class S1ProtoGMCommandReq : S1ProtoBase
{
    public string command = "";
    public string pars = "";

    public override void Pack(ByteBuffer buffer)
    {
        byte[] p = Encoding.UTF8.GetBytes(pars ?? "");
        buffer.WriteString(command, S1ProtoStrLen.COMMAND);
        buffer.WriteInt(p.Length);
        buffer.WriteBytes(p);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        command = buffer.ReadString(S1ProtoStrLen.COMMAND);
        pars = buffer.ReadString(buffer.ReadInt());
        return this;
    }

    public override int GetSize()
    {
        return S1ProtoStrLen.COMMAND + 4 + Encoding.UTF8.GetByteCount(pars ?? "");
    }
}

// S -> C
public class S1ProtoGMCommandAck : S1ProtoResultAck { }
