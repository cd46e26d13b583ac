// S -> C. No struct states this message: members in the order ProtoManager sets them.
public class S1ProtoTechnicalPauseInfoNotify : S1ProtoBase
{
    /// <summary>
    /// The six counters and flags are one byte each, the two maxima are 16-bit signed and
    /// PausedDuration is 32-bit unsigned.
    /// </summary>
    public byte PauseSide;
    public byte PauseTimeType;
    public byte RedShortPauseLeftCount;
    public byte RedLongPauseLeftCount;
    public byte BlueShortPauseLeftCount;
    public byte BlueLongPauseLeftCount;
    public short LongPauseMax;
    public short ShortPauseMax;
    public uint PausedDuration;

    /// <summary>
    /// Fields are written in declaration order, and UnPack reads them back in that same order and
    /// width; changing either one alone shifts every later field.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(PauseSide);
        buffer.WriteByte(PauseTimeType);
        buffer.WriteByte(RedShortPauseLeftCount);
        buffer.WriteByte(RedLongPauseLeftCount);
        buffer.WriteByte(BlueShortPauseLeftCount);
        buffer.WriteByte(BlueLongPauseLeftCount);
        buffer.WriteShort(LongPauseMax);
        buffer.WriteShort(ShortPauseMax);
        buffer.WriteUInt(PausedDuration);
    }

    /// <summary>
    /// Fills this instance from the buffer and returns it; the header is not read.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        PauseSide = buffer.ReadByte();
        PauseTimeType = buffer.ReadByte();
        RedShortPauseLeftCount = buffer.ReadByte();
        RedLongPauseLeftCount = buffer.ReadByte();
        BlueShortPauseLeftCount = buffer.ReadByte();
        BlueLongPauseLeftCount = buffer.ReadByte();
        LongPauseMax = buffer.ReadShort();
        ShortPauseMax = buffer.ReadShort();
        PausedDuration = buffer.ReadUInt();
        return this;
    }

    public override int GetSize()
    {
        // Matches the field widths: six bytes + two shorts × 2 + one uint × 4 = 14.
        return 14;
    }
}
