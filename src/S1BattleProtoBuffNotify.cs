// S -> C, 10013. No struct states this message: members in the order ProtoManager sets them;
// msg_params takes 32 bytes as in ReLoginBuff.
public class S1BattleProtoBuffAddNotify : S1ProtoBase
{
    public ulong player_uid;
    public ulong buff_uid;
    public uint buff_tid;
    public uint buff_level;
    public byte buff_visible;
    public float buff_max_time;
    public float buff_left_time;
    public string msg_params;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(player_uid);
        buffer.WriteULong(buff_uid);
        buffer.WriteUInt(buff_tid);
        buffer.WriteUInt(buff_level);
        buffer.WriteByte(buff_visible);
        buffer.WriteFloat(buff_max_time);
        buffer.WriteFloat(buff_left_time);
        // msg_params always takes 32 bytes whatever its length, which keeps GetSize a constant.
        buffer.WriteString(msg_params, 32);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_uid = buffer.ReadULong();
        buff_uid = buffer.ReadULong();
        buff_tid = buffer.ReadUInt();
        buff_level = buffer.ReadUInt();
        buff_visible = buffer.ReadByte();
        buff_max_time = buffer.ReadFloat();
        buff_left_time = buffer.ReadFloat();
        msg_params = buffer.ReadString(32);
        return this;
    }

    public override int GetSize()
    {
        // Fixed fields 8 + 8 + 4 + 4 + 1 + 4 + 4 = 33, plus 32 for msg_params: 65.
        return 65;
    }
}

// S -> C, 10014.
public class S1BattleProtoBuffDelNotify : S1ProtoBase
{
    public ulong player_uid;
    public ulong buff_uid;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(player_uid);
        buffer.WriteULong(buff_uid);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_uid = buffer.ReadULong();
        buff_uid = buffer.ReadULong();
        return this;
    }

    public override int GetSize()
    {
        // Two ulongs of 8: 16.
        return 16;
    }
}

// S -> C, 10015. As S1BattleProtoBuffAddNotify, with update_progress before msg_params.
public class S1BattleProtoBuffModifyNotify : S1ProtoBase
{
    public ulong player_uid;
    public ulong buff_uid;
    public uint buff_tid;
    public uint buff_level;
    public byte buff_visible;
    public float buff_max_time;
    public float buff_left_time;
    public byte update_progress;
    public string msg_params;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(player_uid);
        buffer.WriteULong(buff_uid);
        buffer.WriteUInt(buff_tid);
        buffer.WriteUInt(buff_level);
        buffer.WriteByte(buff_visible);
        buffer.WriteFloat(buff_max_time);
        buffer.WriteFloat(buff_left_time);
        // update_progress comes before msg_params, so this body is not Add's body with a byte
        // appended and cannot be read with Add's UnPack.
        buffer.WriteByte(update_progress);
        buffer.WriteString(msg_params, 32);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_uid = buffer.ReadULong();
        buff_uid = buffer.ReadULong();
        buff_tid = buffer.ReadUInt();
        buff_level = buffer.ReadUInt();
        buff_visible = buffer.ReadByte();
        buff_max_time = buffer.ReadFloat();
        buff_left_time = buffer.ReadFloat();
        // Read before msg_params, as Pack writes it; reading it last would take a byte of the
        // string.
        update_progress = buffer.ReadByte();
        msg_params = buffer.ReadString(32);
        return this;
    }

    public override int GetSize()
    {
        // Add's 65 plus the update_progress byte: 66.
        return 66;
    }
}
