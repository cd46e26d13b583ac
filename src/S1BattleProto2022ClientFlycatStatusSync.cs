// S -> C, 10161. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientFlycatStatusSync : S1ProtoBase
{
    /// <summary>
    /// Thirteen single-byte members, so each member's offset equals its position: team_id is at 0
    /// and battery_renew_threshold at 12.
    /// </summary>
    public byte team_id;
    public byte online;
    public byte sys_state;
    public byte ctrl_state;
    public byte work_state;
    public byte battery;
    public byte motor_one_online_error;
    public byte motor_two_online_error;
    public byte motor_one_overheat_error;
    public byte motor_two_overheat_error;
    public byte low_battery_warning;
    public byte low_battery_warning_threshold;
    public byte battery_renew_threshold;

    /// <summary>
    /// Writes one byte per member in declared order. Adding a member takes a WriteByte here, a
    /// ReadByte at the same place in UnPack, and one more in GetSize.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(team_id);
        buffer.WriteByte(online);
        buffer.WriteByte(sys_state);
        buffer.WriteByte(ctrl_state);
        buffer.WriteByte(work_state);
        buffer.WriteByte(battery);
        buffer.WriteByte(motor_one_online_error);
        buffer.WriteByte(motor_two_online_error);
        buffer.WriteByte(motor_one_overheat_error);
        buffer.WriteByte(motor_two_overheat_error);
        buffer.WriteByte(low_battery_warning);
        buffer.WriteByte(low_battery_warning_threshold);
        buffer.WriteByte(battery_renew_threshold);
    }

    /// <summary>
    /// Reads the thirteen bytes in the same order and returns this.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        team_id = buffer.ReadByte();
        online = buffer.ReadByte();
        sys_state = buffer.ReadByte();
        ctrl_state = buffer.ReadByte();
        work_state = buffer.ReadByte();
        battery = buffer.ReadByte();
        motor_one_online_error = buffer.ReadByte();
        motor_two_online_error = buffer.ReadByte();
        motor_one_overheat_error = buffer.ReadByte();
        motor_two_overheat_error = buffer.ReadByte();
        low_battery_warning = buffer.ReadByte();
        low_battery_warning_threshold = buffer.ReadByte();
        battery_renew_threshold = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // One byte per member: 13 × 1 = 13.
        return 13;
    }
}
