// S -> C, 10157. Wire order of Client.Tcp.OutpostDeviceStatusSync.
public class S1BattleProto2022ClientOutpostDeviceStatusSync : S1ProtoBase
{
    /// <summary>
    /// cur_temperature is a signed int and spin_speed_ratio a float, set between single bytes.
    /// GetSize counts all members back to back.
    /// </summary>
    public byte robot_id;
    public byte online;
    public byte status_code;
    public int cur_temperature;
    public byte temperature_warning;
    public float spin_speed_ratio;
    public byte motor_online;
    public byte motor_current_warning;
    public byte motor_speedover_warning;
    public byte is_magnet_on;
    public byte action_timeout;
    public byte dart_board_ir_online;
    public byte dart_board_broken_err;
    public uint irled_status_left;
    public uint irled_status_right;
    public byte heartbeat_error;

    /// <summary>
    /// Writes the 16 members in declared order with no separators.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robot_id);
        buffer.WriteByte(online);
        buffer.WriteByte(status_code);
        buffer.WriteInt(cur_temperature);
        buffer.WriteByte(temperature_warning);
        buffer.WriteFloat(spin_speed_ratio);
        buffer.WriteByte(motor_online);
        buffer.WriteByte(motor_current_warning);
        buffer.WriteByte(motor_speedover_warning);
        buffer.WriteByte(is_magnet_on);
        buffer.WriteByte(action_timeout);
        buffer.WriteByte(dart_board_ir_online);
        buffer.WriteByte(dart_board_broken_err);
        // irled_status_left and irled_status_right are the only unsigned 32-bit values.
        buffer.WriteUInt(irled_status_left);
        buffer.WriteUInt(irled_status_right);
        buffer.WriteByte(heartbeat_error);
    }

    /// <summary>
    /// Reads the members back in Pack's order and returns this.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robot_id = buffer.ReadByte();
        online = buffer.ReadByte();
        status_code = buffer.ReadByte();
        cur_temperature = buffer.ReadInt();
        temperature_warning = buffer.ReadByte();
        spin_speed_ratio = buffer.ReadFloat();
        motor_online = buffer.ReadByte();
        motor_current_warning = buffer.ReadByte();
        motor_speedover_warning = buffer.ReadByte();
        is_magnet_on = buffer.ReadByte();
        action_timeout = buffer.ReadByte();
        dart_board_ir_online = buffer.ReadByte();
        dart_board_broken_err = buffer.ReadByte();
        irled_status_left = buffer.ReadUInt();
        irled_status_right = buffer.ReadUInt();
        heartbeat_error = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 28 = 3 bytes + 1 int (4) + 1 byte + 1 float (4) + 7 bytes + 2 uints (8) + 1 byte. Any
        // member change in Pack must be counted here.
        return 28;
    }
}
