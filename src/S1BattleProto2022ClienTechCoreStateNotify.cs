// S -> C, 10311. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClienTechCoreStateNotify : S1ProtoBase
{
    /// <summary>
    /// Each field is one wire value. The wire order comes from the Write calls in Pack and the Read
    /// calls in UnPack, not from the order declared here, so reordering these lines alone changes
    /// nothing on the wire.
    /// </summary>
    public byte robot_id;
    public byte is_online;
    public byte techcore_level;
    public byte max_level;
    public byte can_exchange_levels;
    /// <summary>
    /// Six floats in a row, x, y, z, then pitch, roll, yaw, read and written in exactly this order
    /// right after the five leading bytes.
    /// </summary>
    public float x;
    public float y;
    public float z;
    public float pitch;
    public float roll;
    public float yaw;
    public ushort position_uid;
    public byte state;
    public byte putin_state;
    public byte move_state;
    public byte rotate_state;
    public byte be_robbed;
    public byte is_assembly_area;
    /// <summary>
    /// Start of a run of seven ushorts written back to back, ending at
    /// fix_buffer_time_to_be_robbed.
    /// </summary>
    public ushort leave_assembly_countdown;
    public ushort fix_timegap_both_complete;
    public ushort left_timegap_both_complete;
    public ushort fix_exchange_time_in_max_level;
    public ushort left_time_in_max_level;
    public ushort left_buffer_time_to_be_robbed;
    public ushort fix_buffer_time_to_be_robbed;
    public byte success_times_for_lv1;
    public byte success_times_for_lv2;
    public byte success_times_for_lv3;
    public byte success_times_for_lv4;
    public ushort magnet_current;
    public byte move_compensation_motor_temperature;
    public byte rotation_compensation_motor_temperature;
    public byte magnet_is_open;
    public byte is_exchanging;
    public ushort left_time_step1_for_cooperate;
    public ushort left_time_step2_for_cooperate;
    public ushort left_time_step3_for_cooperate;
    public ushort fix_sync_time_fo_cooperate;
    /// <summary>
    /// The one signed 32-bit member of the message; every other multi-byte integer here is a
    /// ushort.
    /// </summary>
    public int left_penalty_time_to_start_cooperate;
    public byte is_enemy_not_ready_to_coopertate;
    public byte cooperate_soft_stop_duration;
    public byte cooperate_soft_stop_duration_max;
    /// <summary>
    /// Last member on the wire; a member added after it must be written after it in Pack, read
    /// after it in UnPack and counted in GetSize.
    /// </summary>
    public ushort error_code;

    /// <summary>
    /// Writes all 43 members in one fixed sequence with no count or tag between them, so the
    /// receiver can split them only by knowing this exact order and the width of each value.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robot_id);
        buffer.WriteByte(is_online);
        buffer.WriteByte(techcore_level);
        buffer.WriteByte(max_level);
        buffer.WriteByte(can_exchange_levels);
        // The floats begin after five single bytes, so x sits at body offset 5 when robot_id is at
        // offset 0.
        buffer.WriteFloat(x);
        buffer.WriteFloat(y);
        buffer.WriteFloat(z);
        buffer.WriteFloat(pitch);
        buffer.WriteFloat(roll);
        buffer.WriteFloat(yaw);
        buffer.WriteUShort(position_uid);
        buffer.WriteByte(state);
        buffer.WriteByte(putin_state);
        buffer.WriteByte(move_state);
        buffer.WriteByte(rotate_state);
        buffer.WriteByte(be_robbed);
        buffer.WriteByte(is_assembly_area);
        buffer.WriteUShort(leave_assembly_countdown);
        buffer.WriteUShort(fix_timegap_both_complete);
        buffer.WriteUShort(left_timegap_both_complete);
        buffer.WriteUShort(fix_exchange_time_in_max_level);
        buffer.WriteUShort(left_time_in_max_level);
        buffer.WriteUShort(left_buffer_time_to_be_robbed);
        buffer.WriteUShort(fix_buffer_time_to_be_robbed);
        buffer.WriteByte(success_times_for_lv1);
        buffer.WriteByte(success_times_for_lv2);
        buffer.WriteByte(success_times_for_lv3);
        buffer.WriteByte(success_times_for_lv4);
        buffer.WriteUShort(magnet_current);
        buffer.WriteByte(move_compensation_motor_temperature);
        buffer.WriteByte(rotation_compensation_motor_temperature);
        buffer.WriteByte(magnet_is_open);
        buffer.WriteByte(is_exchanging);
        buffer.WriteUShort(left_time_step1_for_cooperate);
        buffer.WriteUShort(left_time_step2_for_cooperate);
        buffer.WriteUShort(left_time_step3_for_cooperate);
        buffer.WriteUShort(fix_sync_time_fo_cooperate);
        // Must stay WriteInt to match ReadInt in UnPack; changing either to a ushort call shifts
        // every later member.
        buffer.WriteInt(left_penalty_time_to_start_cooperate);
        buffer.WriteByte(is_enemy_not_ready_to_coopertate);
        buffer.WriteByte(cooperate_soft_stop_duration);
        buffer.WriteByte(cooperate_soft_stop_duration_max);
        buffer.WriteUShort(error_code);
    }

    /// <summary>
    /// Reads the members back in the same order Pack writes them, overwriting every field, and
    /// returns this instance so a caller holding an S1ProtoBase can cast it to this type.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robot_id = buffer.ReadByte();
        is_online = buffer.ReadByte();
        techcore_level = buffer.ReadByte();
        max_level = buffer.ReadByte();
        can_exchange_levels = buffer.ReadByte();
        x = buffer.ReadFloat();
        y = buffer.ReadFloat();
        z = buffer.ReadFloat();
        pitch = buffer.ReadFloat();
        roll = buffer.ReadFloat();
        yaw = buffer.ReadFloat();
        position_uid = buffer.ReadUShort();
        state = buffer.ReadByte();
        putin_state = buffer.ReadByte();
        move_state = buffer.ReadByte();
        rotate_state = buffer.ReadByte();
        be_robbed = buffer.ReadByte();
        is_assembly_area = buffer.ReadByte();
        leave_assembly_countdown = buffer.ReadUShort();
        fix_timegap_both_complete = buffer.ReadUShort();
        left_timegap_both_complete = buffer.ReadUShort();
        fix_exchange_time_in_max_level = buffer.ReadUShort();
        left_time_in_max_level = buffer.ReadUShort();
        left_buffer_time_to_be_robbed = buffer.ReadUShort();
        fix_buffer_time_to_be_robbed = buffer.ReadUShort();
        success_times_for_lv1 = buffer.ReadByte();
        success_times_for_lv2 = buffer.ReadByte();
        success_times_for_lv3 = buffer.ReadByte();
        success_times_for_lv4 = buffer.ReadByte();
        magnet_current = buffer.ReadUShort();
        move_compensation_motor_temperature = buffer.ReadByte();
        rotation_compensation_motor_temperature = buffer.ReadByte();
        magnet_is_open = buffer.ReadByte();
        is_exchanging = buffer.ReadByte();
        left_time_step1_for_cooperate = buffer.ReadUShort();
        left_time_step2_for_cooperate = buffer.ReadUShort();
        left_time_step3_for_cooperate = buffer.ReadUShort();
        fix_sync_time_fo_cooperate = buffer.ReadUShort();
        left_penalty_time_to_start_cooperate = buffer.ReadInt();
        is_enemy_not_ready_to_coopertate = buffer.ReadByte();
        cooperate_soft_stop_duration = buffer.ReadByte();
        cooperate_soft_stop_duration_max = buffer.ReadByte();
        error_code = buffer.ReadUShort();
        return this;
    }

    /// <summary>
    /// The size is constant because no member has a variable length.
    /// </summary>
    public override int GetSize()
    {
        // 78 = 5 bytes + 6 floats (24) + 1 ushort (2) + 6 bytes + 7 ushorts (14) + 4 bytes + 1
        // ushort (2) + 4 bytes + 4 ushorts (8) + 1 int (4) + 3 bytes + 1 ushort (2). Any member
        // added to Pack must be added here too.
        return 78;
    }
}
