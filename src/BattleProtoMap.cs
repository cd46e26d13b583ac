/*
 * Defines fixed- and variable-length message bodies that derive from S1ProtoBase, each with its
 * own field layout. Each class overrides Pack to write its fields into a ByteBuffer, UnPack to
 * read them back and return the same instance, and GetSize to report how many bytes the body
 * occupies. Pack and UnPack walk the fields in one shared order with each field's declared width,
 * and GetSize has to equal the sum of those widths, so a layout change touches all three together.
 * In every class shown, UnPack ignores the header argument. Most fixed records begin with a ushort
 * Cmd, while the last few classes carry an explicit length or count that decides how much follows.
 */
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Carries one robot's gain-point state as a flat record: Cmd, then 24 uint area fields, one byte,
/// six uint own-tunnel fields and six byte enemy-tunnel fields.
/// </summary>
[Description("RFID状态0x0209 SingleRobot 1Hz-StuRFIDStatus")]
public class S1BattleProto2022StuRFIDStatus : S1ProtoBase
{
    /// <summary>
    /// Cmd is only copied through Pack and UnPack; this class never assigns it a value itself, so
    /// the caller supplies it before packing.
    /// </summary>
    public ushort Cmd;
    public uint OwnBaseArea;//己方基地增益点
    public uint OwnCenterUplandArea;//己方中央高地增益点
    public uint EnemyCenterUplandArea;//敌方中央高地增益点
    public uint OwnTrapezoidUplandArea;//己方梯形高地增益点
    public uint EnemyTrapezoidUplandArea;//敌方梯形高地增益点
    public uint OwnFlyAreaFront;//己方飞坡增益点
    public uint EnemyFlyAreaFront;//敌方飞坡增益点
    public uint OwnFlyAreaBack;//己方飞坡增益点
    public uint EnemyFlyAreaBack;//敌方飞坡增益点
    public uint OwnTransitionHighwayaUp;//己方能量机关区增益点 上
    public uint OwnTransitionHighwayDown;//己方能量机关区增益点 下
    public uint EnemyTransitionHighwayaUp;//敌方能量机关区增益点 上
    public uint EnemyTransitionHighwayDown;//敌方能量机关区增益点 下
    public uint OwnTransitionRoadUp;//己方加成区1增益点 上
    public uint OwnTransitionRoadDown;//己方加成区1增益点 下
    public uint EnemyTransitionRoadUp; //敌方加成区1增益点 上
    public uint EnemyTransitionRoadDown; //敌方加成区1增益点 下
    public uint OwnOutpostArea; //己方前哨站增益点
    public uint OwnHpPointArea; //补血点增益点
    public uint OwnIslandArea; //己方堡垒增益点
    public uint EnemyIslandArea; //敌方堡垒增益点
    public uint OwnExchangeArea; //己方兑换区
    public uint CenterPointArea; //中心增益点
    public uint OwnFortressGainPoint; //己方堡垒增益点
    /// <summary>
    /// EnemyFortressGainPoint is a byte, unlike the uint fields around it, so it takes one byte on
    /// the wire and every later field starts one byte after a uint would put it; retyping it
    /// changes both the layout and GetSize.
    /// </summary>
    public byte EnemyFortressGainPoint; //敌方堡垒增益点
    [Description("己方公路隧道下")]
    public uint OwnRoadTunnelDown; //己方公路隧道下
    [Description("己方公路隧道中")]
    public uint OwnRoadTunnelMid; //己方公路隧道中
    [Description("己方公路隧道上")]
    public uint OwnRoadTunnelUp; //己方公路隧道上
    [Description("己方梯形隧道下")]
    public uint OwnTrapezoidTunnelDown; //己方梯形隧道下
    [Description("己方梯形隧道中")]
    public uint OwnTrapezoidTunnelMid; //己方梯形隧道中
    [Description("己方梯形隧道上")]
    public uint OwnTrapezoidTunnelUp; //己方梯形隧道上

    /// <summary>
    /// The enemy tunnel fields are bytes while the matching own tunnel fields above are uints, so
    /// each enemy entry is 1 byte on the wire and each own entry 4.
    /// </summary>
    [Description("敌方公路隧道下")]
    public byte EnemyRoadTunnelDown; //敌方公路隧道下
    [Description("敌方公路隧道中")]
    public byte EnemyRoadTunnelMid; //敌方公路隧道中
    [Description("敌方公路隧道上")]
    public byte EnemyRoadTunnelUp; //敌方公路隧道上
    [Description("敌方梯形隧道下")]
    public byte EnemyTrapezoidTunnelDown; //敌方梯形隧道下
    [Description("敌方梯形隧道中")]
    public byte EnemyTrapezoidTunnelMid; //敌方梯形隧道中
    [Description("敌方梯形隧道上")]
    public byte EnemyTrapezoidTunnelUp; //敌方梯形隧道上

    /// <summary>
    /// Writes every field in declaration order at its own width; UnPack reads in exactly this
    /// sequence, so adding, moving or retyping a field must be mirrored in UnPack and GetSize.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteUInt(OwnBaseArea);
        buffer.WriteUInt(OwnCenterUplandArea);
        buffer.WriteUInt(EnemyCenterUplandArea);
        buffer.WriteUInt(OwnTrapezoidUplandArea);
        buffer.WriteUInt(EnemyTrapezoidUplandArea);
        buffer.WriteUInt(OwnFlyAreaFront);
        buffer.WriteUInt(EnemyFlyAreaFront);
        buffer.WriteUInt(OwnFlyAreaBack);
        buffer.WriteUInt(EnemyFlyAreaBack);
        buffer.WriteUInt(OwnTransitionHighwayaUp);
        buffer.WriteUInt(OwnTransitionHighwayDown);
        buffer.WriteUInt(EnemyTransitionHighwayaUp);
        buffer.WriteUInt(EnemyTransitionHighwayDown);
        buffer.WriteUInt(OwnTransitionRoadUp);
        buffer.WriteUInt(OwnTransitionRoadDown);
        buffer.WriteUInt(EnemyTransitionRoadUp);
        buffer.WriteUInt(EnemyTransitionRoadDown);
        buffer.WriteUInt(OwnOutpostArea);
        buffer.WriteUInt(OwnHpPointArea);
        buffer.WriteUInt(OwnIslandArea);
        buffer.WriteUInt(EnemyIslandArea);
        buffer.WriteUInt(OwnExchangeArea);
        buffer.WriteUInt(CenterPointArea);
        buffer.WriteUInt(OwnFortressGainPoint);
        buffer.WriteByte(EnemyFortressGainPoint);
        buffer.WriteUInt(OwnRoadTunnelDown);
        buffer.WriteUInt(OwnRoadTunnelMid);
        buffer.WriteUInt(OwnRoadTunnelUp);
        buffer.WriteUInt(OwnTrapezoidTunnelDown);
        buffer.WriteUInt(OwnTrapezoidTunnelMid);
        buffer.WriteUInt(OwnTrapezoidTunnelUp);
        buffer.WriteByte(EnemyRoadTunnelDown);
        buffer.WriteByte(EnemyRoadTunnelMid);
        buffer.WriteByte(EnemyRoadTunnelUp);
        buffer.WriteByte(EnemyTrapezoidTunnelDown);
        buffer.WriteByte(EnemyTrapezoidTunnelMid);
        buffer.WriteByte(EnemyTrapezoidTunnelUp);
    }

    /// <summary>
    /// Overwrites every field from the buffer in Pack's order and returns this same instance rather
    /// than a new one.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        OwnBaseArea = buffer.ReadUInt();
        OwnCenterUplandArea = buffer.ReadUInt();
        EnemyCenterUplandArea = buffer.ReadUInt();
        OwnTrapezoidUplandArea = buffer.ReadUInt();
        EnemyTrapezoidUplandArea = buffer.ReadUInt();
        OwnFlyAreaFront = buffer.ReadUInt();
        EnemyFlyAreaFront = buffer.ReadUInt();
        OwnFlyAreaBack = buffer.ReadUInt();
        EnemyFlyAreaBack = buffer.ReadUInt();
        OwnTransitionHighwayaUp = buffer.ReadUInt();
        OwnTransitionHighwayDown = buffer.ReadUInt();
        EnemyTransitionHighwayaUp = buffer.ReadUInt();
        EnemyTransitionHighwayDown = buffer.ReadUInt();
        OwnTransitionRoadUp = buffer.ReadUInt();
        OwnTransitionRoadDown = buffer.ReadUInt();
        EnemyTransitionRoadUp = buffer.ReadUInt();
        EnemyTransitionRoadDown = buffer.ReadUInt();
        OwnOutpostArea = buffer.ReadUInt();
        OwnHpPointArea = buffer.ReadUInt();
        OwnIslandArea = buffer.ReadUInt();
        EnemyIslandArea = buffer.ReadUInt();
        OwnExchangeArea = buffer.ReadUInt();
        CenterPointArea = buffer.ReadUInt();
        OwnFortressGainPoint = buffer.ReadUInt();
        EnemyFortressGainPoint = buffer.ReadByte();
        OwnRoadTunnelDown = buffer.ReadUInt();
        OwnRoadTunnelMid = buffer.ReadUInt();
        OwnRoadTunnelUp = buffer.ReadUInt();
        OwnTrapezoidTunnelDown = buffer.ReadUInt();
        OwnTrapezoidTunnelMid = buffer.ReadUInt();
        OwnTrapezoidTunnelUp = buffer.ReadUInt();
        EnemyRoadTunnelDown = buffer.ReadByte();
        EnemyRoadTunnelMid = buffer.ReadByte();
        EnemyRoadTunnelUp = buffer.ReadByte();
        EnemyTrapezoidTunnelDown = buffer.ReadByte();
        EnemyTrapezoidTunnelMid = buffer.ReadByte();
        EnemyTrapezoidTunnelUp = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 129 = 2 (Cmd) + 24 × 4 (OwnBaseArea through OwnFortressGainPoint) + 1
    /// (EnemyFortressGainPoint) + 6 × 4 (own tunnels) + 6 × 1 (enemy tunnels) = 2 + 96 + 1 + 24 +
    /// 6.
    /// </summary>
    public override int GetSize()
    {
        return 129;
    }
}

/// <summary>
/// Sends per-robot mark progress for opponents and special-mark values for own robots, one byte
/// each after Cmd.
/// </summary>
[Description("给雷达发送敌方机器人被标记进度")]
public class S1BattleProto2023StuRadarMarkProgress : S1ProtoBase
{
    public ushort Cmd;
    /// <summary>
    /// Both groups cover robots 1, 2, 3, 4, 6 and 7; there is no field for number 5, so each group
    /// is six bytes.
    /// </summary>
    [Description("对方1号被标记进度")]
    public byte opponent_1_marked_progress;
    [Description("对方2号被标记进度")]
    public byte opponent_2_marked_progress;
    [Description("对方3号被标记进度")]
    public byte opponent_3_marked_progress;
    [Description("对方4号被标记进度")]
    public byte opponent_4_marked_progress;
    [Description("对方6号被标记进度")]
    public byte opponent_6_marked_progress;
    [Description("对方7号被标记进度")]
    public byte opponent_7_marked_progress;
    [Description("己方1号英雄机器人特殊标识情况")]
    public byte own_1_robot_special_mark;
    [Description("己方2号工程机器人特殊标识情况")]
    public byte own_2_robot_special_mark;
    [Description("己方3号步兵机器人特殊标识情况")]
    public byte own_3_robot_special_mark;
    [Description("己方4号步兵机器人特殊标识情况")]
    public byte own_4_robot_special_mark;
    [Description("己方空中机器人特殊标识情况")]
    public byte own_6_robot_special_mark;
    [Description("己方哨兵机器人特殊标识情况")]
    public byte own_7_robot_special_mark;

    /// <summary>
    /// All six opponent bytes go out before the six own bytes, each group in robot-number order;
    /// UnPack reads them back in the same order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(opponent_1_marked_progress);
        buffer.WriteByte(opponent_2_marked_progress);
        buffer.WriteByte(opponent_3_marked_progress);
        buffer.WriteByte(opponent_4_marked_progress);
        buffer.WriteByte(opponent_6_marked_progress);
        buffer.WriteByte(opponent_7_marked_progress);
        buffer.WriteByte(own_1_robot_special_mark);
        buffer.WriteByte(own_2_robot_special_mark);
        buffer.WriteByte(own_3_robot_special_mark);
        buffer.WriteByte(own_4_robot_special_mark);
        buffer.WriteByte(own_6_robot_special_mark);
        buffer.WriteByte(own_7_robot_special_mark);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        opponent_1_marked_progress = buffer.ReadByte();
        opponent_2_marked_progress = buffer.ReadByte();
        opponent_3_marked_progress = buffer.ReadByte();
        opponent_4_marked_progress = buffer.ReadByte();
        opponent_6_marked_progress = buffer.ReadByte();
        opponent_7_marked_progress = buffer.ReadByte();
        own_1_robot_special_mark = buffer.ReadByte();
        own_2_robot_special_mark = buffer.ReadByte();
        own_3_robot_special_mark = buffer.ReadByte();
        own_4_robot_special_mark = buffer.ReadByte();
        own_6_robot_special_mark = buffer.ReadByte();
        own_7_robot_special_mark = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 14 = 2 for Cmd + 12 one-byte fields.
    /// </summary>
    public override int GetSize()
    {
        return 14;
    }
}

/// <summary>
/// Holds current HP for eight units as ushorts after the command field, which is spelled cmd here
/// rather than Cmd as in the other records.
/// </summary>
[Description("机器人血量数据0x0003 AllRobot 1Hz-StuRobotCurrentHP")]
public class S1BattleProto2022StuRobotCurrentHP : S1ProtoBase
{
    public ushort cmd;
    public ushort Hero;
    public ushort Sapper;
    public ushort Infantry_1;
    public ushort Infantry_2;
    public ushort Infantry_3;
    public ushort Guard;
    public ushort Outpost;
    public ushort Base;

    /// <summary>
    /// Each value is a ushort, so an HP from 0 to 65535 passes through unchanged and the units go
    /// out in the order Hero, Sapper, three infantry, Guard, Outpost, Base.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(cmd);
        buffer.WriteUShort(Hero);
        buffer.WriteUShort(Sapper);
        buffer.WriteUShort(Infantry_1);
        buffer.WriteUShort(Infantry_2);
        buffer.WriteUShort(Infantry_3);
        buffer.WriteUShort(Guard);
        buffer.WriteUShort(Outpost);
        buffer.WriteUShort(Base);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        cmd = buffer.ReadUShort();
        Hero = buffer.ReadUShort();
        Sapper = buffer.ReadUShort();
        Infantry_1 = buffer.ReadUShort();
        Infantry_2 = buffer.ReadUShort();
        Infantry_3 = buffer.ReadUShort();
        Guard = buffer.ReadUShort();
        Outpost = buffer.ReadUShort();
        Base = buffer.ReadUShort();
        return this;
    }

    /// <summary>
    /// 18 = 9 ushorts × 2 bytes, cmd included.
    /// </summary>
    public override int GetSize()
    {
        return 18;
    }
}

/// <summary>
/// Buff record whose widths vary field by field: CoolBuff and AttackBuff are ushorts, while
/// HealBuff, DefenceBuff, DefenceDeBuff and RemainingEnergy are bytes.
/// </summary>
[Description("机器人Buff包 0x0204 单个机器人 1Hz-StuRobotBuff")]
public class S1BattleProto2022StuRobotBuff : S1ProtoBase
{
    public ushort Cmd;
    [Description("加血BUFF")]
    public byte HealBuff;
    [Description("冷却Buff")]
    public ushort CoolBuff;
    [Description("防御Buff")]
    public byte DefenceBuff;
    [Description("负防御Buff")]
    public byte DefenceDeBuff;
    [Description("攻击Buff")]
    public ushort AttackBuff;
    [Description("机器人剩余能量值反馈")]
    public byte RemainingEnergy;

    /// <summary>
    /// Byte and ushort writes alternate here, so each write has to keep its field's declared width
    /// or every following field lands at the wrong offset.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(HealBuff);
        buffer.WriteUShort(CoolBuff);
        buffer.WriteByte(DefenceBuff);
        buffer.WriteByte(DefenceDeBuff);
        buffer.WriteUShort(AttackBuff);
        buffer.WriteByte(RemainingEnergy);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        HealBuff = buffer.ReadByte();
        CoolBuff = buffer.ReadUShort();
        DefenceBuff = buffer.ReadByte();
        DefenceDeBuff = buffer.ReadByte();
        AttackBuff = buffer.ReadUShort();
        RemainingEnergy = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 10 = 2 (Cmd) + 1 (HealBuff) + 2 (CoolBuff) + 1 (DefenceBuff) + 1 (DefenceDeBuff) + 2
    /// (AttackBuff) + 1 (RemainingEnergy).
    /// </summary>
    public override int GetSize()
    {
        return 10;
    }
}

/// <summary>
/// Damage event body: Armor and then Hurttype, one byte each, after Cmd.
/// </summary>
[Description("伤害状态0x206 SingleRobot Trigger-StuRobotHurt")]
public class S1BattleProto2022StuRobotHurt : S1ProtoBase
{
    public ushort Cmd;
    public byte Armor;

    /// <summary>
    /// Hurttype is carried as a raw byte; the listed codes are not checked anywhere here, so any
    /// value from 0 to 255 survives Pack and UnPack unchanged.
    /// </summary>
    [Description("伤害类型 0x0打击 0x1模块离线 0x02超射速 0x03超热量 0x04超功率 0x05撞击")]
    public byte Hurttype;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(Armor);
        buffer.WriteByte(Hurttype);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        Armor = buffer.ReadByte();
        Hurttype = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 4 = 2 (Cmd) + 1 (Armor) + 1 (Hurttype).
    /// </summary>
    public override int GetSize()
    {
        return 4;
    }
}

/// <summary>
/// Dart-station state: two status bytes followed by two ushort time values, all after Cmd.
/// </summary>
[Description("飞镖机器人客户端指令数据0x020A 飞镖站 10Hz-StuSiloInfo")]
public class S1BattleProto2022StuSiloInfo : S1ProtoBase
{
    public ushort Cmd;
    [Description("当前飞镖发射口状态 1关闭 2运行中 0开启")]
    public byte LaunchOpeningStatus;
    [Description("打击目标 0前哨站 1基地")]
    public byte AttackTarget;
    /// <summary>
    /// TargetChangeTime and OperateLaunchCmdTime are two bytes each, so each holds 0 to 65535
    /// seconds.
    /// </summary>
    [Description("切换打击目标时的比赛剩余时间(s) 默认0")]
    public ushort TargetChangeTime;
    [Description("最后一次发起发射飞镖的比赛剩余时间(s) 默认0")]
    public ushort OperateLaunchCmdTime;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(LaunchOpeningStatus);
        buffer.WriteByte(AttackTarget);
        buffer.WriteUShort(TargetChangeTime);
        buffer.WriteUShort(OperateLaunchCmdTime);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        LaunchOpeningStatus = buffer.ReadByte();
        AttackTarget = buffer.ReadByte();
        TargetChangeTime = buffer.ReadUShort();
        OperateLaunchCmdTime = buffer.ReadUShort();
        return this;
    }

    /// <summary>
    /// 8 = 2 (Cmd) + 1 + 1 (the two status bytes) + 2 + 2 (the two times).
    /// </summary>
    public override int GetSize()
    {
        return 8;
    }
}

/// <summary>
/// Supply-port event with four single-byte fields after Cmd; none of the values listed in the
/// descriptions is enforced by this class.
/// </summary>
[Description("补给站状态包0x0102 SelfTeam Trigger-StuSupplyStatus")]
public class S1BattleProto2022StuSupplyStatus : S1ProtoBase
{
    public ushort Cmd;
    /// <summary>
    /// 1号补给口 2号补给口
    /// </summary>
    [Description("1号补给口 2号补给口")]
    public byte SupplyEnvId;
    /// <summary>
    /// 0无 1\101英雄 2\102工程 3 4 5\103 104 105步兵
    /// </summary>
    [Description("0无 1\\101英雄 2\\102工程 3 4 5\\103 104 105步兵")]
    public byte SupplyRobotId;
    /// <summary>
    /// 0关闭 1准备中 2子弹下落
    /// </summary>
    [Description("0关闭 1准备中 2子弹下落")]
    public byte SupplyEnvStatus;
    /// <summary>
    /// 子弹数量 50 100 150 200
    /// </summary>
    [Description("子弹数量 50 100 150 200")]
    public byte BulletsNum;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(SupplyEnvId);
        buffer.WriteByte(SupplyRobotId);
        buffer.WriteByte(SupplyEnvStatus);
        buffer.WriteByte(BulletsNum);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        SupplyEnvId = buffer.ReadByte();
        SupplyRobotId = buffer.ReadByte();
        SupplyEnvStatus = buffer.ReadByte();
        BulletsNum = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 6 = 2 (Cmd) + 4 one-byte fields.
    /// </summary>
    public override int GetSize()
    {
        return 6;
    }
}

/// <summary>
/// Unlike most records here it has no Cmd field: Pack starts directly with HeroPosX, so the body is
/// just 24 ushort coordinates.
/// </summary>
[Description("雷达站标点信息-S1BattleProto2022StuRadarMarkPositionInfo")]
public class S1BattleProto2022StuRadarMarkPositionInfo : S1ProtoBase
{
    [Description("英雄X坐标")]
    public ushort HeroPosX;
    [Description("英雄Y坐标")]
    public ushort HeroPosY;
    [Description("工程X坐标")]
    public ushort EngineerPosX;
    [Description("工程Y坐标")]
    public ushort EngineerPosY;
    [Description("3号步兵X坐标")]
    public ushort Infan3PosX;
    [Description("3号步兵y坐标")]
    public ushort Infan3PosY;
    [Description("4号步兵X坐标")]
    public ushort Infan4PosX;
    [Description("4号步兵Y坐标")]
    public ushort Infan4PosY;
    [Description("6号空中机器人X坐标")]
    public ushort UavPosX;
    [Description("6号空中机器人y坐标")]
    public ushort UavPosY;
    [Description("哨兵X坐标")]
    public ushort SentryPosX;
    [Description("哨兵Y坐标")]
    public ushort SentryPosY;
    /// <summary>
    /// The Friend-prefixed fields reuse the descriptions of the first twelve; on the wire the
    /// unprefixed set comes first and the Friend set second, with X before Y for each robot.
    /// </summary>
    [Description("英雄X坐标")]
    public ushort FriendHeroPosX;
    [Description("英雄Y坐标")]
    public ushort FriendHeroPosY;
    [Description("工程X坐标")]
    public ushort FriendEngineerPosX;
    [Description("工程Y坐标")]
    public ushort FriendEngineerPosY;
    [Description("3号步兵X坐标")]
    public ushort FriendInfan3PosX;
    [Description("3号步兵y坐标")]
    public ushort FriendInfan3PosY;
    [Description("4号步兵X坐标")]
    public ushort FriendInfan4PosX;
    [Description("4号步兵Y坐标")]
    public ushort FriendInfan4PosY;
    [Description("6号空中机器人X坐标")]
    public ushort FriendUavPosX;
    [Description("6号空中机器人y坐标")]
    public ushort FriendUavPosY;
    [Description("哨兵X坐标")]
    public ushort FriendSentryPosX;
    [Description("哨兵Y坐标")]
    public ushort FriendSentryPosY;

    /// <summary>
    /// Robots go out in the order hero, engineer, infantry 3, infantry 4, aerial, sentry within
    /// each set; UnPack depends on this exact order to assign coordinates to the right robot.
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
        buffer.WriteUShort(FriendHeroPosX);
        buffer.WriteUShort(FriendHeroPosY);
        buffer.WriteUShort(FriendEngineerPosX);
        buffer.WriteUShort(FriendEngineerPosY);
        buffer.WriteUShort(FriendInfan3PosX);
        buffer.WriteUShort(FriendInfan3PosY);
        buffer.WriteUShort(FriendInfan4PosX);
        buffer.WriteUShort(FriendInfan4PosY);
        buffer.WriteUShort(FriendUavPosX);
        buffer.WriteUShort(FriendUavPosY);
        buffer.WriteUShort(FriendSentryPosX);
        buffer.WriteUShort(FriendSentryPosY);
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
        FriendHeroPosX = buffer.ReadUShort();
        FriendHeroPosY = buffer.ReadUShort();
        FriendEngineerPosX = buffer.ReadUShort();
        FriendEngineerPosY = buffer.ReadUShort();
        FriendInfan3PosX = buffer.ReadUShort();
        FriendInfan3PosY = buffer.ReadUShort();
        FriendInfan4PosX = buffer.ReadUShort();
        FriendInfan4PosY = buffer.ReadUShort();
        FriendUavPosX = buffer.ReadUShort();
        FriendUavPosY = buffer.ReadUShort();
        FriendSentryPosX = buffer.ReadUShort();
        FriendSentryPosY = buffer.ReadUShort();
        return this;
    }

    /// <summary>
    /// 48 = 24 ushorts × 2 bytes; no command bytes are counted because none are written.
    /// </summary>
    public override int GetSize()
    {
        return 48;
    }
}

/// <summary>
/// Positions of five own robots as x,y float pairs after Cmd.
/// </summary>
[Description("给哨兵发送己方机器人坐标0X020B 1Hz-StuTeamRobotsPos")]
public class S1BattleProto2022StuTeamRobotsPos : S1ProtoBase
{
    public ushort Cmd;
    [Description("己方1号x坐标；单位米；")]
    public float x1;
    [Description("己方1号y坐标；单位米；")]
    public float y1;
    [Description("己方2号x坐标；单位米；")]
    public float x2;
    [Description("己方2号y坐标；单位米；")]
    public float y2;
    [Description("己方3号x坐标；单位米；")]
    public float x3;
    [Description("己方3号y坐标；单位米；")]
    public float y3;
    [Description("己方4号x坐标；单位米；")]
    public float x4;
    [Description("己方4号y坐标；单位米；")]
    public float y4;
    [Description("己方5号x坐标；单位米；")]
    public float x5;
    [Description("己方5号y坐标；单位米；")]
    public float y5;

    /// <summary>
    /// Each coordinate is written with WriteFloat as a 4-byte value, x before y for robots 1 to 5
    /// in turn.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteFloat(x1);
        buffer.WriteFloat(y1);
        buffer.WriteFloat(x2);
        buffer.WriteFloat(y2);
        buffer.WriteFloat(x3);
        buffer.WriteFloat(y3);
        buffer.WriteFloat(x4);
        buffer.WriteFloat(y4);
        buffer.WriteFloat(x5);
        buffer.WriteFloat(y5);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        x1 = buffer.ReadFloat();
        y1 = buffer.ReadFloat();
        x2 = buffer.ReadFloat();
        y2 = buffer.ReadFloat();
        x3 = buffer.ReadFloat();
        y3 = buffer.ReadFloat();
        x4 = buffer.ReadFloat();
        y4 = buffer.ReadFloat();
        x5 = buffer.ReadFloat();
        y5 = buffer.ReadFloat();
        return this;
    }

    /// <summary>
    /// 42 = 2 (Cmd) + 10 floats × 4 bytes.
    /// </summary>
    public override int GetSize()
    {
        return 42;
    }
}

/// <summary>
/// Referee penalty record with three single-byte fields after Cmd.
/// </summary>
[Description("裁判警告命令0x0104 SelfTeam Trigger-StuWarning")]
public class S1BattleProto2022StuWarning : S1ProtoBase
{
    public ushort Cmd;
    [Description("最后一次判罚等级，1双黄牌 2黄牌 3红牌 4判负")]
    public byte LastWarningLevel;
    [Description("最后一次被判罚的机器人，双黄牌和判负时：0 Other：RobotId")]
    public byte LastWarningRobot;
    [Description("最后一次判罚的累计判罚次数(仅值单方黄牌)")]
    public byte WarningCount;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(Cmd);
        buffer.WriteByte(LastWarningLevel);
        buffer.WriteByte(LastWarningRobot);
        buffer.WriteByte(WarningCount);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Cmd = buffer.ReadUShort();
        LastWarningLevel = buffer.ReadByte();
        LastWarningRobot = buffer.ReadByte();
        WarningCount = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 5 = 2 (Cmd) + 3 one-byte fields.
    /// </summary>
    public override int GetSize()
    {
        return 5;
    }
}

/// <summary>
/// Variable-length custom message with no Cmd field: SenderId, ReceiverId and DataLen as ushorts,
/// then DataLen raw bytes.
/// </summary>
[Description("机器人自定义消息")]
public class S1BattleProto2023ClientRobotCustomMessage : S1ProtoBase
{
    [Description("发送者ID，参考串口文档ID")]
    public ushort SenderId;
    [Description("接收者ID，参考串口文档ID")]
    public ushort ReceiverId;
    /// <summary>
    /// DataLen starts at 30, the same payload length that GetSize assumes; Pack writes exactly
    /// DataLen bytes from Data.
    /// </summary>
    [Description("byte数组长度")]
    public ushort DataLen = 30;
    /// <summary>
    /// Data starts empty, so before Pack a caller must fill at least DataLen entries, otherwise
    /// Data[i] throws ArgumentOutOfRangeException once i reaches Data.Count.
    /// </summary>
    [Description("字符数据")]
    public List<byte> Data = new List<byte>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(SenderId);
        buffer.WriteUShort(ReceiverId);
        buffer.WriteUShort(DataLen);
        // Only the first DataLen entries are sent; with DataLen 30 and 40 entries in Data, entries
        // 0 to 29 go out and the rest are left behind.
        for (int i = 0; i < DataLen; i++)
        {
            buffer.WriteByte(Data[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        SenderId = buffer.ReadUShort();
        ReceiverId = buffer.ReadUShort();
        // The length read from the wire replaces the default and decides how many bytes the loop
        // reads; a value of 12 reads twelve bytes.
        DataLen = buffer.ReadUShort();
        // Bytes are appended rather than assigned, so calling UnPack on an instance whose Data
        // already holds entries keeps those ahead of the new ones.
        for (int i = 0; i < DataLen; i++)
        {
            Data.Add(buffer.ReadByte());
        }

        return this;
    }

    /// <summary>
    /// 6 is SenderId, ReceiverId and DataLen at 2 bytes each, and 30 is a fixed payload length, so
    /// the result equals the packed length only when DataLen is 30.
    /// </summary>
    public override int GetSize()
    {
        return 6 + 30;
    }
}

/// <summary>
/// Opaque byte payload framed by a 4-byte int length prefix.
/// </summary>
public class S1ClientTransferRobotProto : S1ProtoBase
{
    public int dataLen;
    public byte[] data;

    /// <summary>
    /// The prefix comes from dataLen and the payload from data, two separate fields, so the caller
    /// keeps dataLen equal to the number of bytes in data for the prefix and GetSize to describe
    /// what is written.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(dataLen);
        buffer.WriteBytes(data);
    }
    /// <summary>
    /// Reads the length prefix first, then uses it as the count for ReadBytes, replacing data with
    /// the bytes just read.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        dataLen = buffer.ReadInt();
        data = buffer.ReadBytes(dataLen);
        return this;
    }
    /// <summary>
    /// The 4 is the int length prefix; for example, dataLen 10 gives 14.
    /// </summary>
    public override int GetSize()
    {
        return 4 + dataLen;
    }
}

/// <summary>
/// Text payload with the same framing as the raw transfer above: an int length prefix followed by
/// the string.
/// </summary>
public class S1ProtoClientExceptionInfo : S1ProtoBase
{
    public int dataLen;
    public string data;

    /// <summary>
    /// dataLen is written ahead of the text and is also the length passed to WriteString, so UnPack
    /// can read the prefix and know how much text follows.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(dataLen);
        buffer.WriteString(data, dataLen);
    }

    /// <summary>
    /// The prefix read first becomes the length handed to ReadString, so text and prefix stay
    /// paired.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        dataLen = buffer.ReadInt();
        data = buffer.ReadString(dataLen);
        return this;
    }

    /// <summary>
    /// The 4 is the int prefix; a dataLen of 20 gives 24.
    /// </summary>
    public override int GetSize()
    {
        return 4 + dataLen;
    }
}

/// <summary>
/// Link-speed report: one robot id byte followed by two uint speeds.
/// </summary>
[Description("S1ProtoClientNetworkInfoNotify")]
public class S1ProtoClientNetworkInfoNotify : S1ProtoBase
{
    public byte robotid;
    public uint vt_uplink_speed;
    public uint vt_downlink_speed;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteUInt(vt_uplink_speed);
        buffer.WriteUInt(vt_downlink_speed);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        vt_uplink_speed = buffer.ReadUInt();
        vt_downlink_speed = buffer.ReadUInt();
        return this;
    }

    /// <summary>
    /// 9 = 1 (robotid) + 4 (vt_uplink_speed) + 4 (vt_downlink_speed).
    /// </summary>
    public override int GetSize()
    {
        return 9;
    }
}

/// <summary>
/// Sync request made of fixed status fields followed by a counted list of ulong module values.
/// </summary>
public class S1ProtoClientSyncReq : S1ProtoBase
{
    public ulong uid;
    public int conn_client_state;
    public int conn_robot_state;
    public int battery;
    public int signal_quality;
    public byte battle_mode;
    /// <summary>
    /// online_module_count, not online_module.Count, drives both loops and GetSize, so it must be
    /// set to the number of entries intended for sending before Pack.
    /// </summary>
    public int online_module_count;
    public List<ulong> online_module = new List<ulong>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(uid);
        buffer.WriteInt(conn_client_state);
        buffer.WriteInt(conn_robot_state);
        buffer.WriteInt(battery);
        buffer.WriteInt(signal_quality);
        buffer.WriteByte(battle_mode);
        buffer.WriteInt(online_module_count);
        // The list needs at least online_module_count entries, otherwise online_module[i] throws
        // ArgumentOutOfRangeException partway through packing.
        for (int i = 0; i < online_module_count; ++i)
        {
            buffer.WriteULong(online_module[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        uid = buffer.ReadULong();
        conn_client_state = buffer.ReadInt();
        conn_robot_state = buffer.ReadInt();
        battery = buffer.ReadInt();
        signal_quality = buffer.ReadInt();
        battle_mode = buffer.ReadByte();
        online_module_count = buffer.ReadInt();
        // Values are appended to the existing list, so unpacking into an instance that already
        // holds modules keeps the older entries in front.
        for (int i = 0; i < online_module_count; ++i)
        {
            online_module.Add(buffer.ReadULong());
        }
        return this;
    }

    /// <summary>
    /// 29 = 8 (uid) + 4 × 4 (the four int states) + 1 (battle_mode) + 4 (online_module_count); each
    /// module adds 8 bytes, so three modules give 29 + 24 = 53.
    /// </summary>
    public override int GetSize()
    {
        return 29 + 8 * online_module_count;
    }
}
