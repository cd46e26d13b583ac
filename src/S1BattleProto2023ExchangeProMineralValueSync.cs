// S -> C, 10254. Wire order of ExchangeProMineralValueSync.
public class S1BattleProto2023ExchangeProMineralValueSync : S1ProtoBase
{
    public byte RobotId;
    public float CurUseTime;
    public float PunishTime;
    public float PunishMaxTime;
    public ushort SilverCurValue;
    public ushort SilverMaxValue;
    public ushort GoldCurValue;
    public ushort GoldMaxValue;
    public ushort Level4TimeLimit;
    public byte Level4FirstMineralType;
    public byte Level4SecondMineralType;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(RobotId);
        // Each float goes out as 4 bytes.
        buffer.WriteFloat(CurUseTime);
        buffer.WriteFloat(PunishTime);
        buffer.WriteFloat(PunishMaxTime);
        buffer.WriteUShort(SilverCurValue);
        buffer.WriteUShort(SilverMaxValue);
        buffer.WriteUShort(GoldCurValue);
        buffer.WriteUShort(GoldMaxValue);
        buffer.WriteUShort(Level4TimeLimit);
        buffer.WriteByte(Level4FirstMineralType);
        buffer.WriteByte(Level4SecondMineralType);
    }

    /// <summary>
    /// The Silver and Gold pairs share a width, so reading them in swapped order would still parse
    /// but swap the values.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        RobotId = buffer.ReadByte();
        CurUseTime = buffer.ReadFloat();
        PunishTime = buffer.ReadFloat();
        PunishMaxTime = buffer.ReadFloat();
        SilverCurValue = buffer.ReadUShort();
        SilverMaxValue = buffer.ReadUShort();
        GoldCurValue = buffer.ReadUShort();
        GoldMaxValue = buffer.ReadUShort();
        Level4TimeLimit = buffer.ReadUShort();
        Level4FirstMineralType = buffer.ReadByte();
        Level4SecondMineralType = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // One byte, three floats of 4, five ushorts of 2, two bytes: 1 + 12 + 10 + 2 = 25.
        return 25;
    }
}
