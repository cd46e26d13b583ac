// S -> C, 10134. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientSHIELDDATA : S1ProtoBase
{
    public byte redHasShield;
    public byte blueHasShield;
    public int redShield;
    public int blueShield;
    public int shieldMax;

    /// <summary>
    /// The two flag bytes come first, then the three ints; UnPack reads them in the same order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(redHasShield);
        buffer.WriteByte(blueHasShield);
        buffer.WriteInt(redShield);
        buffer.WriteInt(blueShield);
        buffer.WriteInt(shieldMax);
    }

    /// <summary>
    /// Returns this once all 14 bytes are consumed.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        redHasShield = buffer.ReadByte();
        blueHasShield = buffer.ReadByte();
        redShield = buffer.ReadInt();
        blueShield = buffer.ReadInt();
        shieldMax = buffer.ReadInt();
        return this;
    }

    /// <summary>
    /// 14 = 2 bytes for the flags + 3 × 4 for redShield, blueShield and shieldMax.
    /// </summary>
    public override int GetSize()
    {
        return 14;
    }
}
