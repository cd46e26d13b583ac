// S -> C, 10242. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientSeverAlertNotify : S1ProtoBase
{
    public int yellowRateWarningCount;
    public int redRateWarningCount;
    public uint lastYellowTimestamp;
    public uint lastRedTimestamp;
    public int lastYellowGameLeftTime;
    public int lastRedGameLeftTime;
    public byte currAlertLevel;
    public byte getQingflowData;
    public byte lineupError;
    public byte isCheckGolf;

    /// <summary>
    /// The first six members are 4 bytes each: the two timestamp members are written as unsigned
    /// and the rest as signed. The four single bytes follow.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(yellowRateWarningCount);
        buffer.WriteInt(redRateWarningCount);
        buffer.WriteUInt(lastYellowTimestamp);
        buffer.WriteUInt(lastRedTimestamp);
        buffer.WriteInt(lastYellowGameLeftTime);
        buffer.WriteInt(lastRedGameLeftTime);
        buffer.WriteByte(currAlertLevel);
        buffer.WriteByte(getQingflowData);
        buffer.WriteByte(lineupError);
        buffer.WriteByte(isCheckGolf);
    }

    /// <summary>
    /// Reads the same widths in the same order as Pack. A signed/unsigned mismatch between the two
    /// would reinterpret values that have the top bit set.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        yellowRateWarningCount = buffer.ReadInt();
        redRateWarningCount = buffer.ReadInt();
        lastYellowTimestamp = buffer.ReadUInt();
        lastRedTimestamp = buffer.ReadUInt();
        lastYellowGameLeftTime = buffer.ReadInt();
        lastRedGameLeftTime = buffer.ReadInt();
        currAlertLevel = buffer.ReadByte();
        getQingflowData = buffer.ReadByte();
        lineupError = buffer.ReadByte();
        isCheckGolf = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 28 = 6 × 4 for the counts, timestamps and left times + 4 × 1 for the trailing bytes.
    /// </summary>
    public override int GetSize()
    {
        return 28;
    }
}
