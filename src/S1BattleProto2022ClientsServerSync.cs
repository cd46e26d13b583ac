/*
 * Carries three floats, a counted list of team records, a counted list of robot records, then an
 * int and a byte. Each record type writes and reads itself against the same buffer as the outer
 * message. S1BattleProto2022ClientRobotSyncData in turn hands its damage breakdown to
 * S1BattleProto2022ClientHpChangeDetailVal, so one outer Pack or UnPack call walks three levels of
 * nesting in a single forward pass. Every record has a fixed size (46, 237 and 52 bytes), which
 * lets the outer GetSize compute the total from the two counts alone.
 */
using System.Collections.Generic;

// S -> C, 10056. Wire order of ServerSync, each list behind its count.
public class S1BattleProto2022ClientsServerSync : S1ProtoBase
{
    public float PassTime;
    public float LeftTime;
    public float CenterPointCoolTime;
    /// <summary>
    /// The count written before the team records. Pack loops to this value, not TeamInfos.Count, so
    /// set it to match the list first.
    /// </summary>
    public int TeamInfosLen;
    public List<S1BattleProto2022ClientTeamInfo> TeamInfos = new List<S1BattleProto2022ClientTeamInfo>();
    /// <summary>
    /// The same rule applies to the robot list: Pack indexes RobotsSyncDatas up to this value, and
    /// a value beyond the list's size throws.
    /// </summary>
    public int RobotsSyncDatasLen;
    public List<S1BattleProto2022ClientRobotSyncData> RobotsSyncDatas = new List<S1BattleProto2022ClientRobotSyncData>();
    /// <summary>
    /// curProgress and isPaused follow both lists, so a reader reaches them only after walking
    /// every record. With 2 teams and 3 robots, curProgress starts at byte 12 + 4 + 92 + 4 + 711 =
    /// 823.
    /// </summary>
    public int curProgress;
    public byte isPaused;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteFloat(PassTime);
        buffer.WriteFloat(LeftTime);
        buffer.WriteFloat(CenterPointCoolTime);
        buffer.WriteInt(TeamInfosLen);
        // Teams are written back to back, and each TeamInfo.Pack adds 46 bytes to the buffer.
        for (int i = 0; i < TeamInfosLen; i++)
        {
            TeamInfos[i].Pack(buffer);
        }
        buffer.WriteInt(RobotsSyncDatasLen);
        // The robot count comes after all the team records, so a reader finds it only by first
        // passing TeamInfosLen × 46 bytes.
        for (int i = 0; i < RobotsSyncDatasLen; i++)
        {
            RobotsSyncDatas[i].Pack(buffer);
        }
        buffer.WriteInt(curProgress);
        buffer.WriteByte(isPaused);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        PassTime = buffer.ReadFloat();
        LeftTime = buffer.ReadFloat();
        CenterPointCoolTime = buffer.ReadFloat();
        TeamInfosLen = buffer.ReadInt();
        // Appends a fresh record per team, so on a new object the list ends with exactly
        // TeamInfosLen entries. A count of 0 reads nothing and goes straight to the robot count.
        for (int i = 0; i < TeamInfosLen; i++)
        {
            TeamInfos.Add((S1BattleProto2022ClientTeamInfo)new S1BattleProto2022ClientTeamInfo().UnPack(header, buffer));
        }
        RobotsSyncDatasLen = buffer.ReadInt();
        for (int i = 0; i < RobotsSyncDatasLen; i++)
        {
            // Each RobotSyncData.UnPack consumes 237 bytes, including the nested 52-byte damage
            // block.
            RobotsSyncDatas.Add((S1BattleProto2022ClientRobotSyncData)new S1BattleProto2022ClientRobotSyncData().UnPack(header, buffer));
        }
        curProgress = buffer.ReadInt();
        isPaused = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 25 = three floats (12) + two counts (8) + curProgress (4) + isPaused (1). With 2 teams
        // and 3 robots: 25 + 2 × 46 + 3 × 237 = 25 + 92 + 711 = 828 bytes.
        return 25 + TeamInfosLen * 46 + RobotsSyncDatasLen * 237;
    }
}

// One team of S1BattleProto2022ClientsServerSync. TeamInfo states no fields: members in the
// order ProtoManager sets them.
public class S1BattleProto2022ClientTeamInfo : S1ProtoBase
{
    public uint TotalHP;
    public uint CurrentHP;
    public ushort Warning1Count;
    public ushort Warning2Count;
    public ushort Warning3Count;
    public ushort TotalHurt;
    public short BigBulletAvailableNum;
    public short BigBulletQuotaNum;
    public short BigBulletCanBuyNum;
    public short SmallBulletAvailableNum;
    public short SmallBulletQuotaNum;
    public short SmallBulletCanBuyNum;
    public ushort AirSupportNum;
    public uint BloodPack;
    public uint CenterPointEnergy;
    public int TeamAvaliableCoinsNum;
    public int TotalCoins;

    /// <summary>
    /// Widths run 4, 4, then ten 2-byte values (four unsigned, then six signed), then
    /// AirSupportNum's 2 bytes and four 4-byte values. The signed shorts use WriteShort and
    /// ReadShort and the ushorts use the unsigned pair, and the two sides must stay matched.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUInt(TotalHP);
        buffer.WriteUInt(CurrentHP);
        buffer.WriteUShort(Warning1Count);
        buffer.WriteUShort(Warning2Count);
        buffer.WriteUShort(Warning3Count);
        buffer.WriteUShort(TotalHurt);
        buffer.WriteShort(BigBulletAvailableNum);
        buffer.WriteShort(BigBulletQuotaNum);
        buffer.WriteShort(BigBulletCanBuyNum);
        buffer.WriteShort(SmallBulletAvailableNum);
        buffer.WriteShort(SmallBulletQuotaNum);
        buffer.WriteShort(SmallBulletCanBuyNum);
        buffer.WriteUShort(AirSupportNum);
        buffer.WriteUInt(BloodPack);
        buffer.WriteUInt(CenterPointEnergy);
        buffer.WriteInt(TeamAvaliableCoinsNum);
        buffer.WriteInt(TotalCoins);
    }

    /// <summary>
    /// Reads exactly the 46 bytes Pack writes. A width change here without matching changes to Pack
    /// and GetSize would misplace every later team and robot record.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TotalHP = buffer.ReadUInt();
        CurrentHP = buffer.ReadUInt();
        Warning1Count = buffer.ReadUShort();
        Warning2Count = buffer.ReadUShort();
        Warning3Count = buffer.ReadUShort();
        TotalHurt = buffer.ReadUShort();
        BigBulletAvailableNum = buffer.ReadShort();
        BigBulletQuotaNum = buffer.ReadShort();
        BigBulletCanBuyNum = buffer.ReadShort();
        SmallBulletAvailableNum = buffer.ReadShort();
        SmallBulletQuotaNum = buffer.ReadShort();
        SmallBulletCanBuyNum = buffer.ReadShort();
        AirSupportNum = buffer.ReadUShort();
        BloodPack = buffer.ReadUInt();
        CenterPointEnergy = buffer.ReadUInt();
        TeamAvaliableCoinsNum = buffer.ReadInt();
        TotalCoins = buffer.ReadInt();
        return this;
    }

    public override int GetSize()
    {
        // 46 = 2 × 4 (the HP values) + 11 × 2 (the 2-byte members) + 4 × 4 (BloodPack,
        // CenterPointEnergy and the two coin ints).
        return 46;
    }
}

// One robot of S1BattleProto2022ClientsServerSync; wire order of Client.Tcp.RobotSyncData.
public class S1BattleProto2022ClientRobotSyncData : S1ProtoBase
{
    public ushort UserId;
    public ushort CurHp;
    public float Voltage;
    public float Current;
    public byte Rssi;
    public float CurPower;
    public byte YellowWarningCount;
    public float PowerBuffer;
    public float CurSmallSpeed1;
    public float CurSmallFreq1;
    public float CurSmallHeatEnergy1;
    public float CurSmallHeatEnergyCoolRate1;
    public int SmallShootNum1;
    public int SmallLeftBulletsNum1;
    public float CurSmallSpeed2;
    public float CurSmallFreq2;
    public float CurSmallHeatEnergy2;
    public float CurSmallHeatEnergyCoolRate2;
    public int SmallShootNum2;
    public int SmallLeftBulletsNum2;
    public float CurBigSpeed;
    public float CurBigFreq;
    public float CurBigHeatEnergy;
    public float CurBigHeatEnergyCoolRate;
    public int BigBulletsShootCnt;
    public int BigLeftBulletCnt;
    public float CurExp;
    public int ByAttackTotal;
    public byte MurderId;
    public byte Power;
    /// <summary>
    /// RfidNum, BloodNum, ShooterDetectNum, UwbNum, StrikeNum, CameraNum and CapNum are plain bytes
    /// sent alongside their fixed slots. Pack writes every slot whatever these values are, so the
    /// record size does not vary.
    /// </summary>
    public byte RfidNum;
    public byte Rfid0;
    public byte Rfid1;
    public byte BloodNum;
    public byte Blood0;
    public byte Blood1;
    public byte Blood2;
    public byte ShooterDetectNum;
    public byte ShooterDetect0;
    public byte ShooterDetect1;
    public byte ShooterDetect2;
    public byte HasshooterDetect0;
    public byte HasshooterDetect1;
    public byte HasshooterDetect2;
    public byte UwbNum;
    public byte Uwb;
    public byte StrikeNum;
    public byte Strike0;
    public byte Strike1;
    public byte Strike2;
    public byte Strike3;
    public byte Strike4;
    public byte Strike5;
    public byte Strike6;
    public byte Strike7;
    public byte Strike8;
    public byte Strike9;
    public byte CameraNum;
    public byte Camera;
    public byte CapNum;
    public byte Cap;
    public byte RebornRFID;
    public float X;
    public float Y;
    public float Z;
    public float Compass;
    public float CoustomData1;
    public float CoustomData2;
    public float CoustomData3;
    public byte Mask;
    /// <summary>
    /// Created with the record and filled in place by UnPack, which does not reassign it; setting
    /// it to null would make Pack and UnPack throw.
    /// </summary>
    public S1BattleProto2022ClientHpChangeDetailVal RtsDmgData = new S1BattleProto2022ClientHpChangeDetailVal();
    public int CurrentPerformancePoint;
    public int HpLevel;
    public int ChassisPowerLevel;
    public int ShootSpeedLevel;
    public ushort curChassisEnergy;
    public ushort fixChassisEnergy;

    /// <summary>
    /// Offsets in the flat record: UserId at 0, Rssi at 12, the first small-shooter block at 22,
    /// the big block at 70, the byte run from MurderId at 102 to RebornRFID at 135, X through
    /// CoustomData3 at 136, Mask at 164, the damage block from 165 to 216, then the four level ints
    /// and two ushorts ending at 237.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(UserId);
        buffer.WriteUShort(CurHp);
        buffer.WriteFloat(Voltage);
        buffer.WriteFloat(Current);
        buffer.WriteByte(Rssi);
        buffer.WriteFloat(CurPower);
        buffer.WriteByte(YellowWarningCount);
        buffer.WriteFloat(PowerBuffer);
        buffer.WriteFloat(CurSmallSpeed1);
        buffer.WriteFloat(CurSmallFreq1);
        buffer.WriteFloat(CurSmallHeatEnergy1);
        buffer.WriteFloat(CurSmallHeatEnergyCoolRate1);
        buffer.WriteInt(SmallShootNum1);
        buffer.WriteInt(SmallLeftBulletsNum1);
        buffer.WriteFloat(CurSmallSpeed2);
        buffer.WriteFloat(CurSmallFreq2);
        buffer.WriteFloat(CurSmallHeatEnergy2);
        buffer.WriteFloat(CurSmallHeatEnergyCoolRate2);
        buffer.WriteInt(SmallShootNum2);
        buffer.WriteInt(SmallLeftBulletsNum2);
        buffer.WriteFloat(CurBigSpeed);
        buffer.WriteFloat(CurBigFreq);
        buffer.WriteFloat(CurBigHeatEnergy);
        buffer.WriteFloat(CurBigHeatEnergyCoolRate);
        buffer.WriteInt(BigBulletsShootCnt);
        buffer.WriteInt(BigLeftBulletCnt);
        buffer.WriteFloat(CurExp);
        buffer.WriteInt(ByAttackTotal);
        buffer.WriteByte(MurderId);
        buffer.WriteByte(Power);
        buffer.WriteByte(RfidNum);
        buffer.WriteByte(Rfid0);
        buffer.WriteByte(Rfid1);
        buffer.WriteByte(BloodNum);
        buffer.WriteByte(Blood0);
        buffer.WriteByte(Blood1);
        buffer.WriteByte(Blood2);
        buffer.WriteByte(ShooterDetectNum);
        buffer.WriteByte(ShooterDetect0);
        buffer.WriteByte(ShooterDetect1);
        buffer.WriteByte(ShooterDetect2);
        buffer.WriteByte(HasshooterDetect0);
        buffer.WriteByte(HasshooterDetect1);
        buffer.WriteByte(HasshooterDetect2);
        buffer.WriteByte(UwbNum);
        buffer.WriteByte(Uwb);
        buffer.WriteByte(StrikeNum);
        buffer.WriteByte(Strike0);
        buffer.WriteByte(Strike1);
        buffer.WriteByte(Strike2);
        buffer.WriteByte(Strike3);
        buffer.WriteByte(Strike4);
        buffer.WriteByte(Strike5);
        buffer.WriteByte(Strike6);
        buffer.WriteByte(Strike7);
        buffer.WriteByte(Strike8);
        buffer.WriteByte(Strike9);
        buffer.WriteByte(CameraNum);
        buffer.WriteByte(Camera);
        buffer.WriteByte(CapNum);
        buffer.WriteByte(Cap);
        buffer.WriteByte(RebornRFID);
        buffer.WriteFloat(X);
        buffer.WriteFloat(Y);
        buffer.WriteFloat(Z);
        buffer.WriteFloat(Compass);
        buffer.WriteFloat(CoustomData1);
        buffer.WriteFloat(CoustomData2);
        buffer.WriteFloat(CoustomData3);
        buffer.WriteByte(Mask);
        // The nested 52-byte block is written mid-record, between Mask and
        // CurrentPerformancePoint, not at the end.
        RtsDmgData.Pack(buffer);
        buffer.WriteInt(CurrentPerformancePoint);
        buffer.WriteInt(HpLevel);
        buffer.WriteInt(ChassisPowerLevel);
        buffer.WriteInt(ShootSpeedLevel);
        buffer.WriteUShort(curChassisEnergy);
        buffer.WriteUShort(fixChassisEnergy);
    }

    /// <summary>
    /// Mirrors Pack. Because the single bytes Rssi and YellowWarningCount sit between floats, a
    /// dropped or extra read shifts every later float by one byte.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        UserId = buffer.ReadUShort();
        CurHp = buffer.ReadUShort();
        Voltage = buffer.ReadFloat();
        Current = buffer.ReadFloat();
        Rssi = buffer.ReadByte();
        CurPower = buffer.ReadFloat();
        YellowWarningCount = buffer.ReadByte();
        PowerBuffer = buffer.ReadFloat();
        CurSmallSpeed1 = buffer.ReadFloat();
        CurSmallFreq1 = buffer.ReadFloat();
        CurSmallHeatEnergy1 = buffer.ReadFloat();
        CurSmallHeatEnergyCoolRate1 = buffer.ReadFloat();
        SmallShootNum1 = buffer.ReadInt();
        SmallLeftBulletsNum1 = buffer.ReadInt();
        CurSmallSpeed2 = buffer.ReadFloat();
        CurSmallFreq2 = buffer.ReadFloat();
        CurSmallHeatEnergy2 = buffer.ReadFloat();
        CurSmallHeatEnergyCoolRate2 = buffer.ReadFloat();
        SmallShootNum2 = buffer.ReadInt();
        SmallLeftBulletsNum2 = buffer.ReadInt();
        CurBigSpeed = buffer.ReadFloat();
        CurBigFreq = buffer.ReadFloat();
        CurBigHeatEnergy = buffer.ReadFloat();
        CurBigHeatEnergyCoolRate = buffer.ReadFloat();
        BigBulletsShootCnt = buffer.ReadInt();
        BigLeftBulletCnt = buffer.ReadInt();
        CurExp = buffer.ReadFloat();
        ByAttackTotal = buffer.ReadInt();
        MurderId = buffer.ReadByte();
        Power = buffer.ReadByte();
        RfidNum = buffer.ReadByte();
        Rfid0 = buffer.ReadByte();
        Rfid1 = buffer.ReadByte();
        BloodNum = buffer.ReadByte();
        Blood0 = buffer.ReadByte();
        Blood1 = buffer.ReadByte();
        Blood2 = buffer.ReadByte();
        ShooterDetectNum = buffer.ReadByte();
        ShooterDetect0 = buffer.ReadByte();
        ShooterDetect1 = buffer.ReadByte();
        ShooterDetect2 = buffer.ReadByte();
        HasshooterDetect0 = buffer.ReadByte();
        HasshooterDetect1 = buffer.ReadByte();
        HasshooterDetect2 = buffer.ReadByte();
        UwbNum = buffer.ReadByte();
        Uwb = buffer.ReadByte();
        StrikeNum = buffer.ReadByte();
        Strike0 = buffer.ReadByte();
        Strike1 = buffer.ReadByte();
        Strike2 = buffer.ReadByte();
        Strike3 = buffer.ReadByte();
        Strike4 = buffer.ReadByte();
        Strike5 = buffer.ReadByte();
        Strike6 = buffer.ReadByte();
        Strike7 = buffer.ReadByte();
        Strike8 = buffer.ReadByte();
        Strike9 = buffer.ReadByte();
        CameraNum = buffer.ReadByte();
        Camera = buffer.ReadByte();
        CapNum = buffer.ReadByte();
        Cap = buffer.ReadByte();
        RebornRFID = buffer.ReadByte();
        X = buffer.ReadFloat();
        Y = buffer.ReadFloat();
        Z = buffer.ReadFloat();
        Compass = buffer.ReadFloat();
        CoustomData1 = buffer.ReadFloat();
        CoustomData2 = buffer.ReadFloat();
        CoustomData3 = buffer.ReadFloat();
        Mask = buffer.ReadByte();
        // Fills the existing RtsDmgData in place and ignores the return value, which is that same
        // object.
        RtsDmgData.UnPack(header, buffer);
        CurrentPerformancePoint = buffer.ReadInt();
        HpLevel = buffer.ReadInt();
        ChassisPowerLevel = buffer.ReadInt();
        ShootSpeedLevel = buffer.ReadInt();
        curChassisEnergy = buffer.ReadUShort();
        fixChassisEnergy = buffer.ReadUShort();
        return this;
    }

    /// <summary>
    /// 237 = 102 bytes up to ByAttackTotal + 34 single bytes (MurderId to RebornRFID) + 28 for the
    /// seven floats + 1 (Mask) + 52 (RtsDmgData) + 16 (four ints) + 4 (two ushorts).
    /// </summary>
    public override int GetSize()
    {
        return 237;
    }
}

// Damage taken by cause; wire order of hp_change_detail_val.
public class S1BattleProto2022ClientHpChangeDetailVal : S1ProtoBase
{
    public int ByBullet;
    public int ByGolf;
    public int ByMissile;
    public int ByOverSpeed;
    public int ByoverFreq;
    public int ByOverPower;
    public int ByOverHeat;
    public int ByModuleOffline;
    public int ByPunish;
    public int ByKill;
    public int ByCrash;
    public int ByWifiOffline;
    /// <summary>
    /// All is sent as its own field after the twelve causes; Pack and UnPack copy it as given and
    /// do not sum the others.
    /// </summary>
    public int All;

    /// <summary>
    /// Thirteen ints in declaration order, with no counts or optional parts, so the block always
    /// spans the same number of bytes.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(ByBullet);
        buffer.WriteInt(ByGolf);
        buffer.WriteInt(ByMissile);
        buffer.WriteInt(ByOverSpeed);
        buffer.WriteInt(ByoverFreq);
        buffer.WriteInt(ByOverPower);
        buffer.WriteInt(ByOverHeat);
        buffer.WriteInt(ByModuleOffline);
        buffer.WriteInt(ByPunish);
        buffer.WriteInt(ByKill);
        buffer.WriteInt(ByCrash);
        buffer.WriteInt(ByWifiOffline);
        buffer.WriteInt(All);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        ByBullet = buffer.ReadInt();
        ByGolf = buffer.ReadInt();
        ByMissile = buffer.ReadInt();
        ByOverSpeed = buffer.ReadInt();
        ByoverFreq = buffer.ReadInt();
        ByOverPower = buffer.ReadInt();
        ByOverHeat = buffer.ReadInt();
        ByModuleOffline = buffer.ReadInt();
        ByPunish = buffer.ReadInt();
        ByKill = buffer.ReadInt();
        ByCrash = buffer.ReadInt();
        ByWifiOffline = buffer.ReadInt();
        All = buffer.ReadInt();
        return this;
    }

    /// <summary>
    /// 52 = 13 × 4. RobotSyncData's 237 includes this figure, so changing it changes that total and
    /// the outer message's GetSize too.
    /// </summary>
    public override int GetSize()
    {
        return 52;
    }
}
