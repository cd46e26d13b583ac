// S -> C, 10208. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientExchangeProStateNotify : S1ProtoBase
{
    /// <summary>
    /// Members as Pack writes them: six bytes, six floats, five bytes, an int, a float, then a
    /// byte.
    /// </summary>
    public byte robot_id;
    public byte is_online;
    public byte exchange_level;
    public byte IrState;
    public byte IR1;
    public byte IR2;
    public float x;
    public float y;
    public float z;
    public float pitch;
    public float roll;
    public float yaw;
    public byte error_code;
    public byte gold_count;
    public byte silver_count;
    public byte state;
    public byte mineral_rfid_state;
    public int coins_exchange;
    public float coins_add_rate;
    public byte engineer_level;

    /// <summary>
    /// Writes the 20 members with no separators, so Pack, UnPack and GetSize must change together
    /// whenever a member is added, removed or widened.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robot_id);
        buffer.WriteByte(is_online);
        buffer.WriteByte(exchange_level);
        buffer.WriteByte(IrState);
        buffer.WriteByte(IR1);
        buffer.WriteByte(IR2);
        buffer.WriteFloat(x);
        buffer.WriteFloat(y);
        buffer.WriteFloat(z);
        buffer.WriteFloat(pitch);
        buffer.WriteFloat(roll);
        buffer.WriteFloat(yaw);
        buffer.WriteByte(error_code);
        buffer.WriteByte(gold_count);
        buffer.WriteByte(silver_count);
        buffer.WriteByte(state);
        buffer.WriteByte(mineral_rfid_state);
        buffer.WriteInt(coins_exchange);
        buffer.WriteFloat(coins_add_rate);
        buffer.WriteByte(engineer_level);
    }

    /// <summary>
    /// Reads in Pack's order and returns this for the caller to cast.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robot_id = buffer.ReadByte();
        is_online = buffer.ReadByte();
        exchange_level = buffer.ReadByte();
        IrState = buffer.ReadByte();
        IR1 = buffer.ReadByte();
        IR2 = buffer.ReadByte();
        x = buffer.ReadFloat();
        y = buffer.ReadFloat();
        z = buffer.ReadFloat();
        pitch = buffer.ReadFloat();
        roll = buffer.ReadFloat();
        yaw = buffer.ReadFloat();
        error_code = buffer.ReadByte();
        gold_count = buffer.ReadByte();
        silver_count = buffer.ReadByte();
        state = buffer.ReadByte();
        mineral_rfid_state = buffer.ReadByte();
        // coins_exchange and coins_add_rate are the only four-byte values after the six floats.
        coins_exchange = buffer.ReadInt();
        coins_add_rate = buffer.ReadFloat();
        engineer_level = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 44 = 6 bytes + 6 floats (24) + 5 bytes + 1 int (4) + 1 float (4) + 1 byte.
        return 44;
    }
}
