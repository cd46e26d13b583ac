/*
 * Declares the fixed byte layouts of the payloads used in Client.Tcp: robot status, battle and
 * sync data, radar, outpost and door devices, RFID, NTP time, penalty tables, buffs and path
 * plans. Every struct uses sequential layout with Pack = 1, so fields sit back to back with no
 * padding, and a 4-byte value can start at an odd offset. Arrays and strings are marshalled inline
 * with a fixed SizeConst, and nested structs embed their whole layout, so each type has a constant
 * size. Field order, types and sizes form the format itself: changing any one of them moves every
 * later offset.
 */
using System.Runtime.InteropServices;

namespace Client.Tcp
{
    //模块固件版本信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ModuleVersionData {
        //模块ID
        public byte moudleID;
        //模块类型
        public int moudleType;
        //模块子类型
        public int moudleSubType;
        //最新固件版本号
        [MarshalAs(UnmanagedType.ByValArray,SizeConst =32)]
        public byte[] newMoudleVersion;
        //当前固件版本号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] curMoudleVersion;
        //固件状态
        public byte versionState;
        //固件是否重要
        public byte moudleIsImportant;
    }

    //雷达对用户端的命令
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RadarMarkPositionInfo {
        /// <summary>
        /// Twenty-four ushort fields of 2 bytes each make a 48-byte payload: twelve x/y values for
        /// six robots, then twelve friend_ values for the same robots in the same order.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort hero_pos_x;
        /// <summary>
        /// Each _y field comes 2 bytes after its _x field, so one robot's pair fills 4 consecutive
        /// bytes; hero_pos_y is at offset 2.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort hero_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort engineer_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort engineer_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort infan_3_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort infan_3_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort infan_4_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort infan_4_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort uav_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort uav_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort sentry_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort sentry_pos_y;
        /// <summary>
        /// The friend_ half starts at offset 24 and repeats the first half's robot order, so the
        /// field at offset n pairs with the one at offset n + 24.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_hero_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_hero_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_engineer_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_engineer_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_infan_3_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_infan_3_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_infan_4_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_infan_4_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_uav_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_uav_pos_y;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_sentry_pos_x;
        [MarshalAs(UnmanagedType.U2)]
        public ushort friend_sentry_pos_y;
    }

    //雷达对用户端的命令2
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RaderInfoToClient
    {
        /// <summary>
        /// 目标机器人ID
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort targetRobotID;
        /// <summary>
        /// 目标位置x轴坐标
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        public float targetPosX;
        /// <summary>
        /// 目标位置y轴坐标
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        public float targetPosY;
        /// <summary>
        /// 角度
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        public float torwardAngle ;
         /// <summary>
         /// 是否高亮
         /// </summary>
        public byte isHighLight ;
        /// <summary>
        /// 是否显示
        /// </summary>
        public byte isShow ;
        /// <summary>
        /// 标记进度
        /// </summary>
        public float markProcess ;
        /// <summary>
        /// 是否标记友方
        /// </summary>
        public byte isMarkFriend; //1 是 0 否
    }

    /// <summary>
    /// RobotExpAddData is 15 bytes: three single bytes at offsets 0-2, then three 4-byte floats at
    /// 3, 7 and 11, none of them aligned to 4 bytes because of Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotExpAddData {
        public byte gotExpRobotS0Id; //receive
        public byte sourceExpRobotS0Id;//provide
        public byte expReason;//getExpReason
        /// <summary>
        /// baseExp, extraExp and finalExp are three separate fields, and this layout does not
        /// derive finalExp from the other two.
        /// </summary>
        public float baseExp;
        public float extraExp;
        public float finalExp;
    }

    /// <summary>
    /// Three 4-byte ints at offsets 0, 4 and 8 make 12 bytes; robotID is an int here, while most
    /// structs in this file carry a robot id as one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotConnectStatusSync {
        public int robotID;
        /// <summary>
        /// Each status takes a full 4-byte int on the wire, even though the comments give it only
        /// the values 0 or 1.
        /// </summary>
        public int physicalStatus;
        //0:connected 1:unconnected
        public int logicStatus;
        //0:connected 1:unconnected
    }

    //机器人信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotBaseDataSync {
        /// <summary>
        /// RobotBaseDataSync totals 97 bytes: userid and three bytes reach offset 5, cpuID and
        /// fixHp reach 13, then come nineteen floats and two ints, ending with fixRebornCD at
        /// offset 93.
        /// </summary>
        public ushort userid;
        public byte id;         //机器人编号
        public byte type;       //机器人类型
        public byte level;      //机器人等级
        public uint cpuID;      //机器人cpu编号
        public int fixHp;       //最大生命值
        //底盘功率控制最大功率
        public float fixPower;
        public float fixPowerBufferRecoverable;
        public float fixPowerBufferUnrecoverable;
        /// <summary>
        /// fixSmallSpeed, fixSmallFreq, fixSmallHeatEnergy and fixSmallHeatEnergyCoolRate form a
        /// 16-byte group at offset 25, repeated with suffix 2 at 41 and as fixBig* at 57, in the
        /// same order each time.
        /// </summary>
        public float fixSmallSpeed;
        public float fixSmallFreq;
        public float fixSmallHeatEnergy;
        public float fixSmallHeatEnergyCoolRate;
        //枪口②号小弹丸参数
        public float fixSmallSpeed2;
        public float fixSmallFreq2;
        public float fixSmallHeatEnergy2;
        public float fixSmallHeatEnergyCoolRate2;
        //大弹丸参数
        public float fixBigSpeed;
        public float fixBigFreq;
        public float fixBigHeatEnergy;
        public float fixBigHeatEnergyCoolRate;
        public float expOffer;
        public float curExpAddRate;
        /// <summary>
        /// curRebornCD at offset 81 and fixRebornCD at offset 93 are ints among float neighbours,
        /// so a reader switches from float to int decoding at exactly those offsets.
        /// </summary>
        public int curRebornCD;
        public float fixExpUpgradeNeed;
        public float fixExpAddRate;
        public int fixRebornCD;
    }

    //robot状态信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotStatusNotify {
        /// <summary>
        /// RobotStatusNotify is 17 bytes; robotUserId is an int, while RobotBaseDataSync and
        /// RobotSyncData carry userid as a ushort, so comparing them widens the ushort to int.
        /// </summary>
        public int robotUserId;
        public byte connState;      //连接状态
        public byte joinState;      //加入状态
        public byte survivalState;  //robot存活状态
        /// <summary>
        /// This 4-byte int breaks the run of single-byte flags at offset 7, which pushes wifiWeak
        /// to offset 11.
        /// </summary>
        public int deathSubState;//robot死亡原因
        public byte wifiWeak;       //wifi信号弱
        public byte moduleOnline;   //外设或模块离线
        public byte batteryLow;     //电量低
        public byte idConflict;     //id冲突或其他错误无法工作（序列器出现重复的sn码）
        public byte isCanReliveByClient; //服务端通知robot当前是否可以主动复活
    }

    //机器人实时动态数据
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotSyncData {
        /// <summary>
        /// Like RobotBaseDataSync, this struct starts with a ushort userid at offset 0; curhp is a
        /// ushort limited to 0-65535, while fixHp there is an int.
        /// </summary>
        public ushort userid;
        public ushort curhp;
        public float voltage;
        public float current;
        public byte rssi;
        public float curPower;
        public byte yellowWarningCount;
        public float cachePower;
        //枪口①号状态
        public float curSmallSpeed1;
        public float curSmallFreq1;
        public float curSmallHeatEnergy1;
        public float curSmallHeatEnergyCoolRate1;
        //一分钟内射击的小弹丸数量
        public int smallShootNum1;
        public int smallLeftBulletsNum1;
        //枪口②号状态
        public float curSmallSpeed2;
        public float curSmallFreq2;
        public float curSmallHeatEnergy2;
        public float curSmallHeatEnergyCoolRate2;
        //一分钟内射击的小弹丸数量
        public int smallShootNum2;
        public int smallLeftBulletsNum2;
        //大枪口状态
        public float curBigSpeed;
        public float curBigFreq;
        public float curBigHeatEnergy;
        public float curBigHeatEnergyCoolRate;
        public int bigBulletsShootCnt;
        public int bigLeftBulletCnt;
        public float curExp;
        public int byAttackTotal;
        public byte murderId;
        public byte power;
        /// <summary>
        /// Each count byte here (rfidNum, bloodNum, shooterDetectNum, uwbNum, strikeNum, cameraNum,
        /// capNum) is followed by a fixed number of slots that are always present, so a count value
        /// never changes the struct size.
        /// </summary>
        public byte rfidNum;
        public byte rfid0;
        public byte rfid1;
        public byte bloodNum;
        public byte blood0;
        public byte blood1;
        public byte blood2;
        public byte shooterDetectNum;
        public byte shooterDetect0;
        public byte shooterDetect1;
        public byte shooterDetect2;
        public byte hasshooterDetect0;
        public byte hasshooterDetect1;
        public byte hasshooterDetect2;
        public byte uwbNum;
        public byte uwb;
        /// <summary>
        /// strike0 to strike9 are ten consecutive bytes right after strikeNum; a count above 10 has
        /// no matching slot in this layout.
        /// </summary>
        public byte strikeNum;
        public byte strike0;
        public byte strike1;
        public byte strike2;
        public byte strike3;
        public byte strike4;
        public byte strike5;
        public byte strike6;
        public byte strike7;
        public byte strike8;
        public byte strike9;
        public byte cameraNum;
        public byte camera;
        public byte capNum;
        public byte cap;
        public byte RebornRFID;
        /// <summary>
        /// Position and heading are 4-byte floats stored back to back after RebornRFID.
        /// </summary>
        public float x;
        public float y;
        public float z;
        public float compass;
        public float coustomData1;
        public float coustomData2;
        public float coustomData3;
        public byte mask;
        /// <summary>
        /// rtsDmgData embeds the whole hp_change_detail_val layout inline between mask and
        /// current_performance_point; any change to that type's size moves every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public hp_change_detail_val rtsDmgData;
        /// <summary>
        /// current_performance_point and the three *Level ints sit after the embedded struct, so
        /// their offsets depend on its size.
        /// </summary>
        public int current_performance_point;
        public int hpLevel;
        public int chassisPowerLevel;
        public int shootSpeedLevel;
        /// <summary>
        /// curChassisEnergy and fixChassisEnergy are 2-byte unsigned values (0-65535), narrower
        /// than the int chassis energy fields in RobotBattleInfo and the float in
        /// RobotChassisEnergySegmentData, so values moved from those types need explicit casts.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort curChassisEnergy; 
        [MarshalAs(UnmanagedType.U2)]
        public ushort fixChassisEnergy;  
    }

    //机器人自定义UI字符串
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotDynamicUIStr {
        //X轴监控标签名称 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceX_EnName;
        //X轴监控标签名称 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceX_ZhName;
        //Y轴监控标签名称 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceY_EnName;
        //Y轴监控标签名称 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceY_ZhName;
        //Z轴监控标签名称 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceZ_EnName;
        //Z轴监控标签名称 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] envDeviceZ_ZhName;
        //扩展模块A 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleA_EnName;
        //扩展模块A 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleA_ZhName;
        //扩展模块B 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleB_EnName;
        //扩展模块B 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleB_ZhName;
        //扩展模块C 英文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleC_EnName;
        //扩展模块C 中文 UTF-8编码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] extModuleC_ZhName;
    }

    //机器人战斗过程相关状态
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotBattleInfo {
        /// <summary>
        /// RobotBattleInfo totals 45 bytes; robots0id and the next five bytes fill offsets 0-5,
        /// buyRevivalPrice starts at 6 and BattleStateCountDown at 10.
        /// </summary>
        public byte robots0id;              //机器人编号
        public byte battleState;            //机器人战斗状态（正常状态，虚弱状态，无敌状态）
        public byte canRemoteHeal;          //可以远程补充
        public byte canRemoteExchangeSmallBullet; //可以远程兑换小弹丸
        public byte canRemoteExchangeBigBullet; //可以远程兑换大弹丸
        public byte remaindBuyRevivalCount;       //剩余的兑换复活成功的次数
        public int buyRevivalPrice;            //当前购买复活的价格
        public float BattleStateCountDown;      //战斗状态的持续时间
        public byte isOnHpPoint;                //当possBattleBuffOnOff变换为真才会变化
        public byte chassisPowerCtrl;           //是否断开底盘电源
        public byte gimbalPowerCtrl;            //是否断开云台电源
        public byte shooterPowerCtrl;           //是否断开发射电源
        public byte isOccupiedFort;             //是否占领堡垒
        public byte isGaussianBlur;
        public byte isAtExchangeArea;           //处于兑换区域，可以兑换
        /// <summary>
        /// Both lock timers are signed 2-byte values (-32768 to 32767) at offsets 21 and 23, so the
        /// wire type itself can hold a negative count.
        /// </summary>
        public short shootSpeedExceededLockTime;//射速超限锁定读秒值,当取值小于0的时候 设置为0
        public short chassisExceededLockTime;   //底盘超限锁定读秒值,当取值小于0的时候 设置为0
        public byte heatExceededLock;           //枪口过热超限锁定状态
        public byte chassisWeakState;           //底盘虚弱状态,锁定读秒时间
        /// <summary>
        /// blindTimeByMissile is an unsigned 2-byte value at offset 27.
        /// </summary>
        public ushort blindTimeByMissile;       //受飞镖影响而致盲的时间
        public byte IsOnSupplyBulletArea;      //在补弹区
        public byte hpWeakState;               //是否虚弱中
        public byte reviveSpeedUp;              //复活时间加倍
        /// <summary>
        /// initialChassisEnergy and chassisEnergyLimit are 4-byte ints at offsets 32 and 36.
        /// </summary>
        public int initialChassisEnergy;
        public int chassisEnergyLimit;
        /// <summary>
        /// rebuildProgress and rebuildProgressMaxInTeam are both ushort, at offsets 40 and 42, so
        /// the robot's own value and the team maximum compare without conversion; isCharging is the
        /// last byte, at offset 44.
        /// </summary>
        public ushort rebuildProgress;
        public ushort rebuildProgressMaxInTeam; //重建进度(场上的最大进度)
        public byte isCharging;
    }

    //装甲重置请求
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OutPostArmorResetReq {
        /// <summary>
        /// cmd plus seq make a 5-byte request, with seq starting at offset 1 because of Pack = 1.
        /// </summary>
        public byte cmd;
        [MarshalAs(UnmanagedType.U4)]
        public uint seq;
    }
    //装甲重置应答
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OutPostArmorResetAck {
        /// <summary>
        /// Byte for byte the same layout as OutPostArmorResetReq: cmd, then a uint seq.
        /// </summary>
        public byte cmd;
        [MarshalAs(UnmanagedType.U4)]
        public uint seq;
    }
    /// <summary>
    /// OutPostArmorResetFinish is a single 8-byte signed value, marshalled as I8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OutPostArmorResetFinish {
        [MarshalAs(UnmanagedType.I8)]
        public long position;
    }

    /// <summary>
    /// 裁判系统推送电容信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PushCAPInfo {
        /// <summary>
        /// 第一次记录电压
        /// </summary>
        public float voltage_first;

        /// <summary>
        /// 最后一次记录电压
        /// </summary>
        public float voltage_final;

        /// <summary>
        /// 测量电容的时间
        /// </summary>
        public float measure_time;

        /// <summary>
        /// 输出的焦耳数
        /// </summary>
        public float output_q_energy;

        /// <summary>
        /// 焦耳数增加
        /// </summary>
        public float recharing_q_energy;

        /// <summary>
        /// 测量得到的电容容量
        /// </summary>
        public float measure_cap;

        /// <summary>
        /// 理论计算得到的电容容量
        /// </summary>
        public float check_cap;
    }

    /// <summary>
    /// 裁判系统推送电容实时信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PushCAPRTInfo {
        /// <summary>
        /// 电压
        /// </summary>
        public float voltage;

        /// <summary>
        /// 输出的电流
        /// </summary>
        public float output_current;

        /// <summary>
        /// 充电电流
        /// </summary>
        public float recharging_current;

        /// <summary>
        /// 最开始的电压
        /// </summary>
        public float voltage_first;

        /// <summary>
        /// 测量电压的时间
        /// </summary>
        public float measure_time;

        /// <summary>
        /// 测量电容的容量
        /// </summary>
        public float measure_cap;

        /// <summary>
        /// 焦耳数增加
        /// </summary>
        public float recharing_q_energy;

        /// <summary>
        /// 输出的焦耳数
        /// </summary>
        public float output_q_energy;
    }

    /// <summary>
    /// OutpostDeviceStatusSync is 28 bytes: three bytes, cur_temperature at offset 3,
    /// temperature_warning at 7, spin_speed_ratio at 8, seven flag bytes at 12-18, the two LED
    /// words at 19 and 23, and heartbeat_error at 27.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OutpostDeviceStatusSync {
        //设备id
        public byte robot_id;
        //是否离线
        public byte online;
        //状态码
        public byte status_code;
        //温度(摄氏度)
        [MarshalAs(UnmanagedType.U4)]
        public int cur_temperature;
        //温度过高报警标志
        public byte temperature_warning;
        //当前旋转速度占饱和状态(转/秒)的占比*0.1f
        [MarshalAs(UnmanagedType.R4)]
        public float spin_speed_ratio;
        //电机是否在线
        public byte motor_online;
        //电机电流过载报警标志
        public byte motor_current_warning;
        //过速报警标志
        public byte motor_speedover_warning;
        //击打机关是否开启(电磁吸引中)
        public byte is_magnet_on;
        //控制兑换站转动超时报警标志
        public byte action_timeout;
        //检测击打模块是否在线
        public byte dart_board_ir_online;
        //击打模块接收器故障报警标志
        public byte dart_board_broken_err;
        //左红外发射灯状态56bit,读取[0,28]有效
        [MarshalAs(UnmanagedType.U4)]
        public uint irled_status_left;
        //右红外发射灯状态56bit,读取[0,28]有效
        [MarshalAs(UnmanagedType.U4)]
        public uint irled_status_right;
        //状态上传心跳超时
        public byte heartbeat_error;
    }

    /// <summary>
    /// RobotBuffInfoAck is 129 bytes: buff_num, then a fixed 128-byte text buffer that is
    /// marshalled in full whatever buff_num holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotBuffInfoAck {
        /// <summary>
        /// uint8_t buff 数量
        /// </summary>
        public byte buff_num;

        ///<summary>
        /// char 根据选择的语言包发送对应的buff名称 辅助前端解析
        ///</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] buff_info;
    }

    /// <summary>
    /// A 1-byte request; according to the field comments, its language value picks the language of
    /// the names sent back in RobotBuffInfoAck.buff_info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotBuffInfoReq {
        /// <summary>
        /// uint8_t 1 是中文 0 是英文
        /// </summary>
        public byte language;
    }

    /// <summary>
    /// A 1-byte request holding a single check flag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotIRCheckReq {
        /// <summary>
        /// uint8_t 开启自检结果检测
        /// </summary>
        public byte check;
    }

    /// <summary>
    /// A 1-byte notification carrying only a robot id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotResurgenceNotify {
        public byte robotId;
    }

	/// <summary>
	/// ReLoginBuff is 57 bytes: buff_uid (8), buff_tid and buff_level (4 each), buff_visible (1),
	/// two 4-byte floats, and the 32-byte parameter buffer at offset 25.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReLoginBuff {
        //buff_id
        public ulong buff_uid;
        //buff_tid
        public uint buff_tid;
        //buff_level
        public uint buff_level;
        //buff_visible
        public byte buff_visible;
        //buff_max_time
        public float buff_max_time;
        //buff_left_time
        public float buff_left_time;
        //buff_msg_params
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] buff_msg_params;
    }

    /// <summary>
    /// ReLoginDataSync is 464 bytes: the 8-byte role_s0id, then eight inline ReLoginBuff records (8
    /// + 8 × 57).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReLoginDataSync {
        //robot uid
        public ulong role_s0id;
        /// <summary>
        /// Slots sit at fixed offsets, with record k starting at 8 + 57 × k; for example, k = 3
        /// starts at 179.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ReLoginBuff[] buffs;
    }


    /// <summary>
    /// RobotPathPlanInfo is 105 bytes: intention, the 2-byte start x and y, 49 signed x offsets, 49
    /// signed y offsets, and sender_id at offset 103. Each offset is one sbyte (-128 to 127 dm from
    /// the start), so start_pos_x = 150 with offset_x[0] = -30 gives x = 120 dm.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotPathPlanInfo {
        /// <summary>
        /// 路径规划意图
        /// </summary>
        public byte intention;
        /// <summary>
        /// 路径规划起点 x 坐标，单位：dm
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort start_pos_x;
        /// <summary>
        /// 路径规划起点 y 坐标，单位：dm
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort start_pos_y;
        /// <summary>
        /// 路径规划点的 x 轴偏移量，相对于起点坐标。单位 dm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public sbyte[] offset_x;
        /// <summary>
        /// 路径规划点的 y 轴偏移量，相对于起点坐标。单位 dm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public sbyte[] offset_y;
        /// <summary>
        /// 发送者的 ID
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort sender_id;
    }
    /// <summary>
    /// PathPlanInfoToClient repeats RobotPathPlanInfo field for field (105 bytes, same order and
    /// types), so copying each field across keeps every value exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PathPlanInfoToClient {
        /// <summary>
        /// 路径规划意图
        /// </summary>
        public byte intention;
        /// <summary>
        /// 路径规划起点 x 坐标，单位：dm
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort start_pos_x;
        /// <summary>
        /// 路径规划起点 y 坐标，单位：dm
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort start_pos_y;
        /// <summary>
        /// 路径规划点的 x 轴偏移量，相对于起点坐标。单位 dm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public sbyte[] offset_x;
        /// <summary>
        /// 路径规划点的 y 轴偏移量，相对于起点坐标。单位 dm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public sbyte[] offset_y;
        /// <summary>
        /// 发送者的 ID
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort sender_id;
    }

    /// <summary>
    /// RobotMapData is 14 bytes: two state bytes, then x, y and yaw as floats at offsets 2, 6 and
    /// 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotMapData {
        public byte joinstate;  //加入状态
        public byte isAlive;    //是否存活
        public float x;         //x轴位置
        public float y;         //y轴位置
        public float yaw;       //偏航角
    }

    /// <summary>
    /// QueryRobotInfoResult is 24 bytes: two uint versions, a 12-byte deviceId at offset 8, and the
    /// reserved word at 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QueryRobotInfoResult {
        public uint loader_version;      //loader版本号
        public uint app_version;         //app程序版本号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] deviceId;        //设备ID
        public uint reserved;            //保留位
    };

    /// <summary>
    /// Holds exactly ten ArmorParaConfigItem records inline, so its size is ten times that item's
    /// size and changes whenever that type does.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotArmorConfigData {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public ArmorParaConfigItem[] armorParaData;
    };

    //飞镖状态通知
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MissleInfoNotify {
        /// <summary>
        /// MissleInfoNotify is 5 bytes: teamID, then four state bytes in a fixed array.
        /// </summary>
        public byte teamID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] states;
    }

    //飞镖超速通知
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MissleOverSpeedNotify {
        /// <summary>
        /// MissleOverSpeedNotify is 11 bytes: teamID, id, curSpeed and fixSpeed as ints at offsets
        /// 2 and 6, and isEffect at 10.
        /// </summary>
        public byte teamID;
        public byte id;
        public int curSpeed;
        public int fixSpeed;
        public byte isEffect;
    }

    //电机门设备状态同步
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MotoDoorDevStatusSyncData {
        /// <summary>
        /// Two 4-byte MotoDoorStatus records inline, 8 bytes in all; MotoDoorStatus is declared
        /// further down, which C# allows.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public MotoDoorStatus[] silotDevStatus;
    }

    /// <summary>
    /// MotoDoorPush is 3 bytes and matches MotoDoorStatus without its leading online byte, so bytes
    /// 1-3 of a status record line up with it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MotoDoorPush {
        public byte door_is_open;
        public byte door_is_auto;
        public byte error;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MotoDoorSetAck {
        public byte is_accept;
    }

    /// <summary>
    /// MotoDoorSetReq is 2 bytes, open_door then door_automode; MotoDoorSetAck above holds a single
    /// is_accept byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MotoDoorSetReq {
        public byte open_door;
        public byte door_automode;
    }

    /// <summary>
    /// MotoDoorStatus is 4 bytes: online, then the same three bytes as MotoDoorPush, in the same
    /// order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MotoDoorStatus {
        public byte online;
        public byte door_is_open;
        public byte door_is_auto;
        public byte error;
    }

    //NTP服务器IP应答
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NtpServerIpAck {
        /// <summary>
        /// The address travels as one 4-byte uint.
        /// </summary>
        public uint IP;
    }

    //NTP服务器IP请求
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NtpServerIpReq {
        /// <summary>
        /// The request body is a single byte.
        /// </summary>
        public byte res;
    }

    /// <summary>
    /// NtpTimeAck is 24 bytes: t1 and t2 at offsets 0 and 8, the same places and widths as in
    /// NtpTimeReq, plus t3 at 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NtpTimeAck {
        public ulong t1;
        public ulong t2;
        public ulong t3;
    }

    /// <summary>
    /// NtpTimeReq is 16 bytes, two 8-byte unsigned values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NtpTimeReq {
        public ulong t1;
        public ulong t2;
    }

    //判罚信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PenaltyInfo {
        /// <summary>
        /// PenaltyInfo is 122 bytes: robotId, penaltyType and a fixed 120-byte reason buffer.
        /// </summary>
        public byte robotId;
        public byte penaltyType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
        public byte[] penaltyReason;
    }

    /// <summary>
    /// PenaltyTableInfos is 6833 bytes: uploadType, then 56 inline PenaltyInfo records (1 + 56 ×
    /// 122); record k starts at 1 + 122 × k, so k = 2 starts at 245.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PenaltyTableInfos {
        public byte uploadType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public PenaltyInfo[] infos;
    }

    /// <summary>
    /// A 2-byte ack whose uploadType has the same type and position as in PenaltyTableInfos.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PenaltyTableInfosAck {
        public byte uploadType;
        public byte state;
    }

    /// <summary>
    /// PerformanceSync is 128 bytes: four 16-byte PerformanceSyncInfo records for hero, then four
    /// for infantry starting at offset 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PerformanceSync {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PerformanceSyncInfo[] hero;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PerformanceSyncInfo[] infantry;
    }

    /// <summary>
    /// Four 4-byte ints per record, 16 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PerformanceSyncInfo {
        public int subPoint;
        public int hp;
        public int cachepower;
        public int shootspeed;
    }

    /// <summary>
    /// PushSensorInfo is 13 bytes: three floats, then the status byte at offset 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PushSensorInfo {
        public float voltage;
        public float output_current;
        public float recharging_current;
        public byte status;
    }

    /// <summary>
    /// RFIDInvalidInfo is 8 bytes: enable, the time float at offset 1, and three capture bytes at
    /// 5-7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RFIDInvalidInfo {
        public byte enable;
        public float time;
        public byte capture0;
        public byte capture1;
        public byte capture2;
    }

    /// <summary>
    /// RFIDNotify is 10 bytes: s0id, flag, type, area and six data bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RFIDNotify {
        public byte s0id;
        public byte flag;
        public byte type;
        public byte area;
        public byte data0;
        public byte data1;
        public byte data2;
        public byte data3;
        public byte data4;
        public byte data5;
    }

    /// <summary>
    /// RFIDSync is 48 bytes: two 3-byte arrays, an 8-byte island record at offset 6, two-record
    /// arrays at 14 and 30, then the red and blue bytes at 46 and 47.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RFIDSync {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] redUplands;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] blueUplands;
        public RFIDInvalidInfo island;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public RFIDInvalidInfo[] baseArea;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public RFIDInvalidInfo[] outpostArea;
        public byte redBloodPoint;
        public byte blueBloodPoint;
    }

    /// <summary>
    /// pushOnOff comes first here, while RadarRadioState stores the same pair in the opposite
    /// order, so values must be copied by name, not by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RadarRadioCtrl {
        public byte pushOnOff;
        public byte interferenceLevel;
    }

    /// <summary>
    /// RadarRadioState is 40 bytes: four status bytes, the 32-byte string at offset 4, then four
    /// bytes starting with robot_id at 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RadarRadioState {
        public byte interference_level;
        public byte push_on_off;
        public byte status;
        public byte error_code;
        /// <summary>
        /// ByValTStr reserves 32 bytes inline; with the default ANSI character set, one byte holds
        /// the terminating null, so at most 31 characters are kept and longer strings are
        /// truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string secret_key;
        public byte robot_id;
        public byte is_online;
        public byte ioctrl_offline;
        public byte secret_source;
    }

    /// <summary>
    /// RadarRadioStatus is 23 bytes: three bytes, two signed shorts at offsets 3 and 5, then four
    /// uint counters at 7, 11, 15 and 19.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RadarRadioStatus {
        public byte pushOnOff;
        public byte interferenceLevel;
        public byte errorCode;
        public short lossrate_info;
        public short lossrate_intereference;
        public uint tx_rate_info;
        public uint rx_rate_info;
        public uint tx_rate_intereference;
        public uint rx_rate_intereference;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RecoverCardStatus {
        public byte redcard;
        public byte bluecard;
    }

    /// <summary>
    /// RobotArmorLife is 13 bytes: five single-byte fields, then bullet_count and golf_count as
    /// uints at offsets 5 and 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotArmorLife {
        public byte ID;
        public byte target_mcu;
        public byte periph_version;
        public byte sensor_version;
        public byte error_code;
        public uint bullet_count;
        public uint golf_count;
    }

    /// <summary>
    /// RobotChargeData is 6 bytes, a ushort then a float at offset 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotChargeData {
        public ushort chargingEnergy;
        public float averageCurrent;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotChassisEnergySegmentData {
        public float chassisEnergy;
    }

    /// <summary>
    /// RobotDataInfo is 29 bytes; isConnected at offset 16 is its only byte, so the three ints
    /// after it start at 17, 21 and 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotDataInfo {
        public int RobotID;
        public int RobotType;
        public int CurHP;
        public int MaxHP;
        public byte isConnected;
        public int deadReason;
        public int behitedVal;
        public int totalAttack;
    }

    /// <summary>
    /// RobotDeathNotify is 8 bytes: four single bytes, then kill_count as an int at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotDeathNotify {
        public byte robotid_death;
        public byte robotid_killer;
        public byte deathReason;
        public byte bFirstBlood;
        public int kill_count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotFirstData {
        public ushort userid;
    }

    /// <summary>
    /// Six bytes (magic, version, color), then MoudleNum, HealthCalc, GameLimit and
    /// RobotArmorConfigData embedded whole; each member's offset depends on the sizes of the ones
    /// before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotInitCfgTab {
        public uint magic;
        public byte robotConfigVersion;
        public byte color;
        public MoudleNum moudleNum;
        public HealthCalc healthCalc;
        public GameLimit gameLimit;
        public RobotArmorConfigData armorData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotLoginType {
        public byte loginType;
    }

    /// <summary>
    /// An opaque 256-byte block that this layout gives no inner fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotMoudleLife {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotNetworkStatus {
        public ushort wifi_downlink_PLR;
        public ushort vt_downlink_PLR;
    }

    /// <summary>
    /// sn_code is a fixed 14-byte field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotSNCodes {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] sn_code;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RobotUpgradeNotify {
        public byte robotId;
        public byte curLevel;
    }

    /// <summary>
    /// S0ProtoTeamCampNotify is 15004 bytes: the int dataLen, then a 15000-byte buffer that is
    /// always marshalled in full, whatever dataLen holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct S0ProtoTeamCampNotify {
        public int dataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15000)]
        public byte[] data;
    }

    /// <summary>
    /// Same shape with a 2000-byte buffer, 2004 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct S0ProtoTeamInfoNotify {
        public int dataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
        public byte[] data;
    }
}
