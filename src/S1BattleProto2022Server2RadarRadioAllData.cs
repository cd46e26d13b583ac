/*
 * Carries one radar broadcast as six parts laid end to end on the wire: robot positions, HP,
 * bullets, resources, buffs and a length-prefixed key. The outer message's Pack, UnPack and
 * GetSize call the parts in the same fixed order on one shared buffer, so each part's reads begin
 * where the previous part stopped. The first five parts have fixed sizes that add up to 99 bytes.
 * Only the key part varies, through its own leading length byte. UnPack fills the part objects the
 * message already holds instead of making new ones.
 */
using System.Collections.Generic;

// S -> C, 10318. No struct states this message: the parts in the order ProtoManager fills them,
// each created with the message.
public class S1BattleProto2022Server2RadarRadioAllData : S1ProtoBase
{
    /// <summary>
    /// Declaration order here is only for reading. The wire order is fixed by the call order in
    /// Pack and UnPack below.
    /// </summary>
    public S1BattleProto2022RadarRadioPositionInfo positionInfo = new S1BattleProto2022RadarRadioPositionInfo();
    public S1BattleProto2022RadarRadioHpInfo hpInfo = new S1BattleProto2022RadarRadioHpInfo();
    public S1BattleProto2022RadarRadioBulletsInfo bulletsInfo = new S1BattleProto2022RadarRadioBulletsInfo();
    public S1BattleProto2022RadarRadioResourceInfo resourceInfo = new S1BattleProto2022RadarRadioResourceInfo();
    public S1BattleProto2022RadarRadioBuffInfo buffInfo = new S1BattleProto2022RadarRadioBuffInfo();
    public S1BattleProto2022RadarRadioSecretKeyInfo secretKeyInfo = new S1BattleProto2022RadarRadioSecretKeyInfo();

    /// <summary>
    /// Each part writes straight into the same buffer with no separator or per-part length, so a
    /// part that writes more or fewer bytes than its GetSize reports misplaces everything after it.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        positionInfo.Pack(buffer);
        hpInfo.Pack(buffer);
        bulletsInfo.Pack(buffer);
        resourceInfo.Pack(buffer);
        buffInfo.Pack(buffer);
        secretKeyInfo.Pack(buffer);
    }

    /// <summary>
    /// The values each part's UnPack returns are not used, because each part fills itself in place.
    /// Order matters: reading buffInfo before resourceInfo, for example, would decode the resource
    /// bytes as buffs.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        positionInfo.UnPack(header, buffer);
        hpInfo.UnPack(header, buffer);
        bulletsInfo.UnPack(header, buffer);
        resourceInfo.UnPack(header, buffer);
        buffInfo.UnPack(header, buffer);
        secretKeyInfo.UnPack(header, buffer);
        return this;
    }

    public override int GetSize()
    {
        // 99 is the sum of the fixed parts: 24 positions + 12 HP + 10 bullets + 17 resources + 36
        // buffs. The key part adds 1 + dataLen. With the default dataLen that gives 99 + 7 = 106,
        // and after UnPack it follows whatever length byte was read.
        return 99 + secretKeyInfo.GetSize();
    }
}

// positionInfo of S1BattleProto2022Server2RadarRadioAllData.
public class S1BattleProto2022RadarRadioPositionInfo : S1ProtoBase
{
    /// <summary>
    /// Six robots, each an x then a y ushort. Unlike the mark message, there is no state byte
    /// between robots.
    /// </summary>
    public ushort HeroPosX;
    public ushort HeroPosY;
    public ushort EngineerPosX;
    public ushort EngineerPosY;
    public ushort Infan3PosX;
    public ushort Infan3PosY;
    public ushort Infan4PosX;
    public ushort Infan4PosY;
    public ushort UavPosX;
    public ushort UavPosY;
    public ushort SentryPosX;
    public ushort SentryPosY;

    /// <summary>
    /// Writes x before y for each robot in the order Hero, Engineer, Infan3, Infan4, Uav, Sentry.
    /// UnPack relies on that same order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(HeroPosX);
        buffer.WriteUShort(HeroPosY);
        buffer.WriteUShort(EngineerPosX);
        buffer.WriteUShort(EngineerPosY);
        buffer.WriteUShort(Infan3PosX);
        buffer.WriteUShort(Infan3PosY);
        buffer.WriteUShort(Infan4PosX);
        buffer.WriteUShort(Infan4PosY);
        buffer.WriteUShort(UavPosX);
        buffer.WriteUShort(UavPosY);
        buffer.WriteUShort(SentryPosX);
        buffer.WriteUShort(SentryPosY);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        HeroPosX = buffer.ReadUShort();
        HeroPosY = buffer.ReadUShort();
        EngineerPosX = buffer.ReadUShort();
        EngineerPosY = buffer.ReadUShort();
        Infan3PosX = buffer.ReadUShort();
        Infan3PosY = buffer.ReadUShort();
        Infan4PosX = buffer.ReadUShort();
        Infan4PosY = buffer.ReadUShort();
        UavPosX = buffer.ReadUShort();
        UavPosY = buffer.ReadUShort();
        SentryPosX = buffer.ReadUShort();
        SentryPosY = buffer.ReadUShort();
        return this;
    }

    public override int GetSize()
    {
        // 12 ushorts × 2 bytes = 24.
        return 24;
    }
}

// hpInfo of S1BattleProto2022Server2RadarRadioAllData.
public class S1BattleProto2022RadarRadioHpInfo : S1ProtoBase
{
    /// <summary>
    /// Six ushort slots in a fixed order. The fifth slot, Rsv0, belongs to no named robot, but it
    /// still occupies 2 bytes.
    /// </summary>
    public ushort HeroHp;
    public ushort EngineerHp;
    public ushort Infan3Hp;
    public ushort Infan4Hp;
    /// <summary>
    /// Rsv0 must stay in place even if unused, because removing it would move SentryHp from offset
    /// 10 to offset 8 and shorten the part to 10 bytes.
    /// </summary>
    public ushort Rsv0;
    public ushort SentryHp;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(HeroHp);
        buffer.WriteUShort(EngineerHp);
        buffer.WriteUShort(Infan3Hp);
        buffer.WriteUShort(Infan4Hp);
        buffer.WriteUShort(Rsv0);
        buffer.WriteUShort(SentryHp);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        HeroHp = buffer.ReadUShort();
        EngineerHp = buffer.ReadUShort();
        Infan3Hp = buffer.ReadUShort();
        Infan4Hp = buffer.ReadUShort();
        Rsv0 = buffer.ReadUShort();
        SentryHp = buffer.ReadUShort();
        return this;
    }

    public override int GetSize()
    {
        // 6 ushorts × 2 bytes = 12, Rsv0 included.
        return 12;
    }
}

// bulletsInfo of S1BattleProto2022Server2RadarRadioAllData.
public class S1BattleProto2022RadarRadioBulletsInfo : S1ProtoBase
{
    /// <summary>
    /// Five robots only, with no Engineer entry, so Uav's count follows Infan4's directly on the
    /// wire.
    /// </summary>
    public ushort HeroBullet;
    public ushort Infan3Bullet;
    public ushort Infan4Bullet;
    public ushort UavBullet;
    public ushort SentryBullet;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(HeroBullet);
        buffer.WriteUShort(Infan3Bullet);
        buffer.WriteUShort(Infan4Bullet);
        buffer.WriteUShort(UavBullet);
        buffer.WriteUShort(SentryBullet);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        HeroBullet = buffer.ReadUShort();
        Infan3Bullet = buffer.ReadUShort();
        Infan4Bullet = buffer.ReadUShort();
        UavBullet = buffer.ReadUShort();
        SentryBullet = buffer.ReadUShort();
        return this;
    }

    public override int GetSize()
    {
        // 5 ushorts × 2 bytes = 10.
        return 10;
    }
}

// resourceInfo of S1BattleProto2022Server2RadarRadioAllData.
public class S1BattleProto2022RadarRadioResourceInfo : S1ProtoBase
{
    /// <summary>
    /// The two gold values come first as ushorts (0 to 65535). Each status after them is a single
    /// byte.
    /// </summary>
    public ushort LeftGold;
    public ushort TotalGold;
    public byte SupplyAreaStatus;
    public byte CentralHighlandStatus;
    public byte TrapezoidHighlandStatus;
    public byte FortressStatus;
    public byte OutpostStatus;
    public byte BaseBuffStatus;
    public byte EnemySidePreRampTunnelStatusl;
    public byte EnemySidePostRampTunnelStatus;
    public byte OurSidePreRampTunnelStatus;
    public byte OurSidePostRampTunnelStatus;
    public byte EnemyHighlandUpperModuleStatus;
    public byte EnemyRampUpperModuleStatus;
    public byte EnemyRoadUpperModuleStatus;

    public override void Pack(ByteBuffer buffer)
    {
        // The gold pair takes the first 4 bytes. The 13 status bytes that follow keep declaration
        // order exactly, including the field spelled EnemySidePreRampTunnelStatusl.
        buffer.WriteUShort(LeftGold);
        buffer.WriteUShort(TotalGold);
        buffer.WriteByte(SupplyAreaStatus);
        buffer.WriteByte(CentralHighlandStatus);
        buffer.WriteByte(TrapezoidHighlandStatus);
        buffer.WriteByte(FortressStatus);
        buffer.WriteByte(OutpostStatus);
        buffer.WriteByte(BaseBuffStatus);
        buffer.WriteByte(EnemySidePreRampTunnelStatusl);
        buffer.WriteByte(EnemySidePostRampTunnelStatus);
        buffer.WriteByte(OurSidePreRampTunnelStatus);
        buffer.WriteByte(OurSidePostRampTunnelStatus);
        buffer.WriteByte(EnemyHighlandUpperModuleStatus);
        buffer.WriteByte(EnemyRampUpperModuleStatus);
        buffer.WriteByte(EnemyRoadUpperModuleStatus);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        LeftGold = buffer.ReadUShort();
        TotalGold = buffer.ReadUShort();
        SupplyAreaStatus = buffer.ReadByte();
        CentralHighlandStatus = buffer.ReadByte();
        TrapezoidHighlandStatus = buffer.ReadByte();
        FortressStatus = buffer.ReadByte();
        OutpostStatus = buffer.ReadByte();
        BaseBuffStatus = buffer.ReadByte();
        EnemySidePreRampTunnelStatusl = buffer.ReadByte();
        EnemySidePostRampTunnelStatus = buffer.ReadByte();
        OurSidePreRampTunnelStatus = buffer.ReadByte();
        OurSidePostRampTunnelStatus = buffer.ReadByte();
        EnemyHighlandUpperModuleStatus = buffer.ReadByte();
        EnemyRampUpperModuleStatus = buffer.ReadByte();
        EnemyRoadUpperModuleStatus = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // LeftGold and TotalGold give 2 × 2 = 4, plus 13 status bytes, making 17.
        return 17;
    }
}

// buffInfo of S1BattleProto2022Server2RadarRadioAllData.
public class S1BattleProto2022RadarRadioBuffInfo : S1ProtoBase
{
    /// <summary>
    /// Five robots repeat one 7-byte pattern: heal byte, heat-cool ushort, defense byte,
    /// negative-defense byte, attack ushort. SentryCurrentFormType is one extra byte at the very
    /// end.
    /// </summary>
    public byte HeroHealBuff;
    public ushort HeroHeatCoolBuff;
    public byte HeroDefenseBuff;
    public byte HeroNegativeDefenseBuff;
    public ushort HeroAttackBuff;
    public byte EngineerHealBuff;
    public ushort EngineerHeatCoolBuff;
    public byte EngineerDefenseBuff;
    public byte EngineerNegativeDefenseBuff;
    public ushort EngineerAttackBuff;
    public byte Infantry3HealBuff;
    public ushort Infantry3HeatCoolBuff;
    public byte Infantry3DefenseBuff;
    public byte Infantry3NegativeDefenseBuff;
    public ushort Infantry3AttackBuff;
    public byte Infantry4HealBuff;
    public ushort Infantry4HeatCoolBuff;
    public byte Infantry4DefenseBuff;
    public byte Infantry4NegativeDefenseBuff;
    public ushort Infantry4AttackBuff;
    public byte SentryHealBuff;
    public ushort SentryHeatCoolBuff;
    public byte SentryDefenseBuff;
    public byte SentryNegativeDefenseBuff;
    public ushort SentryAttackBuff;
    public byte SentryCurrentFormType;

    /// <summary>
    /// Each robot's pattern alternates widths (1, 2, 1, 1, 2 bytes), so a width mistake in one
    /// write shifts all later robots rather than just one field.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(HeroHealBuff);
        buffer.WriteUShort(HeroHeatCoolBuff);
        buffer.WriteByte(HeroDefenseBuff);
        buffer.WriteByte(HeroNegativeDefenseBuff);
        buffer.WriteUShort(HeroAttackBuff);
        buffer.WriteByte(EngineerHealBuff);
        buffer.WriteUShort(EngineerHeatCoolBuff);
        buffer.WriteByte(EngineerDefenseBuff);
        buffer.WriteByte(EngineerNegativeDefenseBuff);
        buffer.WriteUShort(EngineerAttackBuff);
        buffer.WriteByte(Infantry3HealBuff);
        buffer.WriteUShort(Infantry3HeatCoolBuff);
        buffer.WriteByte(Infantry3DefenseBuff);
        buffer.WriteByte(Infantry3NegativeDefenseBuff);
        buffer.WriteUShort(Infantry3AttackBuff);
        buffer.WriteByte(Infantry4HealBuff);
        buffer.WriteUShort(Infantry4HeatCoolBuff);
        buffer.WriteByte(Infantry4DefenseBuff);
        buffer.WriteByte(Infantry4NegativeDefenseBuff);
        buffer.WriteUShort(Infantry4AttackBuff);
        buffer.WriteByte(SentryHealBuff);
        buffer.WriteUShort(SentryHeatCoolBuff);
        buffer.WriteByte(SentryDefenseBuff);
        buffer.WriteByte(SentryNegativeDefenseBuff);
        buffer.WriteUShort(SentryAttackBuff);
        buffer.WriteByte(SentryCurrentFormType);
    }

    /// <summary>
    /// Mirrors Pack width for width: ReadUShort exactly where Pack wrote a ushort, and ReadByte
    /// where it wrote a byte.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        HeroHealBuff = buffer.ReadByte();
        HeroHeatCoolBuff = buffer.ReadUShort();
        HeroDefenseBuff = buffer.ReadByte();
        HeroNegativeDefenseBuff = buffer.ReadByte();
        HeroAttackBuff = buffer.ReadUShort();
        EngineerHealBuff = buffer.ReadByte();
        EngineerHeatCoolBuff = buffer.ReadUShort();
        EngineerDefenseBuff = buffer.ReadByte();
        EngineerNegativeDefenseBuff = buffer.ReadByte();
        EngineerAttackBuff = buffer.ReadUShort();
        Infantry3HealBuff = buffer.ReadByte();
        Infantry3HeatCoolBuff = buffer.ReadUShort();
        Infantry3DefenseBuff = buffer.ReadByte();
        Infantry3NegativeDefenseBuff = buffer.ReadByte();
        Infantry3AttackBuff = buffer.ReadUShort();
        Infantry4HealBuff = buffer.ReadByte();
        Infantry4HeatCoolBuff = buffer.ReadUShort();
        Infantry4DefenseBuff = buffer.ReadByte();
        Infantry4NegativeDefenseBuff = buffer.ReadByte();
        Infantry4AttackBuff = buffer.ReadUShort();
        SentryHealBuff = buffer.ReadByte();
        SentryHeatCoolBuff = buffer.ReadUShort();
        SentryDefenseBuff = buffer.ReadByte();
        SentryNegativeDefenseBuff = buffer.ReadByte();
        SentryAttackBuff = buffer.ReadUShort();
        SentryCurrentFormType = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 5 robots × (1 + 2 + 1 + 1 + 2) = 5 × 7 = 35, plus SentryCurrentFormType's 1 byte, giving
        // 36.
        return 36;
    }
}

// secretKeyInfo of S1BattleProto2022Server2RadarRadioAllData. ProtoManager reads dataLen key bytes
// from the script without setting dataLen, so it starts at the 6 bytes of a key
// (StuCommunicationSubCmdRadarDecision.SecretKeyASCII).
public class S1BattleProto2022RadarRadioSecretKeyInfo : S1ProtoBase
{
    /// <summary>
    /// dataLen, not the list's Count, decides how many key bytes Pack writes and how big GetSize
    /// reports the part.
    /// </summary>
    public byte dataLen = 6;
    /// <summary>
    /// The list starts empty. Pack needs it to hold at least dataLen entries before it is called.
    /// </summary>
    public List<byte> SecretKeyASCII = new List<byte>();

    /// <summary>
    /// Writes the length byte, then exactly dataLen list entries. Entries beyond dataLen are not
    /// sent, and fewer entries than dataLen makes the List indexer throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(dataLen);
        for (int i = 0; i < dataLen; i++)
        {
            buffer.WriteByte(SecretKeyASCII[i]);
        }
    }

    /// <summary>
    /// The length comes from the wire and replaces the default, so a received 0 reads no key bytes
    /// and a received 255 reads 255.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        dataLen = buffer.ReadByte();
        for (int i = 0; i < dataLen; i++)
        {
            // Each byte read is added to the end of SecretKeyASCII, after any entries the list
            // already holds.
            SecretKeyASCII.Add(buffer.ReadByte());
        }
        return this;
    }

    public override int GetSize()
    {
        // One length byte plus the key bytes. For example, dataLen 6 gives 7, and dataLen 0 gives
        // 1.
        return 1 + dataLen;
    }
}
