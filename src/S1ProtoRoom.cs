using System.Collections.Generic;

// C -> S
public class S1ProtoEnterRoomReq : S1ProtoEmpty { }

// S -> C
public class S1ProtoEnterRoomAck : S1ProtoBase
{
    public e_EnterRoomAck_ResultType resultID;
    public ulong uid;

    public override void Pack(ByteBuffer buffer)
    {
        // resultID goes out as a 4-byte int before uid.
        buffer.WriteInt((int)resultID);
        buffer.WriteULong(uid);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = (e_EnterRoomAck_ResultType)buffer.ReadInt();
        uid = buffer.ReadULong();
        return this;
    }

    /// <summary>
    /// 4 + 8 = 12.
    /// </summary>
    public override int GetSize() { return 4 + 8; }
}

// S -> C
public class S1ProtoEnterRoomNotify : S1ProtoBase
{
    public ulong uid;

    public override void Pack(ByteBuffer buffer) { buffer.WriteULong(uid); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        return this;
    }
    public override int GetSize() { return 8; }
}

// C -> S
public class S1ProtoLeaveRoomReq : S1ProtoEmpty { }

// S -> C
public class S1ProtoLeaveRoomAck : S1ProtoBase
{
    public e_LeaveRoomAck_ResultType resultID;

    public override void Pack(ByteBuffer buffer) { buffer.WriteInt((int)resultID); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = (e_LeaveRoomAck_ResultType)buffer.ReadInt();
        return this;
    }
    public override int GetSize() { return 4; }
}

// S -> C
public class S1ProtoLeaveRoomNotify : S1ProtoBase
{
    public ulong uid;
    public e_Role_Location willgo;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        // willgo goes out as its int value, 4 bytes, so e_Role_Location's numbering is part of the
        // wire format.
        buffer.WriteInt((int)willgo);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        willgo = (e_Role_Location)buffer.ReadInt();
        return this;
    }

    public override int GetSize() { return 8 + 4; }
}

/// <summary>
/// C -> S. A negative seatIndex asks for the team's first free seat.
/// </summary>
public class S1ProtoSetTeamReq : S1ProtoBase
{
    public sbyte teamID;
    /// <summary>
    /// A signed byte, so seat indexes lie in -128 to 127 and a negative value survives the trip.
    /// </summary>
    public sbyte seatIndex;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteSByte(teamID);
        buffer.WriteSByte(seatIndex);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        teamID = buffer.ReadSByte();
        seatIndex = buffer.ReadSByte();
        return this;
    }

    /// <summary>
    /// Two sbytes: 2.
    /// </summary>
    public override int GetSize() { return 2; }
}

/// <summary>
/// S -> C. resultID is 1 on success, else the refusal code (Room.SitDown's codes among them).
/// </summary>
public class S1ProtoSetTeamAck : S1ProtoBase
{
    public int resultID;
    public sbyte teamID;
    public sbyte seatIndex;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(resultID);
        buffer.WriteSByte(teamID);
        buffer.WriteSByte(seatIndex);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = buffer.ReadInt();
        teamID = buffer.ReadSByte();
        seatIndex = buffer.ReadSByte();
        return this;
    }

    /// <summary>
    /// 4 + 1 + 1 = 6.
    /// </summary>
    public override int GetSize() { return 4 + 1 + 1; }
}

// S -> C
public class S1ProtoSetTeamNotify : S1ProtoBase
{
    public ulong uid;
    public sbyte teamID;
    public sbyte seatIndex;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        buffer.WriteSByte(teamID);
        buffer.WriteSByte(seatIndex);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        teamID = buffer.ReadSByte();
        seatIndex = buffer.ReadSByte();
        return this;
    }

    /// <summary>
    /// 8 + 1 + 1 = 10.
    /// </summary>
    public override int GetSize() { return 8 + 1 + 1; }
}

// C -> S
public class S1ProtoSetTidReq : S1ProtoBase
{
    public uint tid;

    public override void Pack(ByteBuffer buffer) { buffer.WriteUInt(tid); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        tid = buffer.ReadUInt();
        return this;
    }
    public override int GetSize() { return 4; }
}

// S -> C
public class S1ProtoSetTidAck : S1ProtoBase
{
    public int resultID;
    public uint tid;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(resultID);
        buffer.WriteUInt(tid);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        resultID = buffer.ReadInt();
        tid = buffer.ReadUInt();
        return this;
    }

    /// <summary>
    /// 4 + 4 = 8.
    /// </summary>
    public override int GetSize() { return 4 + 4; }
}

// S -> C
public class S1ProtoSetTidNotify : S1ProtoBase
{
    public ulong uid;
    public uint tid;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        buffer.WriteUInt(tid);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        tid = buffer.ReadUInt();
        return this;
    }

    /// <summary>
    /// 8 + 4 = 12.
    /// </summary>
    public override int GetSize() { return 8 + 4; }
}

/// <summary>
/// C -> S. state is 0 (not ready) or 1 (ready); any other value is refused.
/// </summary>
public class S1ProtoSetReadyReq : S1ProtoBase
{
    public byte state;

    /// <summary>
    /// Pack does not check state; any byte value goes out.
    /// </summary>
    public override void Pack(ByteBuffer buffer) { buffer.WriteByte(state); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        state = buffer.ReadByte();
        return this;
    }
    public override int GetSize() { return 1; }
}

// S -> C
public class S1ProtoSetReadyAck : S1ProtoResultAck { }

// S -> C
public class S1ProtoSetReadyNotify : S1ProtoBase
{
    public ulong uid;
    public byte state;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        buffer.WriteByte(state);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        state = buffer.ReadByte();
        return this;
    }

    public override int GetSize() { return 8 + 1; }
}

/// <summary>
/// S -> C, to the room when a user enters or leaves: every player's seat, then the wifi and the
/// current match. The four players_ lists are written interleaved, one player at a time, for
/// players_count players, so each list must hold at least that many entries.
/// </summary>
public class S1ProtoRoomInfosNotify : S1ProtoBase
{
    public int players_count;
    public List<ulong> players_uid = new List<ulong>();
    public List<uint> players_tid = new List<uint>();
    public List<sbyte> players_teamId = new List<sbyte>();
    public List<sbyte> players_seatIndex = new List<sbyte>();
    public string wifi_name = "";
    public string wifi_password = "";
    public string curr_match = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(players_count);
        // players_count, not the list lengths, sets how many entries go out; extra entries are
        // dropped and a count of zero or less sends none.
        for (int i = 0; i < players_count; i++)
        {
            buffer.WriteULong(players_uid[i]);
            buffer.WriteUInt(players_tid[i]);
            buffer.WriteSByte(players_teamId[i]);
            buffer.WriteSByte(players_seatIndex[i]);
        }
        // The wifi and match strings follow the entries, so their offsets move with players_count.
        buffer.WriteString(wifi_name, S1ProtoStrLen.WIFI);
        buffer.WriteString(wifi_password, S1ProtoStrLen.WIFI);
        buffer.WriteString(curr_match, S1ProtoStrLen.NAME);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        players_count = buffer.ReadInt();
        // UnPack appends to the lists without clearing them; a reused instance keeps earlier
        // players ahead of new ones.
        for (int i = 0; i < players_count; i++)
        {
            players_uid.Add(buffer.ReadULong());
            players_tid.Add(buffer.ReadUInt());
            players_teamId.Add(buffer.ReadSByte());
            players_seatIndex.Add(buffer.ReadSByte());
        }
        wifi_name = buffer.ReadString(S1ProtoStrLen.WIFI);
        wifi_password = buffer.ReadString(S1ProtoStrLen.WIFI);
        // curr_match is read last, after both wifi strings, as Pack writes it.
        curr_match = buffer.ReadString(S1ProtoStrLen.NAME);
        return this;
    }

    public override int GetSize()
    {
        // For 6 players: 4 + 84 + 128 + 64 = 280.
        return 4 + players_count * (8 + 4 + 1 + 1) + S1ProtoStrLen.WIFI * 2 + S1ProtoStrLen.NAME;
    }
}

// S -> C, once a second
public class S1ProtoRoomStateNotify : S1ProtoBase
{
    public e_Room_StateType state;
    public int time_left;
    public int is_pause;

    public override void Pack(ByteBuffer buffer)
    {
        // The enum goes out as its int value, 4 bytes.
        buffer.WriteInt((int)state);
        buffer.WriteInt(time_left);
        buffer.WriteInt(is_pause);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // Any int is cast to e_Room_StateType; a value outside the enum is kept as it is.
        state = (e_Room_StateType)buffer.ReadInt();
        time_left = buffer.ReadInt();
        is_pause = buffer.ReadInt();
        return this;
    }

    /// <summary>
    /// Three ints: 12.
    /// </summary>
    public override int GetSize() { return 4 + 4 + 4; }
}

// S -> C, once a second while paused
public class S1ProtoRoomPauseNotify : S1ProtoBase
{
    public int time_elapse;

    public override void Pack(ByteBuffer buffer) { buffer.WriteInt(time_elapse); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        time_elapse = buffer.ReadInt();
        return this;
    }
    public override int GetSize() { return 4; }
}

// S -> C, once a second while a wifi name is set
public class S1ProtoSetWifiInfoNotify : S1ProtoBase
{
    public string wifi_name = "";
    public string wifi_password = "";

    public override void Pack(ByteBuffer buffer)
    {
        // Each wifi string always takes the full 64 bytes.
        buffer.WriteString(wifi_name, S1ProtoStrLen.WIFI);
        buffer.WriteString(wifi_password, S1ProtoStrLen.WIFI);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        wifi_name = buffer.ReadString(S1ProtoStrLen.WIFI);
        wifi_password = buffer.ReadString(S1ProtoStrLen.WIFI);
        return this;
    }

    /// <summary>
    /// 64 * 2 = 128.
    /// </summary>
    public override int GetSize() { return S1ProtoStrLen.WIFI * 2; }
}

// S -> C
public class S1ProtoSetCurrMatchNotify : S1ProtoBase
{
    public string curr_match = "";
    public string curr_token = "";

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteString(curr_match, S1ProtoStrLen.NAME);
        // curr_token takes the 256-byte token width, not the 64-byte name width.
        buffer.WriteString(curr_token, S1ProtoStrLen.TOKEN);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        curr_match = buffer.ReadString(S1ProtoStrLen.NAME);
        curr_token = buffer.ReadString(S1ProtoStrLen.TOKEN);
        return this;
    }

    /// <summary>
    /// 64 + 256 = 320.
    /// </summary>
    public override int GetSize() { return S1ProtoStrLen.NAME + S1ProtoStrLen.TOKEN; }
}

// S -> C
public class S1ProtoSetLockSeatNotify : S1ProtoBase
{
    public byte lock_seat;

    /// <summary>
    /// lock_seat is one byte, with no check on its value in Pack or UnPack.
    /// </summary>
    public override void Pack(ByteBuffer buffer) { buffer.WriteByte(lock_seat); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        lock_seat = buffer.ReadByte();
        return this;
    }
    public override int GetSize() { return 1; }
}

// S -> C
public class S1ProtoSetTeamPlayerNumNotify : S1ProtoBase
{
    public byte player_num;

    public override void Pack(ByteBuffer buffer) { buffer.WriteByte(player_num); }
    /// <summary>
    /// player_num is one unsigned byte, so it holds 0 to 255.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_num = buffer.ReadByte();
        return this;
    }
    public override int GetSize() { return 1; }
}

/// <summary>
/// S -> C, each countdown second: value 1 in CountDown1, 0 in CountDown2 and CountDown3.
/// </summary>
public class S1ProtoPlayerCommand_UserInput_Notify : S1ProtoBase
{
    public byte value;

    public override void Pack(ByteBuffer buffer) { buffer.WriteByte(value); }
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        value = buffer.ReadByte();
        return this;
    }
    public override int GetSize() { return 1; }
}

// S -> C
public class S1ProtoPlayerCommand_Disconnect_Notify : S1ProtoBase
{
    public ulong uid;
    public byte value;

    public override void Pack(ByteBuffer buffer)
    {
        // uid first, then value, unlike UserInput's lone value byte.
        buffer.WriteULong(uid);
        buffer.WriteByte(value);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        value = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 8 + 1 = 9.
    /// </summary>
    public override int GetSize() { return 8 + 1; }
}
