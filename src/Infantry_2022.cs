/*
 * Binary battle messages, each deriving from S1ProtoBase and overriding the same three members.
 * Pack writes the fields to a ByteBuffer in declaration order. UnPack reads them back in exactly
 * that order and returns the same instance. GetSize reports how many bytes the encoding takes. No
 * field carries a tag, so changing the order or width of a field in one of the three members
 * without the other two shifts every later field. Variable-length parts are preceded by a count
 * that UnPack trusts to drive its loops, and the lists it fills are appended to rather than
 * replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Deploy status for a single robot, encoded as 16 bytes in the order 1+1+2+4+4+2+2.
/// </summary>
public class S1BattleProto2022HeroDeployModeInfoNotify : S1ProtoBase
{
    public byte robotid;
    [Description("部署状态，0未部署，1正在部署，2已部署")]
    public byte deployState;
    /// <summary>
    /// Kept as a signed short so the negative refusal codes in its description, down to -8, survive
    /// the round trip; an unsigned byte could not hold them.
    /// </summary>
    [Description("能否可以进入部署（1代表可以，0.选手端未登录, -1.非比赛阶段 ,-2机器人未登录, -3.机器人离线 ,-4.机器人罚下,-5.机器人死亡,-6.机器人不在己方半场，-7正在读条，-8已经在部署中）")]
    public short canDeployment;
    [Description("正在部署的读条时间，正计时,单位秒")]
    public float loadingTime;
    [Description("读条时间上限，读满时的值,单位秒")]
    public float loadingMaxTime;
    [Description("有效的最大狙击弹丸数量")]
    public ushort maxSnipeBullet;
    [Description("当前已命中的狙击数")]
    public ushort snipeHitBullet;

    /// <summary>
    /// The write order here is the wire layout; UnPack must read the same types in the same
    /// sequence or every field after a mismatch is decoded from the wrong offset.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteByte(deployState);
        buffer.WriteShort(canDeployment);
        buffer.WriteFloat(loadingTime);
        buffer.WriteFloat(loadingMaxTime);
        buffer.WriteUShort(maxSnipeBullet);
        buffer.WriteUShort(snipeHitBullet);
    }

    /// <summary>
    /// The header argument is not consulted; the fields are filled purely from the buffer's current
    /// read position.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        deployState = buffer.ReadByte();
        canDeployment = buffer.ReadShort();
        loadingTime = buffer.ReadFloat();
        loadingMaxTime = buffer.ReadFloat();
        maxSnipeBullet = buffer.ReadUShort();
        snipeHitBullet = buffer.ReadUShort();
        return this;
    }
    /// <summary>
    /// Sum of the field widths written by Pack: byte 1 + byte 1 + short 2 + float 4 + float 4 +
    /// ushort 2 + ushort 2 = 16.
    /// </summary>
    public override int GetSize()
    {
        return 16;
    }
}

/// <summary>
/// 哨兵特殊机制信息-GuardSpecialMechanismInfoNotify
/// </summary>
public class S1BattleProto2022GuardSpecialMechanismInfoNotify : S1ProtoBase
{
    /// <summary>
    /// Every field of this message is a single byte, so the layout is simply seven bytes in
    /// declaration order.
    /// </summary>
    public byte robotid;
    [Description("当前姿态，0未登场或无姿态 1攻击，2防御，3移动")]
    public byte formType;
    [Description("是否处于姿态切换CD")]
    public byte isInFormTypeCd;
    [Description("当前姿态等级状态 0 降级状态 1正常状态")]
    public byte formTypeLevel;
    [Description("攻击姿态剩余时间向上取整")]
    public byte atkTypeHightLevelUseTime;
    [Description("移动姿态剩余时间向上取整")]
    public byte moveTypeHightLevelUseTime;
    [Description("防御姿态剩余时间向上取整")]
    public byte deffenseTypeHightLevelUseTime;


    /// <summary>
    /// Seven one-byte writes with no length prefix; the receiver relies on position alone to tell
    /// the fields apart.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteByte(formType);
        buffer.WriteByte(isInFormTypeCd);
        buffer.WriteByte(formTypeLevel);
        buffer.WriteByte(atkTypeHightLevelUseTime);
        buffer.WriteByte(moveTypeHightLevelUseTime);
        buffer.WriteByte(deffenseTypeHightLevelUseTime);
    }

    /// <summary>
    /// Reads the seven bytes back in the same order that Pack writes them, so swapping two lines
    /// here would silently exchange the meanings of two fields.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        formType = buffer.ReadByte();
        isInFormTypeCd = buffer.ReadByte();
        formTypeLevel = buffer.ReadByte();
        atkTypeHightLevelUseTime = buffer.ReadByte();
        moveTypeHightLevelUseTime = buffer.ReadByte();
        deffenseTypeHightLevelUseTime = buffer.ReadByte();
        return this;
    }
    /// <summary>
    /// One byte per field written by Pack, giving 7.
    /// </summary>
    public override int GetSize()
    {
        return 7;
    }
}

[Description("能量机关状态同步-RuneSync")]
public class S1BattleProto2022EnergyStateSync : S1ProtoBase
{
    /// <summary>
    /// All eighteen fields are single bytes. The five armor slots are separate fields rather than a
    /// list, which keeps the message at a fixed size with no count prefix.
    /// </summary>
    public byte runeId;
    public byte connect;
    public byte state;
    public byte round;
    public byte time;
    public byte error;
    [Description("压感靶状态")]
    public byte armor0;
    [Description("压感靶状态")]
    public byte armor1;
    [Description("压感靶状态")]
    public byte armor2;
    [Description("压感靶状态")]
    public byte armor3;
    [Description("压感靶状态")]
    public byte armor4;
    [Description("R灯状态  0正常 1错误离线 2电流异常")]
    public byte rlogo_state;
    [Description("电机状态 0正常 1错误离线 2高温 3电流过大 4转速差过大")]
    public byte motor;
    [Description("大能量机关允许激活次数")]
    public byte bigRuneCouldCnt;
    [Description("小能量机关允许激活次数")]
    public byte smallRuneCouldCnt;//大小能量机关的判定
    [Description("当前时间属于哪种能量机关，0小1大")]
    public byte canActivateType;
    [Description("能量机关激活中倒计时(剩余时间,除了固定时长有关也和时间点有关)")]
    public byte activatingCountdown;
    [Description("是否满足条件可以进入当前能量机关类型的激活中")]
    public byte canEnterActivating;
    /// <summary>
    /// Writes the eighteen bytes in declaration order; armor0 through armor4 go out consecutively
    /// in index order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(runeId);
        buffer.WriteByte(connect);
        buffer.WriteByte(state);
        buffer.WriteByte(round);
        buffer.WriteByte(time);
        buffer.WriteByte(error);
        buffer.WriteByte(armor0);
        buffer.WriteByte(armor1);
        buffer.WriteByte(armor2);
        buffer.WriteByte(armor3);
        buffer.WriteByte(armor4);
        buffer.WriteByte(rlogo_state);
        buffer.WriteByte(motor);
        buffer.WriteByte(bigRuneCouldCnt);
        buffer.WriteByte(smallRuneCouldCnt);//大小能量机关的判定
        buffer.WriteByte(canActivateType);
        buffer.WriteByte(activatingCountdown);
        buffer.WriteByte(canEnterActivating);
    }

    /// <summary>
    /// Mirrors Pack byte for byte; there is no validation of the state or error codes, so any value
    /// 0–255 is accepted as received.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        runeId = buffer.ReadByte();
        connect = buffer.ReadByte();
        state = buffer.ReadByte();
        round = buffer.ReadByte();
        time = buffer.ReadByte();
        error = buffer.ReadByte();
        armor0 = buffer.ReadByte();
        armor1 = buffer.ReadByte();
        armor2 = buffer.ReadByte();
        armor3 = buffer.ReadByte();
        armor4 = buffer.ReadByte();
        rlogo_state = buffer.ReadByte();
        motor = buffer.ReadByte();
        bigRuneCouldCnt = buffer.ReadByte();
        smallRuneCouldCnt = buffer.ReadByte();//大小能量机关的判定
        canActivateType = buffer.ReadByte();
        activatingCountdown = buffer.ReadByte();
        canEnterActivating = buffer.ReadByte();
        return this;
    }
    /// <summary>
    /// Equals the number of WriteByte calls in Pack, each one byte; adding a field means raising
    /// this count.
    /// </summary>
    public override int GetSize()
    {
        return 18;
    }
}

/// <summary>
/// 客户端小地图标点-MapClickInfoNotify
/// </summary>
[Description("客户端小地图标点-MapClickInfoNotify")]
public class S1BattleProto2022MapClickInfoNotify : S1ProtoBase
{
    [Description("发送消息的队伍ID")]
    public byte TeamId;
    [Description("1.发送给所有客户端  0：发送给指定客户端")]
    public byte isSendAll;
    /// <summary>
    /// Starts at 7 for outgoing messages. UnPack overwrites it with the count actually received.
    /// </summary>
    [Description("发送给制定客户端的机器人ID")]
    public byte robotidListLen = 7;
    /// <summary>
    /// Pack indexes this list from 0 up to robotidListLen - 1, so it must already hold at least
    /// that many IDs before packing.
    /// </summary>
    public List<byte> robotidList = new List<byte>();   //总长度7
    [Description("标记类型 1：攻击  2:防御  3：警戒  4.自定义")]
    public byte mode;
    [Description("标定的敌人ID")]
    public byte enemy_id;
    [Description("自定义图标的ASCII 码")]
    public byte ascii;
    [Description("标记模式 1：地图  2:敌方机器人")]
    public byte type;
    [Description("屏幕坐标x")]
    public ushort screen_x;
    public ushort screen_y;
    [Description("地图坐标x")]
    public float map_x;
    public float map_y;

    /// <summary>
    /// The layout is TeamId, isSendAll, the count byte, that many robot IDs, four marker bytes, two
    /// ushort screen coordinates and two float map coordinates.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(TeamId);
        buffer.WriteByte(isSendAll);
        // The count goes out before the IDs so the reader knows how many single-byte entries to
        // consume before mode.
        buffer.WriteByte(robotidListLen);
        for (int i = 0; i < robotidListLen; i++)
        {
            buffer.WriteByte(robotidList[i]);
        }
        buffer.WriteByte(mode);
        buffer.WriteByte(enemy_id);
        buffer.WriteByte(ascii);
        buffer.WriteByte(type);
        buffer.WriteUShort(screen_x);
        buffer.WriteUShort(screen_y);
        buffer.WriteFloat(map_x);
        buffer.WriteFloat(map_y);
    }

    /// <summary>
    /// The ID loop appends to robotidList, so decoding into an instance that already holds IDs
    /// leaves the old entries in front of the new ones.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TeamId = buffer.ReadByte();
        isSendAll = buffer.ReadByte();
        // This received count alone decides how many bytes the loop below consumes; with a count
        // of 3, mode is read from the sixth byte of the message.
        robotidListLen = buffer.ReadByte();
        for (int i = 0; i < robotidListLen; i++)
        {
            robotidList.Add(buffer.ReadByte());
        }
        mode = buffer.ReadByte();
        enemy_id = buffer.ReadByte();
        ascii = buffer.ReadByte();
        type = buffer.ReadByte();
        screen_x = buffer.ReadUShort();
        screen_y = buffer.ReadUShort();
        map_x = buffer.ReadFloat();
        map_y = buffer.ReadFloat();
        return this;
    }

    /// <summary>
    /// The (1 + 7) term is the count byte plus seven IDs, giving 26 in total. That equals Pack's
    /// output for the default count of 7; each ID more or fewer changes Pack's output by one byte
    /// while this value stays fixed.
    /// </summary>
    public override int GetSize()
    {
        return 2 + (1 + 7) + 1 + 1 + 1 + 1 + 2 + 2 + 4 + 4;
    }
}

/// <summary>
/// 客户端下发信息
/// 135-RobotResurgenceNotify
/// </summary>
[Description("客户端下发信息 135-RobotResurgenceNotify")]
public class S1BattleProto2022RobotResurgenceNotify : S1ProtoBase
{

    /// <summary>
    /// The whole message is this single byte.
    /// </summary>
    public byte robotId;

    /// <summary>
    /// Writes only the robot ID, one byte.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotId);
    }

    /// <summary>
    /// Reads back the one byte written by Pack.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotId = buffer.ReadByte();
        return this;
    }
    /// <summary>
    /// One byte, matching the single write in Pack.
    /// </summary>
    public override int GetSize()
    {
        return 1;
    }
}

public class S1BattleProto2022ReLoginDataSync : S1ProtoBase
{
    /// <summary>
    /// Eight-byte identifier written first, ahead of the buff count.
    /// </summary>
    public ulong role_s0id;
    /// <summary>
    /// A byte, so at most 255 buffs can be described in one message.
    /// </summary>
    public byte buff_count;
    /// <summary>
    /// The seven lists are parallel: entry i of each describes the same buff, and Pack reads index
    /// i from all of them, so every list must hold at least buff_count entries.
    /// </summary>
    public List<ulong> buff_uids = new List<ulong>();
    public List<uint> buff_tids = new List<uint>();
    public List<uint> buff_levels = new List<uint>();
    public List<byte> buff_visibles = new List<byte>();
    public List<float> buff_max_time = new List<float>();
    public List<float> buff_left_time = new List<float>();
    public List<string> buff_msg_params = new List<string>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(role_s0id);
        buffer.WriteByte(buff_count);
        // Each buff is written as one complete record (uid, tid, level, visible, max time, left
        // time, text) before the next begins, rather than one column at a time.
        for (int i = 0; i < buff_count; i++)
        {
            buffer.WriteULong(buff_uids[i]);
            buffer.WriteUInt(buff_tids[i]);
            buffer.WriteUInt(buff_levels[i]);
            buffer.WriteByte(buff_visibles[i]);
            buffer.WriteFloat(buff_max_time[i]);
            buffer.WriteFloat(buff_left_time[i]);
            // The text is given a width argument of 32, the same width that UnPack reads and
            // GetSize counts for it.
            buffer.WriteString(buff_msg_params[i], 32);
        }
    }

    /// <summary>
    /// Rebuilds the parallel lists by appending one value to each per record, so they stay
    /// index-aligned as long as they start at equal lengths.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        role_s0id = buffer.ReadULong();
        buff_count = buffer.ReadByte();
        for (int i = 0; i < buff_count; i++)
        {
            buff_uids.Add(buffer.ReadULong());
            buff_tids.Add(buffer.ReadUInt());
            buff_levels.Add(buffer.ReadUInt());
            buff_visibles.Add(buffer.ReadByte());
            buff_max_time.Add(buffer.ReadFloat());
            buff_left_time.Add(buffer.ReadFloat());
            buff_msg_params.Add(buffer.ReadString(32));
        }
        return this;
    }
    /// <summary>
    /// Each record is 8+4+4+1+4+4+32 = 57 bytes after the 9-byte header. For example, buff_count 2
    /// gives 9 + 2 × 57 = 123.
    /// </summary>
    public override int GetSize()
    {
        return 8 + 1 + buff_count * (8 + 4 + 4 + 1 + 4 + 4 + 32); // 假设字符串长度为32
    }
}


/// <summary>
/// 机械爪矿石信息-GripperStateNotify
/// </summary>
[Description("机械爪矿石信息-GripperStateNotify")]
public class S1BattleProto2022GripperStateNotify : S1ProtoBase
{
    /// <summary>
    /// Single status byte sent ahead of the three counted lists.
    /// </summary>
    public byte IsConnect; //机械爪是否在线（是否接入）0：不在线 1：在线

    /// <summary>
    /// Each of the three lists has its own length field. All three default to 5 and are written as
    /// single bytes.
    /// </summary>
    public byte IsHasMineralsListLen = 5;//矿物的数量，5个
    public List<byte> IsHasMineralsList = new List<byte>();//矿物的数量，5个
    public byte ErrorsListLen = 5;
    public List<byte> ErrorsList = new List<byte>();
    public byte GrippersStatesListLen = 5;
    public List<byte> GripperStates = new List<byte>();

    /// <summary>
    /// The layout is IsConnect, then three blocks of count-byte-plus-entries. Each list must hold
    /// at least as many items as its count before Pack runs.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(IsConnect);
        buffer.WriteByte(IsHasMineralsListLen);
        for (int i = 0; i < IsHasMineralsListLen; i++)
        {
            buffer.WriteByte(IsHasMineralsList[i]);
        }
        buffer.WriteByte(ErrorsListLen);
        for (int i = 0; i < ErrorsListLen; i++)
        {
            buffer.WriteByte(ErrorsList[i]);
        }
        buffer.WriteByte(GrippersStatesListLen);
        for (int i = 0; i < GrippersStatesListLen; i++)
        {
            buffer.WriteByte(GripperStates[i]);
        }

    }

    /// <summary>
    /// Each block's count is read fresh and drives its own loop. Entries are appended, so reusing
    /// an instance accumulates values across decodes.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        IsConnect = buffer.ReadByte();
        IsHasMineralsListLen = buffer.ReadByte();
        for (int i = 0; i < IsHasMineralsListLen; i++)
        {
            IsHasMineralsList.Add(buffer.ReadByte());
        }
        ErrorsListLen = buffer.ReadByte();
        for (int i = 0; i < ErrorsListLen; i++)
        {
            ErrorsList.Add(buffer.ReadByte());
        }
        GrippersStatesListLen = buffer.ReadByte();
        for (int i = 0; i < GrippersStatesListLen; i++)
        {
            GripperStates.Add(buffer.ReadByte());
        }


        return this;
    }

    /// <summary>
    /// 1 status byte + 3 × (1 count byte + 5 entries) = 19, which assumes all three counts equal
    /// the default 5.
    /// </summary>
    public override int GetSize()
    {
        return 1 + 1 + 5 + 1 + 5 + 1 + 5;
    }
}


/// <summary>
/// 发射井发送反馈状态信息，1HZ
///SiloDevStatus
/// </summary>
public class S1BattleProto2022SiloDevStatus : S1ProtoBase
{
    /// <summary>
    /// Every field below is written by Pack and counted by GetSize, in declaration order, for a
    /// fixed 56-byte record.
    /// </summary>
    [Description("是否在线  1：在线  2.离线 ")]
    public byte Online;
    [Description("门的状态  0:打开  1：关闭 2:运行中")]
        public byte DoorStatus;
    [Description("地板状态  0:被拉出或者划出   1.推回状态")]
        public byte FloorStatus;
    /// <summary>
    /// Carried as an integer in tenths, so 155 on the wire stands for 15.5 m/s by its description.
    /// </summary>
    [Description("飞镖的速度 * 10   单位m/s")]

        public ushort Speed;
    [Description("飞镖发射的角度")]
        public ushort Angle;
    [Description("飞镖发射的瞄准目标")]
        public byte Target;
    [Description("发射井关闭倒计时")]
        public float CountdownTime;
    [Description("检测导弹窗口了倒计时")]
        public float ShootCheckCountdownTime;
    /// <summary>
    /// Four-byte signed int on the wire, unlike the one-byte counters around it.
    /// </summary>
    [Description("每局比赛只能打开两次")]
        public int OpenedTimeCount;
    [Description("是否在导弹检测窗口期，导弹发出去5s后，不计算伤害")]
        public byte IsDetectionWindows;
    [Description("发射的飞镖数量")]
        public int MissileCount;
    [Description("发射井是否可以开启")]
        public byte IsCanOpen;
    [Description("发射井冷却倒计时")]
        public float SiloCooldown;
    [Description("发射井错误码 0:OK 1:error")]
        public byte SiloErrorCode;
    [Description("飞镖命中数")]
        public byte MissileHitCount;
    [Description("闸门上部传感器中某一个损坏")]
        public byte ErrorGateSensorUp;
    [Description("闸门下部传感器中某一个损坏")]
    public byte ErrorGateSensorDown;
    [Description("滑台末端传感器中某一个损坏")]
    public byte ErrorBaseBoardSensor;
    [Description("闸门上下两端传感器同时触发")]
    public byte ErrorGateSensorBoth;
    [Description("电机损坏，具体为长时间接收不到电机的反馈信号")]
    public byte ErrorMotorBroken;
    [Description("制动器无法制动，具体为该刹车的时候无法刹车")]
    public byte ErrorBrakeConstNo;
    [Description("制动器一直制动，具体为电机因制动器而堵转、无法运动")]
    public byte ErrorBrakeConstYes;
    [Description("闸门上下运动过程中，因电机输出力矩过大，判定为遇到障碍物，可能压到了学生设备或人体")]
    public byte ErrorFacingObstacle;
    [Description("急停开关按下")]
    public byte ErrorEmergencyStop;
    [Description("电机高温警告 > 50 0正常 1异常")]
    public byte ErrorMotorOverHeat;
    [Description("闸门关闭超时")]
    public byte ErrorCloseOverTime;
    [Description("闸门开启超时")]
    public byte ErrorOpenOverTime;
    /// <summary>
    /// A bitmask, so several targets can be offered at once. For example, 5 (0101) sets bits 1 and
    /// 4, the outpost and the random fixed target.
    /// </summary>
    [Description("可选的飞镖目标，按位算,1是前哨站（0001），2是固定目标（0010），4是随机固定目标（0100），8是随机移动目标（1000）")]
        public byte OptionalHitTargets;
    [Description("发射井比赛机制冷却倒计时,秒（距离下一次发放开门机会倒计时,发放后如果本次机会没消耗，为0表示暂无倒计时）")]
        public float NextOpenCoolDown;
    /// <summary>
    /// This field and the camera fields after it are per-unit bitmasks in which bit X reports unit
    /// X. For example, 0x03 marks units 0 and 1.
    /// </summary>
    [Description("相机第X计算单元的在线情况,X对应bit序号，1离线0在线")]
        public byte CamerasOflineError;
    [Description("相机第X计算单元的标定情况,X对应bit序号,1无法标定0可标定")]
        public byte CamerasMarkError;
    [Description("相机第X计算单元的工作情况,X对应bit序号，1无法正常工作0正常")]
        public byte CamerasWorkError;
    [Description("第X相机过热,X对应bit序号，1过热0正常")]
    public byte CamerasOverHeatError;
    [Description("第X相机帧率为0,X对应bit序号，1异常为0正常")]
    public byte CamersaNoFrameError;
    [Description("第X相机帧率掉帧且不为零,X对应bit序号，1异常为0正常")]
    public byte CamerasFrameRateError;
    [Description("第X计算单元对时误差过大,X对应bit序号，1异常为0正常,当前相机最多4个，高位第7bit作为IO控制板的对时误差")]
    public byte CamerasTimeStamError;


    /// <summary>
    /// Writes fields of mixed widths (bytes, ushorts, ints, floats) in declaration order, 56 bytes
    /// in all. S1BattleProto2022SiloDevStatusSyncData packs several of these back to back with no
    /// separator.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(Online);
        buffer.WriteByte(DoorStatus);
        buffer.WriteByte(FloorStatus);
        buffer.WriteUShort(Speed);
        buffer.WriteUShort(Angle);
        buffer.WriteByte(Target);
        buffer.WriteFloat(CountdownTime);
        buffer.WriteFloat(ShootCheckCountdownTime);
        buffer.WriteInt(OpenedTimeCount);
        buffer.WriteByte(IsDetectionWindows);
        buffer.WriteInt(MissileCount);
        buffer.WriteByte(IsCanOpen);
        buffer.WriteFloat(SiloCooldown);
        buffer.WriteByte(SiloErrorCode);
        buffer.WriteByte(MissileHitCount);
        buffer.WriteByte(ErrorGateSensorUp);
        buffer.WriteByte(ErrorGateSensorDown);
        buffer.WriteByte(ErrorBaseBoardSensor);
        buffer.WriteByte(ErrorGateSensorBoth);
        buffer.WriteByte(ErrorMotorBroken);
        buffer.WriteByte(ErrorBrakeConstNo);
        buffer.WriteByte(ErrorBrakeConstYes);
        buffer.WriteByte(ErrorFacingObstacle);
        buffer.WriteByte(ErrorEmergencyStop);
        buffer.WriteByte(ErrorMotorOverHeat);
        buffer.WriteByte(ErrorCloseOverTime);
        buffer.WriteByte(ErrorOpenOverTime);
        buffer.WriteByte(OptionalHitTargets);
        buffer.WriteFloat(NextOpenCoolDown);
        buffer.WriteByte(CamerasOflineError);
        buffer.WriteByte(CamerasMarkError);
        buffer.WriteByte(CamerasWorkError);
        buffer.WriteByte(CamerasOverHeatError);
        buffer.WriteByte(CamersaNoFrameError);
        buffer.WriteByte(CamerasFrameRateError);
        buffer.WriteByte(CamerasTimeStamError);



    }

    /// <summary>
    /// Reads the same 36 fields in the same order with the same widths. A width change on one side
    /// misaligns every later field and, when nested, every later silo record.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Online = buffer.ReadByte();
        DoorStatus = buffer.ReadByte();
        FloorStatus = buffer.ReadByte();
        Speed = buffer.ReadUShort();
        Angle = buffer.ReadUShort();
        Target = buffer.ReadByte();
        CountdownTime = buffer.ReadFloat();
        ShootCheckCountdownTime = buffer.ReadFloat();
        OpenedTimeCount = buffer.ReadInt();
        IsDetectionWindows = buffer.ReadByte();
        MissileCount = buffer.ReadInt();
        IsCanOpen = buffer.ReadByte();
        SiloCooldown = buffer.ReadFloat();
        SiloErrorCode = buffer.ReadByte();
        MissileHitCount = buffer.ReadByte();
        ErrorGateSensorUp = buffer.ReadByte();
        ErrorGateSensorDown = buffer.ReadByte();
        ErrorBaseBoardSensor = buffer.ReadByte();
        ErrorGateSensorBoth = buffer.ReadByte();
        ErrorMotorBroken = buffer.ReadByte();
        ErrorBrakeConstNo = buffer.ReadByte();
        ErrorBrakeConstYes = buffer.ReadByte();
        ErrorFacingObstacle = buffer.ReadByte();
        ErrorEmergencyStop = buffer.ReadByte();
        ErrorMotorOverHeat = buffer.ReadByte();
        ErrorCloseOverTime = buffer.ReadByte();
        ErrorOpenOverTime = buffer.ReadByte();
        OptionalHitTargets = buffer.ReadByte();
        NextOpenCoolDown = buffer.ReadFloat();
        CamerasOflineError = buffer.ReadByte();
        CamerasMarkError = buffer.ReadByte();
        CamerasWorkError = buffer.ReadByte();
        CamerasOverHeatError = buffer.ReadByte();
        CamersaNoFrameError = buffer.ReadByte();
        CamerasFrameRateError = buffer.ReadByte();
        CamerasTimeStamError = buffer.ReadByte();
        return this;
    }
    /// <summary>
    /// Each sizeof term lines up with one write in Pack. The sum is 12 for the first line, 20 for
    /// the second, then 3, 5, 12 and 4, for 56 bytes in total.
    /// S1BattleProto2022SiloDevStatusSyncData repeats that 56 as a literal.
    /// </summary>
    public override int GetSize()
    {
        return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(ushort) + sizeof(ushort) + sizeof(byte) + sizeof(float)
            + sizeof(float) + sizeof(int) + sizeof(byte) + sizeof(int) + sizeof(byte) + sizeof(float) + sizeof(byte) + sizeof(byte)
            + sizeof(byte) + sizeof(byte) + sizeof(byte) +
            sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte)
            + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(float) + sizeof(byte) + sizeof(byte) + sizeof(byte)
            + sizeof(byte) + sizeof(byte) + sizeof(byte) + +sizeof(byte);
    }


}


/// <summary>
/// 发射井状态信息下发
///SiloDevStatusSyncData
/// </summary>
public class S1BattleProto2022SiloDevStatusSyncData : S1ProtoBase
{

    /// <summary>
    /// An int, so the count takes four bytes on the wire. It defaults to 2 for outgoing messages.
    /// </summary>
    public int SiloDevStatusSyncDataListLen = 2;
    [Description("连接状态")]

    public List<S1BattleProto2022SiloDevStatus> SiloDevStatusDataList = new List<S1BattleProto2022SiloDevStatus>();
    /// <summary>
    /// Writes the count and then delegates to each element's own Pack, so the list must hold at
    /// least that many elements.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(SiloDevStatusSyncDataListLen);
        for (int i = 0; i < SiloDevStatusSyncDataListLen; i++)
        {
            SiloDevStatusDataList[i].Pack(buffer);
        }
    }

    /// <summary>
    /// Builds a new element for each count entry, passes the header through, and casts the returned
    /// base reference back to the element type. New elements are appended after any already in the
    /// list.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        SiloDevStatusSyncDataListLen = buffer.ReadInt();
        for (int i = 0; i < SiloDevStatusSyncDataListLen; i++)
        {
            this.SiloDevStatusDataList.Add((S1BattleProto2022SiloDevStatus)new S1BattleProto2022SiloDevStatus().UnPack(header, buffer));
        }
        return this;
    }
    /// <summary>
    /// The 4-byte count plus two 56-byte silo records gives 116. The literals assume a count of 2
    /// and the current element size, so both must follow any change to
    /// S1BattleProto2022SiloDevStatus.
    /// </summary>
    public override int GetSize()
    {
        return 4 + 2 * 56;

    }
}


/// <summary>
/// 激活大能量是否触发纪录-BigRuneHitRecordNotify 
/// </summary>
[Description("激活大能量是否触发纪录-BigRuneHitRecordNotify")]
public class S1BattleProto2023BigRuneHitRecordNotify : S1ProtoBase
{
    /// <summary>
    /// The fields mix one-byte and four-byte widths. The attack and cooling buffs are ints while
    /// the defence buff is a single byte.
    /// </summary>
    [Description("队伍ID 0红 1蓝")]
    public byte teamId;
    [Description("平均环数")]
    public float averageRing;
    [Description("激活灯臂数")]
    public byte hitArmorCnt;
    [Description("攻击力增益数值")]
    public int atkBuffVal;
    [Description("防御增益数值")]
    public byte defBuffVal;
    [Description("冷却增益数值")]
    public int coolBuffVal;
    [Description("激活用时")]
    public float useTime;
    [Description("是否全赛区队伍最好成绩 0否 1是")]
    public byte isNewWR;
    [Description("是否队伍最好成绩 0否 1是 2平队伍最好成绩")]
    public byte isNewTB;
    [Description("排名")]
    public byte betterTeamCnt;

    /// <summary>
    /// Writes the ten fields in declaration order with no padding, so the floats and ints are not
    /// aligned to four-byte boundaries within the message.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(teamId);
        buffer.WriteFloat(averageRing);
        buffer.WriteByte(hitArmorCnt);
        buffer.WriteInt(atkBuffVal);
        buffer.WriteByte(defBuffVal);
        buffer.WriteInt(coolBuffVal);
        buffer.WriteFloat(useTime);
        buffer.WriteByte(isNewWR);
        buffer.WriteByte(isNewTB);
        buffer.WriteByte(betterTeamCnt);
    }

    /// <summary>
    /// The read widths must mirror Pack exactly, especially defBuffVal, which is a single byte
    /// sitting between two ints.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        teamId = buffer.ReadByte();
        averageRing = buffer.ReadFloat();
        hitArmorCnt = buffer.ReadByte();
        atkBuffVal = buffer.ReadInt();
        defBuffVal = buffer.ReadByte();
        coolBuffVal = buffer.ReadInt();
        useTime = buffer.ReadFloat();
        isNewWR = buffer.ReadByte();
        isNewTB = buffer.ReadByte();
        betterTeamCnt = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// Widths in order: teamId 1, averageRing 4, hitArmorCnt 1, atkBuffVal 4, defBuffVal 1,
    /// coolBuffVal 4, useTime 4, and three bytes, for 22.
    /// </summary>
    public override int GetSize()
    {
        return 1 + 4 + 1 + 4 + 1 + 4 + 4 + 1 + 1 + 1;
    }
}


/// <summary>
/// 客户端协议-S2C_设备上电状态_Notify
/// </summary>
[Description("客户端协议-S2C_设备上电状态_Notify")]
public class S1BattleProto2022S2C_PowerStateNotify : S1ProtoBase
{
    public byte ClientId;//	1	索引位	哨兵ID ,1代表发射机构，2代表云台，3代表底盘
    public int ChassisPowerState;//	4	索引位	底盘上电信息
    public int GimbalPowerState;//	4	索引位	云台上电信息
    public int ShooterPowerState;//	4	索引位	发射机构上电信息
    /// <summary>
    /// One ID byte followed by three four-byte power states, 13 bytes.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(ClientId);
        buffer.WriteInt(ChassisPowerState);
        buffer.WriteInt(GimbalPowerState);
        buffer.WriteInt(ShooterPowerState);

    }

    /// <summary>
    /// Reads the ID byte and then the three ints in chassis, gimbal, shooter order, the same order
    /// Pack writes them.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        ClientId = buffer.ReadByte();
        ChassisPowerState = buffer.ReadInt();
        GimbalPowerState = buffer.ReadInt();
        ShooterPowerState = buffer.ReadInt();
        return this;
    }
    /// <summary>
    /// 1 + 3 × 4 = 13.
    /// </summary>
    public override int GetSize()
    {
        return 1 + 4 + 4 + 4;
    }
}


/// <summary>
/// 飞行器控制请求结果
/// </summary>
public class S1BattleProto2023ClientAirplaneCtrlReqResult : S1ProtoBase
{
    /// <summary>
    /// Two identifying bytes precede a four-byte result, so the result can carry values other than
    /// 1.
    /// </summary>
    public byte robotid;
    [Description("回复的请求码命令")]

    public byte requestcode;
    [Description("请求结果1成功,其他为失败，可附带原因")]

    public int result;

    /// <summary>
    /// Writes robotid, then requestcode, then result.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteByte(requestcode);
        buffer.WriteInt(result);
    }

    /// <summary>
    /// Reads the same three fields back in Pack's order.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        requestcode = buffer.ReadByte();
        result = buffer.ReadInt();
        return this;
    }
    /// <summary>
    /// 1 + 1 + 4 = 6.
    /// </summary>
    public override int GetSize()
    {
        return 6;
    }

}

/// <summary>
/// 客户端伤害统计
/// </summary>
public class S1BattleProto2023ClientBeAttackedDamageNotify : S1ProtoBase
{   //受击机器人id	uint8_t
    /// <summary>
    /// Three single-byte identifiers come first, followed by five four-byte signed ints.
    /// </summary>
    [Description("机器人id")] public byte RobotId;

    //受击类型	uint8_t
    [Description("受击类型")] public byte OnHitType;

    //受击装甲序号	uint8_t
    [Description("受击装甲ID")] public byte ArmorNumber;

    //hp伤害	int32_t	
    [Description("Hp伤害")] public int HpReduce;

    //当前血量（扣血后）	int32_t	
    [Description("(扣血后)当前血量")] public int HpCurr;

    //血量最大值	int32_t	
    [Description("血量最大值")] public int HpMax;

    //总伤害  hp+armor	int32_t	
    [Description("总伤害(hp+armor)")] public int TotalReduce;

    //护盾伤害	int32_t	
    [Description("护盾伤害")] public int ArmorReduce;

    /// <summary>
    /// The order here, the three bytes and then HpReduce, HpCurr, HpMax, TotalReduce and
    /// ArmorReduce, defines the wire layout.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(RobotId);
        buffer.WriteByte(OnHitType);
        buffer.WriteByte(ArmorNumber);
        buffer.WriteInt(HpReduce);
        buffer.WriteInt(HpCurr);
        buffer.WriteInt(HpMax);
        buffer.WriteInt(TotalReduce);
        buffer.WriteInt(ArmorReduce);
    }
    /// <summary>
    /// No relation between the damage fields is checked on receipt; each int is stored exactly as
    /// read.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        RobotId = buffer.ReadByte();
        OnHitType = buffer.ReadByte();
        ArmorNumber = buffer.ReadByte();
        HpReduce = buffer.ReadInt();
        HpCurr = buffer.ReadInt(); ;
        HpMax = buffer.ReadInt(); ;
        TotalReduce = buffer.ReadInt();
        ArmorReduce = buffer.ReadInt();
        return this;
    }
    /// <summary>
    /// Three one-byte fields plus five four-byte ints: 3 + 20 = 23.
    /// </summary>
    public override int GetSize()
    {
        return 3 + 5 * 4;
    }
}


/// <summary>
/// 向客户端发起购买复活请求结果
/// </summary>	
[Description("客户端购买复活请求结果")]
public class S1BattleProto2023ClientBuyReviveAck : S1ProtoBase
{
    /// <summary>
    /// The message is a fixed 4 bytes: ID, type and a two-byte result.
    /// </summary>
    [Description("机器人ID")]
    public byte robotId;
    [Description("0表示免费复活, 1表示购买复活")]
    public byte type;
    /// <summary>
    /// Signed so that failure values at or below zero, including negatives, are carried intact.
    /// </summary>
    [Description(" 结果 <=0 失败 1 成功")]
    public short result;

    ///ID 机器人ID
    ///types 0表示免费复活, 1表示购买复活
    ///result 结果 <=0 失败 1 成功
    public override void Pack(ByteBuffer buffer)
    {
        // Writes the two bytes and then the short, in declaration order.
        buffer.WriteByte(robotId);
        buffer.WriteByte(type);
        buffer.WriteShort(result);

    }

    /// <summary>
    /// Reads the ID and type bytes, then the two-byte result.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotId = buffer.ReadByte();
        type = buffer.ReadByte();
        result= buffer.ReadShort();

        return this;
    }

    /// <summary>
    /// 1 + 1 + 2 = 4, matching the two bytes and the short written by Pack.
    /// </summary>
    public override int GetSize()
    {
        return 1 + 1 + 2;
    }

}
