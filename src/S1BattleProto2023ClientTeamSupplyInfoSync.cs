// S -> C, 10216. Wire order of TeamSupplyInfoSync.
public class S1BattleProto2023ClientTeamSupplyInfoSync : S1ProtoBase
{
    public byte Teamid;
    public byte ExchangeSmallBulletPackageCount;
    public byte ExchangeBigBulletPackageCount;
    public byte ExchangeRemoteHealCount;
    public byte SentryRemainRevivalCount;
    /// <summary>
    /// The six prices are 4-byte floats and the two package bullet counts are 4-byte ints. After
    /// the five leading bytes, every field is 4 bytes wide.
    /// </summary>
    public float SmallBulletPackageUnitPrice;
    public float BigBulletPackageUnitPrice;
    public float BigBulletUnitPrice;
    public float SmallBulletUnitPrice;
    public float CurrentRemoteHealPrice;
    public float SentryControlPrice;
    public int SmallBulletPackageBulletNum;
    public int BigBulletPackageBulletNum;

    /// <summary>
    /// The order is five bytes, six floats, two ints. Two floats swapped here would exchange their
    /// prices on the receiving side, since any 4 bytes decode as a float.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(Teamid);
        buffer.WriteByte(ExchangeSmallBulletPackageCount);
        buffer.WriteByte(ExchangeBigBulletPackageCount);
        buffer.WriteByte(ExchangeRemoteHealCount);
        buffer.WriteByte(SentryRemainRevivalCount);
        buffer.WriteFloat(SmallBulletPackageUnitPrice);
        buffer.WriteFloat(BigBulletPackageUnitPrice);
        buffer.WriteFloat(BigBulletUnitPrice);
        buffer.WriteFloat(SmallBulletUnitPrice);
        buffer.WriteFloat(CurrentRemoteHealPrice);
        buffer.WriteFloat(SentryControlPrice);
        buffer.WriteInt(SmallBulletPackageBulletNum);
        buffer.WriteInt(BigBulletPackageBulletNum);
    }

    /// <summary>
    /// Must read the exact types and order Pack writes. Reading one of the int counts as a float,
    /// for instance, would keep the size right but turn the count into an unrelated number.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Teamid = buffer.ReadByte();
        ExchangeSmallBulletPackageCount = buffer.ReadByte();
        ExchangeBigBulletPackageCount = buffer.ReadByte();
        ExchangeRemoteHealCount = buffer.ReadByte();
        SentryRemainRevivalCount = buffer.ReadByte();
        SmallBulletPackageUnitPrice = buffer.ReadFloat();
        BigBulletPackageUnitPrice = buffer.ReadFloat();
        BigBulletUnitPrice = buffer.ReadFloat();
        SmallBulletUnitPrice = buffer.ReadFloat();
        CurrentRemoteHealPrice = buffer.ReadFloat();
        SentryControlPrice = buffer.ReadFloat();
        SmallBulletPackageBulletNum = buffer.ReadInt();
        BigBulletPackageBulletNum = buffer.ReadInt();
        return this;
    }

    public override int GetSize()
    {
        // 5 single bytes + 6 floats × 4 + 2 ints × 4 = 5 + 24 + 8 = 37.
        return 37;
    }
}
