// S -> C, 10236. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2023ExchangeProErrorInfoNotify : S1ProtoBase
{
    public byte TeamId;
    public byte IsOnline;
    public ushort ArmErrorCode;
    public byte RfidErrorCode;
    public byte RunningState;
    public byte Ir1State;
    public byte Ir2State;
    public byte Ir3State;
    public byte IrErrorCode;
    public short TempAlertVal;
    public short TempRmMotorRoll;
    public short TempRmMotorPitch;
    public short TempRmMotorPush;
    public byte MotorRollState;
    public byte MotorPitchState;
    public byte MotorPushState;
    public byte IsSoftwareEmergencyState;
    public byte IsHardwareEmergencyState;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(TeamId);
        buffer.WriteByte(IsOnline);
        // ArmErrorCode is the only unsigned 2-byte field here; the four temperature fields are
        // signed.
        buffer.WriteUShort(ArmErrorCode);
        buffer.WriteByte(RfidErrorCode);
        buffer.WriteByte(RunningState);
        buffer.WriteByte(Ir1State);
        buffer.WriteByte(Ir2State);
        buffer.WriteByte(Ir3State);
        buffer.WriteByte(IrErrorCode);
        // The temperatures are signed shorts, so readings below zero keep their sign across the
        // wire.
        buffer.WriteShort(TempAlertVal);
        buffer.WriteShort(TempRmMotorRoll);
        buffer.WriteShort(TempRmMotorPitch);
        buffer.WriteShort(TempRmMotorPush);
        buffer.WriteByte(MotorRollState);
        buffer.WriteByte(MotorPitchState);
        buffer.WriteByte(MotorPushState);
        buffer.WriteByte(IsSoftwareEmergencyState);
        buffer.WriteByte(IsHardwareEmergencyState);
    }

    /// <summary>
    /// UnPack must read the fields in Pack's order and widths; one moved or resized field shifts
    /// every field after it.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TeamId = buffer.ReadByte();
        IsOnline = buffer.ReadByte();
        ArmErrorCode = buffer.ReadUShort();
        RfidErrorCode = buffer.ReadByte();
        RunningState = buffer.ReadByte();
        Ir1State = buffer.ReadByte();
        Ir2State = buffer.ReadByte();
        Ir3State = buffer.ReadByte();
        IrErrorCode = buffer.ReadByte();
        TempAlertVal = buffer.ReadShort();
        TempRmMotorRoll = buffer.ReadShort();
        TempRmMotorPitch = buffer.ReadShort();
        TempRmMotorPush = buffer.ReadShort();
        MotorRollState = buffer.ReadByte();
        MotorPitchState = buffer.ReadByte();
        MotorPushState = buffer.ReadByte();
        IsSoftwareEmergencyState = buffer.ReadByte();
        IsHardwareEmergencyState = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Thirteen single bytes, ArmErrorCode's 2 and four shorts of 2: 13 + 2 + 8 = 23. It must
        // change with any field's type.
        return 23;
    }
}
