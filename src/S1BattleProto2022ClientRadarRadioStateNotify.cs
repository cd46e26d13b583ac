// S -> C, 10319. Wire order of Client.Tcp.RadarRadioState (secret_key in its 32 bytes).
public class S1BattleProto2022ClientRadarRadioStateNotify : S1ProtoBase
{
    public byte interference_level;
    public byte push_on_off;
    public byte status;
    public byte error_code;
    public string secret_key;
    public byte robot_id;
    public byte is_online;
    public byte ioctrl_offline;
    public byte secret_source;

    /// <summary>
    /// Writes four status bytes, then secret_key as a fixed 32-byte field, then four more bytes.
    /// The 32 must match the one in UnPack, or every byte after the key is read from the wrong
    /// offset.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(interference_level);
        buffer.WriteByte(push_on_off);
        buffer.WriteByte(status);
        buffer.WriteByte(error_code);
        buffer.WriteString(secret_key, 32);
        buffer.WriteByte(robot_id);
        buffer.WriteByte(is_online);
        buffer.WriteByte(ioctrl_offline);
        buffer.WriteByte(secret_source);
    }

    /// <summary>
    /// Returns this so the caller can cast the filled object to this type.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        interference_level = buffer.ReadByte();
        push_on_off = buffer.ReadByte();
        status = buffer.ReadByte();
        error_code = buffer.ReadByte();
        secret_key = buffer.ReadString(32);
        robot_id = buffer.ReadByte();
        is_online = buffer.ReadByte();
        ioctrl_offline = buffer.ReadByte();
        secret_source = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 40 = the eight single bytes + the 32 reserved for secret_key, whatever the string's own
    /// length.
    /// </summary>
    public override int GetSize()
    {
        return 40;
    }
}
