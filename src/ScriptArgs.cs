// Plain data handed to the Lua room and scene scripts (Room_ProcessEvent, Room_ProcessPacket...).

/// <summary>
/// A received S1 or S0 packet for the scripts: the header's fields, the body (read position at 0),
/// the receive time in milliseconds and the sender's network session. An S0 packet has protoType
/// and sequenceID 0.
/// </summary>
public class ToScript_S1Packet
{
    public ulong uid;
    public ushort protoID;
    public byte protoType;
    public uint dataLen;
    public uint sequenceID;
    public ByteBuffer body;
    public long recv_time;
    public int network_session;

    public ToScript_S1Packet(ulong uid, ushort protoID, byte protoType, uint dataLen, uint sequenceID, ByteBuffer body, long recv_time, int network_session)
    {
        this.uid = uid;
        this.protoID = protoID;
        this.protoType = protoType;
        this.dataLen = dataLen;
        this.sequenceID = sequenceID;
        this.body = body;
        this.recv_time = recv_time;
        this.network_session = network_session;
    }
}

// Room event 10002. nickname is base64 of its gb2312 bytes (Common.CSharpStr_to_LuaStr).
public class S1_LOGIN_USER_EVENT
{
    public ulong uid;
    public uint tid;
    public sbyte team_id;
    public string nickname;

    public S1_LOGIN_USER_EVENT(ulong uid, uint tid, sbyte team_id, string nickname)
    {
        this.uid = uid;
        this.tid = tid;
        this.team_id = team_id;
        this.nickname = nickname;
    }
}

// Room event 10007.
public class S1_RELOGIN_USER_EVENT
{
    public ulong uid;

    public S1_RELOGIN_USER_EVENT(ulong uid)
    {
        this.uid = uid;
    }
}

// Room event 10004.
public class S1_SETTEAM_USER_EVENT
{
    public ulong uid;
    public sbyte team_id;

    public S1_SETTEAM_USER_EVENT(ulong uid, sbyte team_id)
    {
        this.uid = uid;
        this.team_id = team_id;
    }
}

// Room event 10005.
public class S1_SETTID_USER_EVENT
{
    public ulong uid;
    public uint tid;

    public S1_SETTID_USER_EVENT(ulong uid, uint tid)
    {
        this.uid = uid;
        this.tid = tid;
    }
}

// Room event 10006. nickname as in S1_LOGIN_USER_EVENT.
public class S1_SETREADY_USER_EVENT
{
    public ulong uid;
    public uint tid;
    public sbyte team_id;
    public string nickname;
    public int ready_state;

    public S1_SETREADY_USER_EVENT(ulong uid, uint tid, sbyte team_id, string nickname, int ready_state)
    {
        this.uid = uid;
        this.tid = tid;
        this.team_id = team_id;
        this.nickname = nickname;
        this.ready_state = ready_state;
    }
}

// en_room_event.er_change_team: result is en_result_code.OK on entering, 0 on leaving.
public class EventChangeTeam
{
    public ulong uid;
    public int result;

    public EventChangeTeam(ulong uid, int result)
    {
        this.uid = uid;
        this.result = result;
    }
}

// en_room_event.er_gm_command: command and pars as Common.CSharpStr_to_LuaStr gives them.
public class EventGMCommand
{
    public string command;
    public string pars;

    public EventGMCommand(string command, string pars)
    {
        this.command = command;
        this.pars = pars;
    }
}

public class ScriptArgs1<A>
{
    public A arg1;

    public ScriptArgs1(A arg1)
    {
        this.arg1 = arg1;
    }
}

public class ScriptArgs2<A, B>
{
    public A arg1;
    public B arg2;

    public ScriptArgs2(A arg1, B arg2)
    {
        this.arg1 = arg1;
        this.arg2 = arg2;
    }
}

public class ScriptArgs4<A, B, C, D>
{
    public A arg1;
    public B arg2;
    public C arg3;
    public D arg4;

    public ScriptArgs4(A arg1, B arg2, C arg3, D arg4)
    {
        this.arg1 = arg1;
        this.arg2 = arg2;
        this.arg3 = arg3;
        this.arg4 = arg4;
    }
}

public class ScriptPair<A, B>
{
    public A first;
    public B second;

    public ScriptPair(A first, B second)
    {
        this.first = first;
        this.second = second;
    }
}
