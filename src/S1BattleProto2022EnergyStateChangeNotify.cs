// S -> C, 10140. Wire order of RuneNotify.
public class S1BattleProto2022EnergyStateChangeNotify : S1ProtoBase
{
    public byte runeId;
    public byte state;
    public byte RingSum;
    public ushort AtkBuffVal;
    public byte DefBuffVal;
    public byte BeforeState;
    public byte BaseDefBuffVal;
    public byte OutpostDefBuffVal;
    public ushort coolBuffVal;
    public float averageRing;
    public byte hitArmorCnt;
    public byte buffDuration;

    /// <summary>
    /// averageRing is the only float: 4 bytes after coolBuffVal and before the two trailing bytes.
    /// AtkBuffVal and coolBuffVal are the only 2-byte fields.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(runeId);
        buffer.WriteByte(state);
        buffer.WriteByte(RingSum);
        buffer.WriteUShort(AtkBuffVal);
        buffer.WriteByte(DefBuffVal);
        buffer.WriteByte(BeforeState);
        buffer.WriteByte(BaseDefBuffVal);
        buffer.WriteByte(OutpostDefBuffVal);
        buffer.WriteUShort(coolBuffVal);
        buffer.WriteFloat(averageRing);
        buffer.WriteByte(hitArmorCnt);
        buffer.WriteByte(buffDuration);
    }

    /// <summary>
    /// Reads the fields in exactly the order Pack writes them, into this instance, and returns the
    /// same object. A mismatch here misreads averageRing's 4 bytes and every field after them.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        runeId = buffer.ReadByte();
        state = buffer.ReadByte();
        RingSum = buffer.ReadByte();
        AtkBuffVal = buffer.ReadUShort();
        DefBuffVal = buffer.ReadByte();
        BeforeState = buffer.ReadByte();
        BaseDefBuffVal = buffer.ReadByte();
        OutpostDefBuffVal = buffer.ReadByte();
        coolBuffVal = buffer.ReadUShort();
        averageRing = buffer.ReadFloat();
        hitArmorCnt = buffer.ReadByte();
        buffDuration = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Traced from Pack: runeId, state, RingSum 3 bytes + AtkBuffVal 2 + four single bytes 4 +
        // coolBuffVal 2 + averageRing 4 + hitArmorCnt, buffDuration 2 = 17.
        return 17;
    }
}
