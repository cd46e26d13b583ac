/*
 * Carries one robot's battle status for the client as a fixed 45-byte record of flags, counters,
 * timers and energy values. Pack and UnPack walk the fields in the same order with no padding,
 * mixing byte, short, ushort, int and float widths, so each field's offset depends on every field
 * before it. The robots battle-info sync message uses this record as its list element and counts
 * on its constant size.
 */
using System.ComponentModel;

[Description("单个机器人战斗信息-RobotBattleInfo")]
public class S1BattleProto2023ClientRobotBattleInfo : S1ProtoBase
{
    [Description("机器人s0id号")]
    public byte  Robots0id;

    [Description("是否脱战")]
    public byte  BattleState;

    [Description("是否能远程补血")]
    public byte  CanRemoteHeal;

    [Description("是否能远程兑换小弹丸")]
    public byte  CanRemoteExchangeSmallBullet;

    [Description("是否能远程兑换大弹丸")]
    public byte  CanRemoteExchangeBigBullet;

    [Description("剩余买活次数")]
    public byte  RemaindBuyRevivalCount;

    [Description("当前买活所需花费")]
    public int  BuyRevivalPrice;

    [Description("脱战倒计时")]
    public float  BattleStateCountDown;

    [Description("是否在补血点IsRobotOnHppoint1Area")]
    public byte  IsOnHpPoint;

    [Description("底盘控电方式 默认0，0:规则 1:裁判控制")]
    public byte  ChassisPowerCtrl;

    [Description("云台控电方式 默认0，0:规则 1:裁判控制")]
    public byte  GimbalPowerCtrl;

    [Description("枪口控电方式 默认0，0:规则 1:裁判控制")]
    public byte  ShooterPowerCtrl;

    [Description("是否占领堡垒区 默认0，0:未占领 1:已占领")]
    public byte  isOccupiedFort;

    [Description("是否高斯模糊 默认0，0:未模糊 1:模糊")]
    public byte  isGaussianBlur;

    [Description("是否占领兑换区RFID 默认0，0:未占领 1:占领")]
    public byte  isAtExchangeRFID;

    /// <summary>
    /// This field is a signed short because -1 means locked for the rest of the match, 0 means
    /// unlocked and a positive value is the remaining lock time. The range is -32768 to 32767.
    /// </summary>
    [Description("超射速锁定时间，-1本局锁定，0解锁，x>0,剩余锁定时间")]
    public short  shootSpeedExceededLockTime;

    /// <summary>
    /// Uses the same signed encoding as the shooting-speed lock above, with -1, 0 or the remaining
    /// time.
    /// </summary>
    [Description("底盘超限锁定时间，-1本局锁定，0解锁，x>0,剩余锁定时间")]
    public short  chassisExceededLockTime;

    [Description("热量超限锁定，1锁定，0解锁")]
    public byte  heatExceededLock;

    [Description("底盘能量超限虚弱，1本局虚弱，0非虚弱")]
    public byte  chassisWeakState;

    /// <summary>
    /// As a ushort this can never go negative and holds up to 65535 seconds.
    /// </summary>
    [Description("飞镖致盲剩余时间，剩余的秒数(服务器向上取整)")]
    public ushort  blindTimeByMissile;

    [Description("是否在可补弹丸增益点")]
    public byte  isOnSupplyBulletArea;

    [Description("是否复活后虚弱状态")]
    public byte  hpWeakState;

    [Description("是否复活加速读条中,0否1是")]
    public byte  reviveSpeedUp;

    [Description("初始能能量数值")]
    public int  initialChassisEnergy;

    [Description("机器人达到这个底盘能量，底盘功率提升")]
    public int  chassisEnergyLimit;

    [Description("重建前哨进度")]
    public ushort  rebuildProgress;

    [Description("队内所有机器人重建前哨最大进度")]
    public ushort  rebuildProgressMaxInTeam;

    [Description("底盘能量充电中，1是，0否")]
    public byte  isCharging;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.Robots0id);
        buffer.WriteByte(this.BattleState);
        buffer.WriteByte(this.CanRemoteHeal);
        buffer.WriteByte(this.CanRemoteExchangeSmallBullet);
        buffer.WriteByte(this.CanRemoteExchangeBigBullet);
        buffer.WriteByte(this.RemaindBuyRevivalCount);
        // Bytes 0 to 5 are the six single-byte fields, so the int price fills offsets 6 to 9 and
        // the float countdown fills 10 to 13.
        buffer.WriteInt(this.BuyRevivalPrice);
        buffer.WriteFloat(this.BattleStateCountDown);
        buffer.WriteByte(this.IsOnHpPoint);
        buffer.WriteByte(this.ChassisPowerCtrl);
        buffer.WriteByte(this.GimbalPowerCtrl);
        buffer.WriteByte(this.ShooterPowerCtrl);
        buffer.WriteByte(this.isOccupiedFort);
        buffer.WriteByte(this.isGaussianBlur);
        buffer.WriteByte(this.isAtExchangeRFID);
        // The two signed shorts fill offsets 21 to 24, and WriteShort keeps a -1 lock value intact
        // for the reader.
        buffer.WriteShort(this.shootSpeedExceededLockTime);
        buffer.WriteShort(this.chassisExceededLockTime);
        buffer.WriteByte(this.heatExceededLock);
        buffer.WriteByte(this.chassisWeakState);
        buffer.WriteUShort(this.blindTimeByMissile);
        buffer.WriteByte(this.isOnSupplyBulletArea);
        buffer.WriteByte(this.hpWeakState);
        buffer.WriteByte(this.reviveSpeedUp);
        // The two ints fill offsets 32 to 39, and the two ushort progress values fill 40 to 43.
        buffer.WriteInt(this.initialChassisEnergy);
        buffer.WriteInt(this.chassisEnergyLimit);
        buffer.WriteUShort(this.rebuildProgress);
        buffer.WriteUShort(this.rebuildProgressMaxInTeam);
        // isCharging is the last byte, at offset 44, which brings the total to 45.
        buffer.WriteByte(this.isCharging);

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // UnPack must stay in step with Pack field for field. One mismatched width here misreads
        // every later field and, inside the sync list, every later robot.
        this.Robots0id = buffer.ReadByte();
        this.BattleState = buffer.ReadByte();
        this.CanRemoteHeal = buffer.ReadByte();
        this.CanRemoteExchangeSmallBullet = buffer.ReadByte();
        this.CanRemoteExchangeBigBullet = buffer.ReadByte();
        this.RemaindBuyRevivalCount = buffer.ReadByte();
        this.BuyRevivalPrice = buffer.ReadInt();
        this.BattleStateCountDown = buffer.ReadFloat();
        this.IsOnHpPoint = buffer.ReadByte();
        this.ChassisPowerCtrl = buffer.ReadByte();
        this.GimbalPowerCtrl = buffer.ReadByte();
        this.ShooterPowerCtrl = buffer.ReadByte();
        this.isOccupiedFort = buffer.ReadByte();
        this.isGaussianBlur = buffer.ReadByte();
        this.isAtExchangeRFID = buffer.ReadByte();
        this.shootSpeedExceededLockTime = buffer.ReadShort();
        this.chassisExceededLockTime = buffer.ReadShort();
        this.heatExceededLock = buffer.ReadByte();
        this.chassisWeakState = buffer.ReadByte();
        this.blindTimeByMissile = buffer.ReadUShort();
        this.isOnSupplyBulletArea = buffer.ReadByte();
        this.hpWeakState = buffer.ReadByte();
        this.reviveSpeedUp = buffer.ReadByte();
        this.initialChassisEnergy = buffer.ReadInt();
        this.chassisEnergyLimit = buffer.ReadInt();
        this.rebuildProgress = buffer.ReadUShort();
        this.rebuildProgressMaxInTeam = buffer.ReadUShort();
        this.isCharging = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        // 19 single bytes, 5 two-byte values (10), 3 ints (12) and 1 float (4) add up to 45.
        return 45;
    }
}
