/*
 * Defines fixed-size binary messages. Each writes its fields to a ByteBuffer in Pack and reads
 * them back in exactly the same order in UnPack, with GetSize reporting the resulting byte count.
 * There are no length prefixes or field tags, so the order and types of the Write and Read calls
 * are the wire format. Inserting, removing or retyping a field means changing Pack, UnPack and
 * GetSize together, and the peer must change to match. UnPack fills the current instance, returns
 * it, and ignores the header.
 */
using System;
using System.ComponentModel;

/// <summary>
/// Two one-byte fields, so GetSize is 2. Any byte value in WirelessChargingEnable is passed through
/// unchanged in both directions.
/// </summary>
[Description("工程是否允许开启无线充电标志 EngineerWirelessChargingEnableSync")]
public class S1BattleProto2025EngineerWirelessChargingEnableSync : S1ProtoBase
{
    public byte RobotS0Id;// s0id
    [Description("1允许开启；0不允许开启")] public byte WirelessChargingEnable;
    
    /// <summary>
    /// Packs the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer.</param>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(RobotS0Id);
        buffer.WriteByte(WirelessChargingEnable);
    }

    /// <summary>
    /// Uns the pack.
    /// </summary>
    /// <param name="header">The header.</param>
    /// <param name="buffer">The buffer.</param>
    /// <returns>S1ProtoBase.</returns>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // Assigns into this instance rather than creating a new one, so reusing one object for
        // several messages overwrites the earlier values.
        RobotS0Id = buffer.ReadByte();
        WirelessChargingEnable = buffer.ReadByte();

        return this;
    }

    /// <summary>
    /// Gets the size.
    /// </summary>
    /// <returns>System.Int32.</returns>
    public override int GetSize()
    {
        return 2;
    }
}


/// <summary>
/// canCallAirSupport and curBullet are signed shorts because their descriptions allow negative
/// values. Changing either to ushort would misread those values while keeping the same size.
/// </summary>
public class S1BattleProto2022AirplaneStatusNotify : S1ProtoBase
{
    public byte robotid;
    [Description("是否在支援")] public byte isFire;
    /// <summary>
    /// Durations whose descriptions give ms are int milliseconds, so 30 seconds is sent as 30000.
    /// By contrast, laserLockShooterLeftTime is described in seconds.
    /// </summary>
    [Description("禁止空中支援的剩余时间(冷却时间) 单位ms")] public int leftForbidTime;

    [Description("是否免费用完自动续费 0 否 1是")] public byte autoPayForFireTime;

    [Description("剩余免费空中支援时间  单位ms")]
    public int leftFreeFireTime;

    [Description("能否发起空中支援（1代表可以，0.选手端未登录, -1.非比赛阶段, -2机器人未登录, -3.机器人罒, -4.离线,-5.金币不足,-6.冷却禁止ing）")]
    public short canCallAirSupport;


    [Description("本次空中支援已消耗的金币数量 ")]
    public short costForThisTime;


    [Description("当前可用弹丸数量（超发可用负数）")]
    public short curBullet;

    [Description("可用最大弹丸数量")]
    public ushort maxBullet;

    [Description("本局已发起空中支援的次数")]
    public ushort usedSupportCount;

    [Description("无免费时间时，空中支援每秒花费金币数")]
    public ushort costPerSecond;

    [Description("已造成的伤害量")]
    public uint dmg;

    [Description("超射速枪口断电剩余时间 单位ms")]
    public int shooterOffLeftTime;

    [Description("本次空中支援距离到达时间上限，剩余时间（一次支援的上限时间 - 本次支援已使用时间）")]
    public int leftFireTimeToMax;

    [Description("一次支援的上限时间")]
    public int oneSupportTimeMax;

    [Description("当前等级照射进度")]
    public ushort laserCounterProgress;

    [Description("当前等级进度上限")]
    public ushort laserCounterProgressLimit;

    [Description("激光已锁定枪口次数")]
    public byte laserLockShooterCnt;

    [Description("激光照射难度等级")]
    public byte laserDetectDifficultyLevel;

    [Description("触发反制锁定的总反制次数")]
    public byte laserLockShooterTriggerFixCnt;

    [Description("当前被反制枪口剩余多少秒")]
    public int laserLockShooterLeftTime;

    /// <summary>
    /// Written last, so it is the final byte of the 51.
    /// </summary>
    public byte isLaserTrigger;  // 激光是否触发

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteByte(isFire);
        buffer.WriteInt(leftForbidTime);
        buffer.WriteByte(autoPayForFireTime);
        buffer.WriteInt(leftFreeFireTime);
        buffer.WriteShort(canCallAirSupport);
        buffer.WriteShort(costForThisTime);
        buffer.WriteShort(curBullet);
        buffer.WriteUShort(maxBullet);
        buffer.WriteUShort(usedSupportCount);
        buffer.WriteUShort(costPerSecond);
        buffer.WriteUInt(dmg);
        buffer.WriteInt(shooterOffLeftTime);
        buffer.WriteInt(leftFireTimeToMax);
        buffer.WriteInt(oneSupportTimeMax);
        buffer.WriteUShort(laserCounterProgress);
        buffer.WriteUShort(laserCounterProgressLimit);
        buffer.WriteByte(laserLockShooterCnt);
        buffer.WriteByte(laserDetectDifficultyLevel);
        buffer.WriteByte(laserLockShooterTriggerFixCnt);
        buffer.WriteInt(laserLockShooterLeftTime);
        buffer.WriteByte(isLaserTrigger);
    }


    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        isFire = buffer.ReadByte();
        leftForbidTime = buffer.ReadInt();
        autoPayForFireTime = buffer.ReadByte();
        leftFreeFireTime = buffer.ReadInt();
        canCallAirSupport = buffer.ReadShort();
        costForThisTime = buffer.ReadShort();
        curBullet = buffer.ReadShort();
        maxBullet = buffer.ReadUShort();
        usedSupportCount = buffer.ReadUShort();
        costPerSecond = buffer.ReadUShort();
        dmg = buffer.ReadUInt();
        shooterOffLeftTime = buffer.ReadInt();
        leftFireTimeToMax = buffer.ReadInt();
        oneSupportTimeMax = buffer.ReadInt();
        laserCounterProgress = buffer.ReadUShort();
        laserCounterProgressLimit = buffer.ReadUShort();
        laserLockShooterCnt = buffer.ReadByte();
        laserDetectDifficultyLevel = buffer.ReadByte();
        laserLockShooterTriggerFixCnt = buffer.ReadByte();
        laserLockShooterLeftTime = buffer.ReadInt();
        isLaserTrigger = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 51 = 7 byte fields (7) + 8 short or ushort fields (16) + 7 int or uint fields (28).
        // Adding or retyping a field must update this total.
        return 51;
    }
}

/// <summary>
/// Only carries measured values and their *Standard tolerances. No comparison between them is made
/// in this class.
/// </summary>
public class S1BattleProto2022AttackDetectInfo : S1ProtoBase
{
    [Description("受击者")]
    public byte beAttacker;
    
    [Description("识别到的攻击者，如果没有那么为0或者为对方基地（10/110）,这种情况下后面的攻击者相关数据均为无效")]
    public byte attacker;
    [Description("受击类型")]
    public byte beHitType;
    [Description("受击者X坐标")]
    public float beHitX;
    [Description("受击者Y坐标")]
    public float beHitY;
    [Description("攻击者X坐标")]
    public float shootX;
    [Description("攻击者Y坐标")]
    public float shootY;
    [Description("攻击者枪口Yaw角度单位度")]
    public float shootYaw;
    [Description("攻击者枪口Pitch角度单位度")]
    public float shootPitch;
    [Description("攻击者发弹丸初速度")]
    public float shootStartSpeed;
    [Description("发弹丸和受击间隔")]
    public int timeGapBetweenShootAndBeHit;
    [Description("攻击者Yaw角度与两机器人连线产生的偏移角度，单位度，用于评估是否在扇形角度范围")]
    public float attackerShiftAngle;
    [Description("两者之间的连线距离与扇形半径的差值，单位度，用于评估是否在扇形区域距离范围")]
    public float distanceBetweenSectorBorderAndRobot;
    
    [Description("子弹落距离受击者的平面距离")]
    public float bulletYawDistance;

    [Description("子弹飞行距离，同时也是扇形的半径长度")]
    public float bulletFlyDistance;
    
    
    [Description("两机器人间的距离")]
    public float robotDistance;
    [Description("扇形检测在此机器人距离下，得到的扇形角度容错标准")]
    public float sectorShiftAngleStandard;
    [Description("扇形检测在此机器人距离下，得到的扇形半径与机器人距离差值的容错标准")]
    public float sectorShiftdistanceStandard;

    [Description("旧检测机制，子弹落距离受击者的平面距离的容错标准，判定击杀的标准")]
    public float bulletYawDistanceStandard;
    
    

    [Description("检测结果由哪种检测机制下决策")]
    public byte detectResultType;

    [Description(" 此次检测后受击者本局不同s受击类型的累计数量")]
    public int beHit42MMCnt;
    [Description(" 此次检测后受击者本局不同s受击类型的累计数量")]
    public int beHit17MMCnt;

    /// <summary>
    /// detectResultType sits between the float block and the two trailing counters. Moving it would
    /// shift the offset of every later field by one byte.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(beAttacker);
        buffer.WriteByte(attacker);
        buffer.WriteByte(beHitType);
        buffer.WriteFloat(beHitX);
        buffer.WriteFloat(beHitY);
        buffer.WriteFloat(shootX);
        buffer.WriteFloat(shootY);
        buffer.WriteFloat(shootYaw);
        buffer.WriteFloat(shootPitch);
        buffer.WriteFloat(shootStartSpeed);
        buffer.WriteInt( timeGapBetweenShootAndBeHit);
        
        buffer.WriteFloat(attackerShiftAngle);
        buffer.WriteFloat(distanceBetweenSectorBorderAndRobot);
        buffer.WriteFloat(bulletYawDistance);
        buffer.WriteFloat(bulletFlyDistance);

        buffer.WriteFloat(robotDistance);
        buffer.WriteFloat(sectorShiftAngleStandard);
        buffer.WriteFloat(sectorShiftdistanceStandard);
        buffer.WriteFloat(bulletYawDistanceStandard);
        buffer.WriteByte(detectResultType);
        
        buffer.WriteInt(beHit42MMCnt);
        buffer.WriteInt(beHit17MMCnt);

    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        beAttacker = buffer.ReadByte();
        attacker = buffer.ReadByte();
        beHitType = buffer.ReadByte();
        beHitX = buffer.ReadFloat();
        beHitY = buffer.ReadFloat();
        shootX = buffer.ReadFloat();
        shootY = buffer.ReadFloat();
        shootYaw = buffer.ReadFloat();
        shootPitch = buffer.ReadFloat();
        shootStartSpeed = buffer.ReadFloat();
        timeGapBetweenShootAndBeHit = buffer.ReadInt();
        
        attackerShiftAngle = buffer.ReadFloat();
        distanceBetweenSectorBorderAndRobot = buffer.ReadFloat();
        bulletYawDistance = buffer.ReadFloat();
        bulletFlyDistance = buffer.ReadFloat();

        robotDistance = buffer.ReadFloat();
        sectorShiftAngleStandard = buffer.ReadFloat();
        sectorShiftdistanceStandard = buffer.ReadFloat();
        bulletYawDistanceStandard = buffer.ReadFloat();
        detectResultType = buffer.ReadByte();
        
         beHit42MMCnt=   buffer.ReadInt();
        beHit17MMCnt=   buffer.ReadInt();
        return this;
    }

    
    public override int GetSize()
    {
        // 76 = 3 leading bytes + 7 floats (28) + the int gap (4) + 8 floats (32) +
        // detectResultType (1) + 2 int counters (8).
        return 76;
    }
}
