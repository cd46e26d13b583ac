/*
 * Declares fixed binary layouts for the message bodies of a match server and its clients, plus
 * small classes of constant codes. Each class marked StructLayout(Sequential, Pack = 1) keeps its
 * fields in declaration order with no padding, so a body's marshalled size is the sum of its field
 * sizes, and wide fields can sit at unaligned offsets. Inline buffers use MarshalAs ByValArray or
 * ByValTStr, so they take their full SizeConst slots whatever their logical length. Several bodies
 * pair such a buffer with a separate length field. Several sync bodies embed arrays of 22 robot
 * records.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using Client.Tcp;

//客户端登录应答
public class ClientLoginResult
{
    /// <summary>
    /// The values are int constants, while ClientLoginAck.result is a uint; a comparison still
    /// works because a constant int in range converts implicitly.
    /// </summary>
    public const int LOGIN_OK = 0;
    public const int LOGIN_ALREADY_EXISTS = 1;
    public const int LOGIN_PERMISSION_DENIED = 2;
}

//客户端登录
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientLoginReq
{
    /// <summary>
    /// Marshalled size is 22 bytes: client_name at offsets 0 to 15, client_version at 16 to 19,
    /// teamid at 20 and user_id at 21. Allocate client_name with 16 elements before marshalling,
    /// because ByValArray copies into a fixed 16-byte slot.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] client_name;
    public uint client_version;
    public byte teamid;
    public byte user_id;
};

//客户端登录应答
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientLoginAck
{
    /// <summary>
    /// The whole body is one 4-byte unsigned integer, so it cannot carry negative result codes.
    /// </summary>
    public uint result;
};

//GM指令
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class GameMangerCommand
{
    /// <summary>
    /// The body is 129 bytes: len at offset 0, then cmd at 1 to 128. A byte length can count up to
    /// 255, which is more than the buffer holds, so a reader limits its reads to 128.
    /// </summary>
    public byte len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] cmd;
};

public class GM_COMMAND
{
    /// <summary>
    /// These are const strings, so their values are copied into each caller when it is compiled;
    /// changing one means recompiling every assembly that uses it.
    /// </summary>
    public const string GM_CMD_STARTGAME = "STARTGAME";
    public const string GM_CMD_RESETGAME = "RESETGAME";
    public const string GM_CMD_SELFCHECK = "SELFCHECK";
    public const string GM_CMD_PREPAREGAME = "PREPAREGAME";
    public const string GM_CMD_RESETALLROBOTS = "RESETALLROBOTS";
    public const string GM_CMD_KILLALLROBOTS = "KILLALLROBOTS";
    public const string GM_CMD_WIN = "WIN";
    public const string GM_CMD_WARNING = "WARNING";
    public const string GM_CMD_PENALTY = "PENALTY";
    public const string GM_CMD_ADDBUFF = "ADDBUFF";
    public const string GM_CMD_REMOVEBUFF = "REMOVEBUFF";
    public const string GM_CMD_REMOVEALLBUFF = "REMOVEALLBUFF";
}

//机器人8个子模块状态
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotModuleErrorInfo
{
    /// <summary>
    /// robotId takes offsets 0 to 3, and the 34 single-byte fields that follow fill 4 to 37. Each
    /// count byte is followed by a fixed run of slots: two rfid, three blood, two small shooter and
    /// ten strike. A run's length does not change with its count, so the layout stays fixed.
    /// </summary>
    public int robotId;
    public byte powerNum;
    public byte power;
    public byte rfidNum;
    public byte rfid0;
    public byte rfid1;
    public byte bloodNum;
    public byte blood0;
    public byte blood1;
    public byte blood2;
    public byte ishasExShooter;
    public byte samllShooterDetectNum;
    public byte samllshooterDetect0;
    public byte samllshooterDetect1;
    public byte bigShooterDetectNum;
    public byte bigshooterDetect;
    public byte uwbNum;
    public byte uwb;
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
    public byte laserNum;
    public byte laserDet;

    /// <summary>
    /// error_code starts at offset 38, right after laserDet, because Pack = 1 inserts no padding.
    /// </summary>
    public module_errorcode error_code;
};

/// <summary>
/// The three floats take offsets 0 to 11, so teaminfo starts at 12. It is followed by the 22 robot
/// records, then curProgress and isPaused, whose offsets depend on the element sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerSync
{
    public float passTime;//比赛经过时间；
    public float leftTime;//比赛剩余时间；
    public float 中心增益点冷却时间;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public TeamInfo[] teaminfo;//两队的队伍信息；
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
    public RobotSyncData[] robotsSyncData;//22个机器人的状态信息；
    public int curProgress;//当前比赛状态；    
    /// <summary>
    /// The pause flag is a single byte at the very end of the body, not a bool, so its marshalled
    /// width is exactly one byte.
    /// </summary>
    public byte isPaused; //!比赛暂停状态;
};

/// <summary>
/// The body is ten single-byte fields, 10 bytes in all. The restart counters are bytes, so each one
/// wraps after 255.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SubProcessStatus
{
    public byte clientid;//检测状态的客户端的ID
    public byte daemon;//判断准备阶段子进程是否是由主进程启动
    public byte RCRestartCount;//RC子进程重启次数
    public byte RYRestartCount;//RY子进程重启次数
    public byte VideoRestartCount;//视频流子进程重启次数
    public byte MarkerRestartCount;//Marker子进程重启次数
    public byte RCStatus;//RC子进程状态
    public byte YCStatus;//Y子进程状态
    public byte VideoStatus;//视频流子进程状态
    public byte MarkerStatus;//Marker子进程状态
}

/// <summary>
/// The body is only the fixed 22-element array, so its size is 22 times the element size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerBaseSync
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
    public RobotBaseDataSync[] robotsBaseSyncData;//22个机器人的状态信息；

};

/// <summary>
/// The body is 262 bytes: teamid at 0, msg_type at 1, msg_enum at 2 to 5, then 256 parameter bytes
/// from 6 to 261.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ShowMessage
{
    public byte teamid;//队伍号：0红1蓝
    public byte msg_type;//消息类型
    //IDL_MESSAGE_SHOW_IN_UI          = 0x01,  // UI界面提示
    //IDL_MESSAGE_SHOW_WHITE          = 0x02,  // 左侧普通消息，白色
    //IDL_MESSAGE_SHOW_GREEN          = 0x03,  // 左侧消息，绿色
    //IDL_MESSAGE_SHOW_RED            = 0x04,  // 左侧消息，红色
    //IDL_MESSAGE_SHOW_YELLOW         = 0x05,  // 左侧消息，黄色
    //IDL_MESSAGE_SHOW_NORMAL         = 0x06,  // 界面始终显示的消息
    public uint msg_enum;//消息编号
    //SYSTEM_MESSAGE_SELFCHECK        = 0x01,  // 请放下至零点进行机器人自检
    //SYSTEM_MESSAGE_KEYFRAME         = 0x02, // 裁判系统关键帧
    //SYSTEM_MESSAGE_ROBOT_INFO       = 0x03, // 机器人状态信息
    //SYSTEM_MESSAGE_PROGRESS         = 0x04, // 比赛阶段
    //SYSTEM_MESSAGE_BLOOD            = 0x05, // 扣血提示
    //SYSTEM_MESSAGE_EVENT            = 0x06, // 事件提示(触发云台手点射黄框)
    //SYSTEM_MESSAGE_WARNING          = 0x07, // 警告提示
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] msg_params;//消息参数 1：消息编号将自动显示至屏幕左下，正常消息。2：显示于屏幕中央，需要将消息发至客户端。随后客户端屏幕一直不显示。

};

/// <summary>
/// The client heartbeat and the acknowledgement below share the same 1-byte layout, so one byte
/// buffer can be read as either type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientHeartBeatData//客户端发送
{
    public byte clientid;//连接到服务器的客户端ID
};

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientHeartBeatDataAck//服务器回复
{
    public byte clientid;//连接到服务器的客户端ID
};

/// <summary>
/// The body is 15 bytes: three bytes at offsets 0 to 2, then hpReduce at 3, hpCurr at 7 and hpMax
/// at 11. Pack = 1 leaves these ints unaligned.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class HitNotify
{
    /*命中信息发送*/
    //dart//装甲板类型
    //IDL_BULLET_GUN,					   //枪械子弹对装甲板造成伤害
    //IDL_BULLET_DART,				 	 //飞镖            对装甲板造成伤害
    //IDL_NO_BULLET,					   //自然损血    (暂未使用)
    public byte robotId;//robotId
    public byte onHitType;//  0关闭 1开启
    public byte armorNumber;// 受击装甲板位置士兵 步兵 工程1正 2左 3后 4右
    public int hpReduce;//本次受击伤害值
    public int hpCurr;//当前血量值
    public int hpMax;//总血量值
};

/// <summary>
/// The body is 2 bytes, with the died robot's ID first and the other ID second.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class first_blood
{
    public byte diedRobotID;
    public byte smoteRobotID;
};

/// <summary>
/// The body is 5 bytes, with type at offset 0 and the float value at 1 to 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class OverLimitNotify
{
    public byte type;//越界类型0-危险警告，1-严重警告，2-惩罚警告
    public float value;//越界参数
};

/// <summary>
/// The body is three single-byte fields, 3 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class BuffNotify
{
    public byte excute;//开启1/关闭0
    public byte buffid;//翻译为红0蓝10
    public byte robotUserid;
};

/// <summary>
/// webGameId takes offsets 0 to 3 and GameID 4 to 11, with no gap before the long. gameOverReasonID
/// sits at 12 and the 512-byte reason buffer at 13 to 524.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ResultDataInfo
{

    public int webGameId; //网页端比赛编号

    public long GameID; //提供给我们的唯一编号；（仅供存储使用，不做业务逻辑）

    public byte gameOverReasonID; //表示结束原因的ID号，结束方应自己定义ID编号\n 比赛无异常状态下的定义如下：\n 0x00,//时间到自然结束\n 0x01,//一方完全占领中心区\n 0x02,//双方基地停转\n 0x03,//哨兵机器人达到生存血量上限\n 0x04,//哨兵机器人丢失\n 0x05,//能量机关达到能量等级上限\n 0X06,//基地与哨兵机器人全部死亡\n 0x07,//所有机器人死亡\n 0x08,//双方都抵达堡垒增益点\n 0x09,//血量领先\n 0xFF,//非正常结束状态下的定义\n 
    //IDL_GAME_END_BY_TIME					 =  0X00, // 时间到自然结束
    //IDL_GAME_END_BY_OCCUPATION			 =  0X01, // 一方完全占领中心区
    //IDL_GAME_END_BY_BASE_ROTATE		 =  0X02, // 双方基地停转
    //IDL_GAME_END_BY_SENTRY_HP_TOP		 =  0X03, // 哨兵机器人达到生存血量上限
    //IDL_GAME_END_BY_SENTRY_LOST		 =  0X04, // 哨兵机器人丢失
    //IDL_GAME_END_BY_ENERGY_LEVEL_TOP	 =  0X05, // 能量机关达到能量等级上限
    //IDL_GAME_END_BY_BASEANDSENTRY_DIE  =  0X06, // 基地与哨兵机器人全部死亡
    //IDL_GAME_END_BY_SOMEONE_DIE		 =  0X07, // 所有机器人死亡
    //IDL_GAME_END_BY_BOTH_SIDE_WIN		 =  0X08, // 双方都抵达堡垒增益点
    //IDL_GAME_END_BY_BLOOD_STILL		 =  0X09, // 血量领先

    //IDL_GAME_END_BY_EXCEPTION	         =  0XFF, // 非正常结束状态
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] gameOverReason; //仅供异常结束原因使用\n 0xff时此为原因数据：可以存放任意用户想说的话，但是不能过长，最长为512单位是字符

    /// <summary>
    /// With the offsets above, startTime takes 525 to 532, durationTime 533 to 536, gameOrder 537
    /// and total_round 538.
    /// </summary>
    public long startTime;//本局比赛开始的时间戳，相对时间戳。单位毫秒
    public int durationTime;//本局比赛经过的时间，单位毫秒
    public byte gameOrder; //小局序号，总共七局\n 0->小局1 \n 1->小局2 ... 
    public byte total_round;//总共局数，用来界面选择总共显示的小局数量\n 资格赛总局数3，其他比赛取值7
    /// <summary>
    /// records holds seven 4-byte ints, offsets 539 to 566, so winner sits at 567 and ScoreRed
    /// starts at 568.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public int[] records;//各小局最终成绩（总共总局数，对应最终多少局）\n 2bit一组，高到低，第一局在第一个2bit \n 0x00:红胜，0x01
    /*state= 0 游戏结束
        - 0 : 平局
        - 1 : 红胜利
        - 2 : 蓝胜利*/
    public byte winner; //该局的胜利者 0红 1蓝
    public int ScoreRed; //红方总分数
    public int ScoreBlue; //蓝方总分数
    public int redCurrentHP; //红方剩余血量
    public int blueCurrentHP; //蓝方剩余血量
    public int redTotalHP; //红方总血量
    public int blueTotalHP; //蓝方总血量
    public int redWarning1; //红方达到危险警告第一级的次数
    public int redWarning2; //红方达到危险警告第二级的次数
    public int redWarning3; //红方达到严重警告及以上的次数
    public int blueWarning1; //蓝方达到危险警告第一级的次数
    public int blueWarning2; //蓝方达到危险警告第二级的次数
    public int blueWarning3; //蓝方达到严重警告及以上的次数
    public int redHits; //红方装甲板命中机器人的命中量
    public int blueHits; //蓝方装甲板命中机器人的命中量
    public int redRuneCount; //红方能量机关激活次数
    public int blueRuneCount; //蓝方能量机关激活次数
    public int redKillCount; //红方击杀不同机器人的总次数，删除和蓝方的排除
    public int blueKillCount; //蓝方击杀不同机器人的总次数，删除和红方的排除
    public int redDartHitCount; //红方受到飞镖击中次数
    public int blueDartHitCount; //蓝方受到飞镖击中次数

    public int redShootSmallCount; //红方发射17mm弹丸的总次数
    public int redShootBigCount; //红方发射42mm弹丸的总次数
    public int blueShootSmallCount; //蓝方发射17mm弹丸的总次数
    public int blueShootBigCount; //蓝方发射42mm弹丸的总次数


    public int redVictoryPoint; //红方基地护盾剩余值
    public int redVictoryPointMax; //红方基地护盾总值
    public int blueVictoryPoint; //蓝方基地护盾剩余值
    public int blueVictoryPointMax; //蓝方基地护盾总值
    public byte redGuardLeftLives; //红方哨兵剩余血量
    public byte blueGuardLeftLives; //蓝方哨兵剩余血量
    public byte guardFixedLives;

    /// <summary>
    /// The 20 ints from ScoreRed through blueDartHitCount end at 647, and the eight shot and shield
    /// ints end at 679. After the three guard bytes, this array starts at offset 683.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
    public RobotDataInfo[] RobotsInfo;

    /// <summary>
    /// These eight single-byte counters follow the robot array directly, so their offsets move if
    /// the size of the array elements changes.
    /// </summary>
    public byte redSnipeSuccCount;
    public byte blueSnipeSuccCount;
    public byte redUavCallCount;
    public byte blueUavCallCount;
    public byte redRadarBuffDoubleUsedCount;
    public byte blueRadarBuffDoubleUsedCount;
    public byte redOutpostBeenRebuilt;
    public byte blueOutpostBeenRebuilt;
};

/// <summary>
/// The class declares no fields, so it carries no data members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class GameFinish
{

};

/// <summary>
/// The body is one 4-byte int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AddBulletNotify
{
    public int MagazineUserId;//机器人ID

};

/// <summary>
/// The body is 281 bytes: colorID at 0, time at 1, timestamp at 5 to 12, logType at 13, subTypeId
/// at 17, logmode at 21, and log from 25 to 280.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerLogNotify
{
    public byte colorID;  //1为蓝色，2为红色，第三位为黄色
    /// <summary>
    /// A const is static and takes no space in the marshalled body. It also feeds SizeConst below,
    /// so the log buffer length and this value cannot drift apart.
    /// </summary>
    public const int size = 256;
    public float time;
    public long timestamp;
    public int logType;
    public int subTypeId; // logtype不同时, 存储不同类型。logType 为新增时，subtypeId表示机器人；gold： subTypeId表示机器人，log表示金矿类型（白、金）
    public int logmode;
    //    /*日志状态*/
    //    IDL_MESSAGE_LOG_STATE_START  = 0, 
    //    IDL_MESSAGE_LOG_STATE_ATTACK  = 1, 
    //    IDL_MESSAGE_LOG_STATE_END  = 2 
    //IDL_MESSAGE_LOG_NORMAL    = 3,
    //IDL_MESSAGE_LOG_WARING    = 4,
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = size)]
    public byte[] log;//打印的内容

};

/// <summary>
/// The body is two 256-byte buffers, 512 bytes in all. SchoolNameToScreenCap below has the
/// identical layout but is a separate type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SchoolNameTolog
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] schNameRed;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] schNameBlue;
};

/// <summary>
/// Same 512-byte layout as SchoolNameTolog, red name first at 0 to 255 and blue name at 256 to 511.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SchoolNameToScreenCap
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] schNameRed;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] schNameBlue;
};

/// <summary>
/// yaw_offset takes offsets 0 to 3 and anchor_mask sits at 4, so the 22 map records start at offset
/// 5.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerMapSync
{
    public float yaw_offset;/// 与车理论头与正北夹角（逆时针为正），Single 角度值
    public byte anchor_mask;// 定位面49mask，uint8 0为不可用 1为可用
    /// 每个机器人的回传数据
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
    public RobotMapData[] MapData;
};

//发送给裁判系统服务器的数据
//保证服务器和客户端UTF-8的编码和解码的一致性，传送的字段采用解码后的GB2312编码的字符对应的ASCII码
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerUIMessage
{
    /// <summary>
    /// len is a 4-byte int at offset 0 and msg is a fixed 256-byte buffer at 4 to 259. The buffer
    /// is marshalled at full size whatever len holds.
    /// </summary>
    public int len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] msg;
};

/// <summary>
/// The body holds two length-prefixed buffers, 520 bytes in all: msglen at 0, msg at 4 to 259,
/// orderlen at 260 and order at 264 to 519.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ConfirmResendOrder
{
    public int msglen;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] msg;
    public int orderlen;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] order;
};

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class GameResultUploadToGameSys
{
    /// <summary>
    /// result is a signed byte, so its range is -128 to 127.
    /// </summary>
    public sbyte result;//参考编码定义 uint8_t
};

#region 增益点

/// <summary>
/// The seven ints take offsets 0 to 27, timespan 28 to 31, and the next three ints 32 to 43. The
/// two 20-int arrays then fill 44 to 203, so the body is 204 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SupplySync
{
    public int supplyId;//增益点编号
    public int connect;//在线状态
    /*         state= 0 场地异常
                - 0 : 增益点异常，两台models在线状态不同，或者遮挡状态不同
                - 1 : 没准备好
                - 2 : 没弹药箱
                - 3 : 有弹药箱
                - 4 : 正在出弹
                - 5 : 增益点异常，暂不出弹*/
    public int state;//状态
    public int usableBullets;//当前可用弹丸数量
    public int usedBullets;//以用弹丸数量
    public int readyBox;//装弹箱状态
    public int freedBox;//自由抓举弹箱状态
    public float timespan;//距下一次弹丸输出的时间，单位 s；
    public int nextaddBullets;//下一次弹丸的输出数
    public int makerRobotid;//加弹车改变弹丸的机器人ID
    public int makeBullets;//当前正在加弹的弹丸数，变为0表示加弹结束
    /// <summary>
    /// Both arrays are marshalled as exactly 20 ints each. Allocate them with 20 elements before
    /// marshalling.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public int[] errorCodeArr;//错误码
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public int[] rfid_robotIdArr;//加弹RFID编号对应的机器人ID
};


/*
*能量机关
*/
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RuneSync
{
    /// <summary>
    /// The body is eighteen single-byte fields, 18 bytes. The five armor bytes are separate fields,
    /// not an array.
    /// </summary>
    public byte runeId;
    public byte connect;
    public byte state;
    public byte round;
    public byte time;
    public byte error;
    public byte armor0;
    public byte armor1;
    public byte armor2;
    public byte armor3;
    public byte armor4;
    public byte rlogostate;
    public byte motor;
    public byte bigRuneCouldCnt;
    public byte smallRuneCouldCnt;
    public byte canActivateType;
    public byte activatingCountdown;
    public byte canEnterActivating;

}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RuneControl
{
    /// <summary>
    /// The body is 3 bytes: runeId, controlType, then parm.
    /// </summary>
    public byte runeId;
    public byte controlType;
    public byte parm;

}
//能量机关转向
public class RuneDirection
{
    /// <summary>
    /// These are byte constants, so they fit one-byte fields such as RuneControl.controlType or
    /// parm without a cast.
    /// </summary>
    public const byte Forward = 0;
    public const byte RollBack = 1;
    public const byte NoChange = 2;
}
//能量机关状态枚举
public class EnergyRune_State
{
    /// <summary>
    /// The states run from 1 to 10 with no 0 entry. A zeroed byte therefore matches none of these
    /// names.
    /// </summary>
    public const byte Energy_Disable = 1;
    public const byte Energy_Small_Available = 2;
    public const byte Energy_Small_Activating = 3;
    public const byte Energy_Small_Achieved = 4;
    public const byte Energy_Small_Cooling = 5;
    public const byte Energy_Stop_Between = 6;
    public const byte Energy_Big_Available = 7;
    public const byte Energy_Big_Activating = 8;
    public const byte Energy_Big_Achieved = 9;
    public const byte Energy_Big_Cooling = 10;
}

//是否可激活的枚举
//共有三种状态：
//0：比赛未开始, 系统判断本能量机关为小能量机关
//1：比赛未开始, 系统判断本能量机关为大能量机关
//2：比赛开始, 进入读秒阶段
//3：比赛开始, 系统判断本能量机关为小能量机关, 且该能量机关未被任一方打中过
//4：比赛开始, 系统判断本能量机关为大能量机关, 且该能量机关未被任一方打中过
//5：比赛开始, 系统判断本能量机关为小能量机关, 且该能量机关已被一方打中过, 仍可被另一方激活
//6：比赛开始, 系统判断本能量机关为大能量机关, 且该能量机关已被一方打中过, 仍可被另一方激活
//7：比赛开始, 系统判断本能量机关为大能量机关, 且该能量机关当前被任一方激活中, 判罚阶段
//8：比赛开始, 系统判断本能量机关为小能量机关, 且该能量机关已被双方打中过, 或者激活中判罚暂未开始; 或者激活中判罚已经开始
//9：比赛开始, 系统判断本能量机关为大能量机关, 且该能量机关已被双方打中过, 或者激活中判罚暂未开始; 或者激活中判罚已经开始
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RuneNotify
{
    /// <summary>
    /// The body is 17 bytes. atkBuffVal takes 3 to 4, the four defence bytes 5 to 8, coolBuffVal 9
    /// to 10, averageRing 11 to 14, hitArmorCnt 15 and buffDuration 16.
    /// </summary>
    public byte runeId;
    public byte state; //机关状态
    public byte ringSum; //所击打的装甲板环数和
    public ushort atkBuffVal; //当前加成给基地，前哨站，对应固定机器人的攻击力比例，千分比；大幅宏每回合剩余总击环和，如果为0，进入激活中状态；不用时，写0
    public byte defBuffVal; //被激活后给红方的防御buff系数的10倍，xx%，初始时恒定100，不用时，写0               大符时候用这个，就是给红方的防御buff
    public byte beforeState; //该能量机关之前状态
    public byte BaseDefBuffVal; //给红方基地的防御buff系数，不用时，写0
    public byte OutpostDefBuffVal; //给红方前哨战的防御buff系数，不用时，写0
    public ushort coolBuffVal; //buff下对应基地射击热量冷却速度
    public float averageRing; //每回合击环的均值，不用时，写0
    public byte hitArmorCnt;// 射击装甲板的环数
    public byte buffDuration;// 当前增益的持续时间，不用时，写0

}
#endregion

#region 飞行空

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ElevatorSync
{
    /// <summary>
    /// connect takes 4 bytes at offset 0, and the embedded report follows at offset 4.
    /// </summary>
    public int connect; //电梯通讯是否连接
    public ElevatorReport report;
}


/*
 *飞行空同步数据
 */
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirportSync
{
    /// <summary>
    /// Four ints take 0 to 15, isCan sits at 16, and energy at 17 to 20. shooterTime, bullets and
    /// errorType follow at 21, 25 and 29, for 33 bytes in all.
    /// </summary>
    public int envId; //飞行空Id
    public int connect; //飞行道通讯是否连接
    public int ctrlType; //飞行空状态码
    public int state;  //飞行空状态是否可用
    public byte isCan;  //飞行空状态是否可用
    public float energy;  //飞行道能量值
    public int shooterTime;  //飞行道发弹计时器
    public int bullets;  //飞行道发射数量
    public int errorType;  //飞行道错误码
}


/*
 *控制飞行空的更改
 */
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirportControl
{
    /// <summary>
    /// The body is 3 bytes: plane ID, state and control type.
    /// </summary>
    public byte planeId; //设置飞行空ID
    public byte state;  //设置飞行空的状态
    public byte ctrlType;  //设置飞行空的发射方式
}
/*
 *调整飞行道零点
 */
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirportCalib
{
    /// <summary>
    /// The body is a single byte.
    /// </summary>
    public byte airportId; //设置飞行空ID
}
#endregion


#region 安保
/*
 *安保同步数据
 */
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SafetySync
{
    /// <summary>
    /// The body is eleven single-byte fields, 11 bytes. Each connect, state and error value is one
    /// byte wide.
    /// </summary>
    public byte id; //SafetyId
    public byte lift1Connect; //安保1通讯是否连接
    public byte lift2Connect; //安保2通讯是否连接
    public byte flycatConnect; //飞行傀儡通讯是否连接
    public byte lift1State; //安保1状态
    public byte lift2State; //安保2状态
    public byte flycatState; //飞行傀儡状态
    public byte lift1Error; //安保1错误码
    public byte lift2Error; //安保2错误码
    public byte catError; //飞行傀儡错误码
    public byte flycatBattery; //飞行傀儡电压
}


/*
 *控制安保的更改
 */
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SafetyControlReq
{
    public byte id; //安保ID
    public byte cmd; //控制指令
}
#endregion

#region 空中支援s
//机器人间交互数据
////空中支援，禁飞通知
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirplaneStatusNotify
{
    /// <summary>
    /// Mixed widths give 51 bytes in all. robotid and isFire take 0 to 1, leftForbidTime 2 to 5,
    /// autoPayForFireTime 6, leftFreeFireTime 7 to 10, the five 16-bit fields 11 to 20, and
    /// costPerSecond 21 to 22. dmg follows at 23.
    /// </summary>
    public byte robotid;    //机器人ID

    public byte isFire;//是否处于开火状态 (1为满足条件但未开启开火)注：开火可连续进行
    public int leftForbidTime;	//剩余禁飞时间(秒)  禁飞本次剩余时间
    public byte autoPayForFireTime;	//自动消耗金币维持开火状态  (1为有金币会自动维持开火状态)
    public int leftFreeFireTime;  //剩余免费开火时间(秒)

    public short canCallAirSupport;	//可呼叫空中支援： 满足上限次数+剩余次数>1可呼叫空中支援
    public short costForThisTime;//本次续费费用(金币数)	
    public short curBullet;	//当前子弹量
    public ushort maxBullet;    //空中支援最大子弹量
    public ushort usedSupportCount;//已使用次数


    public ushort costPerSecond; // 维持费用（每秒）
    public uint dmg;	            //空中支援造成伤害
    public int shooterOffLeftTime;	    //发弹器关闭剩余时间
    public int leftFireTimeToMax;	//剩余支援时间强制转换整秒数，小于等于一秒取1秒
    public int oneSupportTimeMax;	//单次支援持续时间强制转整秒数，大于零小于一秒取1秒
    public UInt16 laserCounterProgress;//激光干扰进度
    public UInt16 laserCounterProgressLimit;//激光干扰倒计时
    public byte laserLockShooterCnt;//激光锁定机器人发弹口次数
    public byte laserDetectDifficultyLevel;
    public byte laserLockShooterTriggerFixCnt;//整数
    public int laserLockShooterLeftTime;//整数
    public byte isLaserTrigger;

}
//空中支援，控制指令
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirplaneCtrlReq
{
    /// <summary>
    /// The body is 2 bytes, robot ID then control code.
    /// </summary>
    public byte robotid;    //机器人ID (蓝方机器人1-5，红方机器人11-15)

    public byte controlCode;//控制指令
                            //IDL_AIRPLANE_CONTROL_CAN_CALL = 0x01,  // 申请呼叫空中支援
                            //IDL_AIRPLANE_CONTROL_CAN_FIRE = 0x02,  // 开启可开火状态
                            //IDL_AIRPLANE_CONTROL_OPEN_FIRE = 0x03,  // 开启开火状态
                            //IDL_AIRPLANE_CONTROL_SHUT_FIRE = 0x04  // 关闭开火状态
};

//空中支援，控制指令回复
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AirplaneCtrlReqResult
{
    /// <summary>
    /// The body is 6 bytes: two bytes, then a 4-byte int result at offset 2.
    /// </summary>
    public byte robotid;    //机器人ID (蓝方机器人1-7，红方机器人11-17)

    public byte requestcode;//控制指令
                            //IDL_AIRPLANE_CONTROL_CAN_CALL = 0x01,  // 申请呼叫空中支援
                            //IDL_AIRPLANE_CONTROL_CAN_FIRE = 0x02,  // 开启可开火状态
                            //IDL_AIRPLANE_CONTROL_OPEN_FIRE = 0x03,  // 开启开火状态
                            //IDL_AIRPLANE_CONTROL_SHUT_FIRE = 0x04  // 关闭开火状态
    public int result;//// 指令执行结果 1准许 0拒绝
};

//机器人间交互数据
//科技兵控制交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TechRoboCtrlReq
{
    // 自定义指令id
    public ushort custom_cmd;
    // 机器人id
    public byte robots_id;
    // 操作坐标位置
    public float x;
    /// <summary>
    /// custom_cmd takes offsets 0 to 1 and robots_id offset 2, so x, y and z take 3 to 14, for 15
    /// bytes in all.
    /// </summary>
    public float y;
    public float z;
};

//科技兵急停交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TechRoboEmer
{
    //强制急停的机器人ID
    public ushort robot_id;
};

//数据API交互数据
//AI端登录交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AILoginReq
{
    //登录AI端编号
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 22)]
    public string AI_name;
};

//AI端退出交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AILogoutReq
{
    //登录AI端编号
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 22)]
    public string AI_name;
};

//AI基础控制交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AICtrlReq
{
    //自定义操作，暂未开发
    public ushort custom_cmd;
    //机器人ID
    public byte robots_id;
    //转移交互数据
    public float x;
    /// <summary>
    /// Same 15-byte layout as TechRoboCtrlReq: ushort, byte, then three floats from offset 3.
    /// </summary>
    public float y;
    public float z;
};

// AI端交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AIDataSync
{
    //机器人ID
    public ushort robot_id;
    /// <summary>
    /// robot_id and robot_hp take 0 to 3, and the three floats take 4 to 15, for 16 bytes.
    /// </summary>
    public ushort robot_hp;
    //位置信息
    public float x;
    public float y;
    public float z;
};

//AI端急停机器人交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class AIRoboEmer
{
    //强制急停的机器人id
    public ushort robot_id;
};


//RFID交互
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RFIDEffectSync
{
    /// <summary>
    /// The body is 12 bytes, red at offsets 0 to 5 and blue at 6 to 11. Both arrays need six
    /// elements when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] red;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] blue;//生产增益数
}
#endregion

//RV交互
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotHurtData
{
    /// <summary>
    /// The body is four ints, 16 bytes, in the order robotID, val, hitType, strikeId.
    /// </summary>
    public int robotID;
    public int val;//攻击属性值
    public int hitType;//0->掉血；1->加BUFF
    public int strikeId;//0->射击掉血;1->碰撞掉血;2->飞镖掉血
};

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SundryInfo
{
    /// <summary>
    /// Ten flag bytes fill 0 to 9 and four floats 10 to 25. Each team block is five ints, one byte
    /// and one float, 25 bytes, so red fills 26 to 50, blue 51 to 75, and the body is 76 bytes.
    /// </summary>
    public byte redHasGuard;
    public byte redHasShield;
    public byte blueHasGuard;
    public byte blueHasShield;
    public byte redGuardAlive;
    public byte blueGuardAlive;
    public byte redHasAirplane;
    public byte blueHasAirplane;
    public byte redAirplaneAlive;
    public byte blueAirplaneAlive;
    public float fixAirplaneEnergy;
    public float fixAirplaneShootime;
    public float curRedDefenceTime;
    public float curBlueDefenceTime;
    public int redShield;
    public int redGuardBullets;
    public int redSupplyBullets;
    public int redAirplaneEnergy;
    public int redAirplaneBullets;
    public byte redAirplanePowerOn;
    public float redAirplaneShootime;
    public int blueShield;
    public int blueGuardBullets;
    public int blueSupplyBullets;
    public int blueAirplaneEnergy;
    public int blueAirplaneBullets;
    public byte blueAirplanePowerOn;
    public float blueAirplaneShootime;
};
#region 发射基地
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class SiloCtrlReq
{
    /// <summary>
    /// The body is 3 bytes: teamid, controlCode, target.
    /// </summary>
    public byte teamid;
    public byte controlCode;
    public byte target;
};
#endregion
#region 资源岛状态量互动数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ExchangeProMineralValueSync
{
    /// <summary>
    /// The explicit MarshalAs types match the managed widths. The body is 25 bytes: RobotId 0,
    /// three floats 1 to 12, four ushorts 13 to 20, Level4TimeLimit 21 to 22, and the two mineral
    /// type bytes at 23 and 24.
    /// </summary>
    [MarshalAs(UnmanagedType.I1)]
    public byte RobotId;

    [MarshalAs(UnmanagedType.R4)]
    public float CurUseTime;

    [MarshalAs(UnmanagedType.R4)]
    public float PunishTime;

    [MarshalAs(UnmanagedType.R4)]
    public float PunishMaxTime;

    [MarshalAs(UnmanagedType.U2)]
    public ushort SilverCurValue;

    [MarshalAs(UnmanagedType.U2)]
    public ushort SilverMaxValue;

    [MarshalAs(UnmanagedType.U2)]
    public ushort GoldCurValue;

    [MarshalAs(UnmanagedType.U2)]
    public ushort GoldMaxValue;
    // ===== 大矿兑换矿石-3阶段变量同步 =====
    [MarshalAs(UnmanagedType.U2)]
    public ushort Level4TimeLimit;              // 兑换模式时长限制

    /// <summary>
    /// Both mineral type fields are single bytes at the end of the body, so they take offsets 23
    /// and 24.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    public byte Level4FirstMineralType;         // 优先兑换矿石类型

    [MarshalAs(UnmanagedType.U1)]
    public byte Level4SecondMineralType;        // 次级兑换矿石类型
}
#endregion
#region 补给模式下云台手交互数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TeamSupplyInfoSync
{
    /// <summary>
    /// Five single-byte counters take 0 to 4, six floats 5 to 28, and two ints 29 to 36, for 37
    /// bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.I1)]
    public byte teamid;//队伍ID

    [MarshalAs(UnmanagedType.I1)]
    public byte exchangeSmallBulletPackageCount;//已兑换小弹药包数量

    [MarshalAs(UnmanagedType.I1)]
    public byte exchangeBigBulletPackageCount;//已兑换大弹药包数量

    [MarshalAs(UnmanagedType.I1)]
    public byte exchangeRemoteHealCount;//已兑换远程炮弹数

    [MarshalAs(UnmanagedType.I1)]
    public byte sentryRemainRevivalCount;//已回血满血重生次数

    [MarshalAs(UnmanagedType.R4)]
    public float smallBulletPackageUnitPrice;//已兑换小弹药包价格

    [MarshalAs(UnmanagedType.R4)]
    public float bigBulletPackageUnitPrice;//已兑换大弹药包价格

    [MarshalAs(UnmanagedType.R4)]
    public float bigBulletUnitPrice;//当前大弹药兑换价格

    [MarshalAs(UnmanagedType.R4)]
    public float smallBulletUnitPrice;//当前小弹药包兑换价格

    [MarshalAs(UnmanagedType.R4)]
    public float currentRemoteHealPrice;//远程炮弹兑换价格

    [MarshalAs(UnmanagedType.R4)]
    public float sentryControlPrice;//哨兵控制兑换价格

    [MarshalAs(UnmanagedType.I4)]
    public int smallBulletPackegeBulletNum;//小弹药包弹丸数

    [MarshalAs(UnmanagedType.I4)]
    public int bigBulletPackageBulletNum;//大弹药包弹丸数
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ServerRobotsBattleInfoSync
{
    /// <summary>
    /// The body is only the fixed 22-element battle-info array.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
    public RobotBattleInfo[] robotsBattleInfoSyncDatas;//22个机器人的战斗信息
}

/// <summary>
/// The body is 2 bytes, robot ID then purchase type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientBuyReviveReq
{
    //机器人ID
    public byte robotId;

    /*
*IDL_UI_REVIVE_LIFE 回血满血重生生命值
*IDL_UI_REVIVE_BULLET_SMALL 兑换小弹丸包
*IDL_UI_REVIVE_BULLET_BIG 兑换大弹丸包
*IDL_UI_REVIVE_HEAL 兑换远程炮弹
*IDL_UI_AUTO_AIM 使用哨兵控制
*/
    //购买的类型
    public byte type;
};

/// <summary>
/// The body is 4 bytes. result is a signed 16-bit value at offset 2, wide enough to hold both -1
/// and codes such as 201.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientBuyReviveAck
{
    //机器人ID
    public byte robotId;
    //IDL_UI_REVIVE_LIFE 回血满血重生生命值
    //IDL_UI_REVIVE_BULLET_SMALL 兑换小弹丸包
    //IDL_UI_REVIVE_BULLET_BIG 兑换大弹丸包
    //IDL_UI_REVIVE_HEAL 兑换远程炮弹
    //IDL_UI_AUTO_AIM 使用哨兵控制
    //购买的类型
    public byte type;
    //购买结果：-1 购买失败, 109 表示剩余金币不足; 201 表示还在冷却时间内; 102	分数不足; 103	生命值已满
    public short result;
};

/// <summary>
/// Each ClientTransferRobotProto class is a 2-byte length followed by a fixed buffer, so this one
/// marshals to 34 bytes. The buffer is sent at full size, and only the first robot_protodata_len
/// bytes carry data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientTransferRobotProto32
{
    //机器人自定义数据长度， 
    //最大值32字节
    public ushort robot_protodata_len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] robot_protodata;//自定义数据缓存区
};

/// <summary>
/// 2-byte length plus a 64-byte buffer, 66 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientTransferRobotProto64
{
    //机器人自定义数据长度，	 
    //最大值64字节
    public ushort robot_protodata_len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public byte[] robot_protodata;//自定义数据缓存区
};

/// <summary>
/// 2-byte length plus a 128-byte buffer, 130 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientTransferRobotProto128
{
    //机器人自定义数据长度，	 
    //最大值128字节
    public ushort robot_protodata_len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] robot_protodata;//自定义数据缓存区
};

/// <summary>
/// 2-byte length plus a 256-byte buffer, 258 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientTransferRobotProto256
{
    //机器人自定义数据长度，	 
    //最大值256字节
    public ushort robot_protodata_len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] robot_protodata;//自定义数据缓存区
};

/// <summary>
/// 2-byte length plus a 512-byte buffer, 514 bytes in all. The ushort length field can count well
/// past 512.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientTransferRobotProto512
{
    //机器人自定义数据长度，	 
    //最大值512字节
    public ushort robot_protodata_len;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] robot_protodata;//自定义数据缓存区
};
#endregion
#region 队伍区域控制同步
/// <summary>
/// isEffective at 0, two rates at 1 to 8, isContention at 9, and four floats at 10 to 25, for 26
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TeamControlZoneInfoSync
{
    public byte isEffective;
    [MarshalAs(UnmanagedType.R4)]
    public float redOccupyRate;

    [MarshalAs(UnmanagedType.R4)]
    public float blueOccupyRate;

    [MarshalAs(UnmanagedType.I1)]
    public byte isContention;

    [MarshalAs(UnmanagedType.R4)]
    public float redOccupyTotalTime;

    [MarshalAs(UnmanagedType.R4)]
    public float blueOccupyTotalTime;

    [MarshalAs(UnmanagedType.R4)]
    public float redOutpostSpeed;

    [MarshalAs(UnmanagedType.R4)]
    public float blueOutpostSpeed;
}
#endregion

#region 击打大矿交互
/// <summary>
/// Five bytes take 0 to 4, ringNumber 5 to 14, averageRing 15 to 18, hitArmorCnt 19 to 20 and
/// curTargetGroup 21, for 22 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class HitRuneInfoSync
{
    public byte teamId;//队伍ID
    public byte robotId;//机器人ID
    public byte isCanHit;//是否可以击打

    public byte totalRingNumber;//回合总环数
                                   //击打装甲板号
    public byte curTargetArm;

                                   //击打装甲板环数
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] ringNumber;

    public float averageRing;//平均环数

    public ushort hitArmorCnt;//击打圆环装甲板数量

    public byte curTargetGroup;
}

/// <summary>
/// The body is five single-byte fields, 5 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class HitRuneNotifySync
{
    public byte teamId;//队伍ID
    public byte robotId;//机器人ID
    public byte isCanHit;//是否可以击打
    public byte curTarget;//进入激活阶段，当前选择装甲板
    public byte curRingNumber;//进入激活阶段，命中该装甲板获得环数
}
/// <summary>
/// robotid at 0, four UInt32 speeds at 1 to 16, four UInt16 loss rates at 17 to 24, other_type at
/// 25, other_PLR and other_delay at 26 to 29, so delay takes 30 to 33 and the body is 34 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class NetworkInfoNotify
{
    public byte robotid;	//机器人ID
    public UInt32 wifi_uplink_speed; //WIFI上行带宽速率 bps，
    public UInt32 wifi_downlink_speed;//WIFI下行带宽速率 bps，
    public UInt32 vt_uplink_speed; //图传上行带宽速率 bps
    public UInt32 vt_downlink_speed;//图传下行带宽速率 bps   
    public UInt16 wifi_uplink_PLR;  	//WIFI上行丢包率 ％ 0-100
    public UInt16 wifi_downlink_PLR;  //WIFI下行丢包率 ％ 0-100
    public UInt16 vt_uplink_PLR;  	//图传上行丢包率 ％ 0-100
    public UInt16 vt_downlink_PLR;  //图传下行丢包率 ％ 0-100
    public byte other_type;		//synclose 通讯质量0
    public UInt16 other_PLR;		//synclose 丢包率	
    public UInt16 other_delay;		//synclose 833 反包延迟

    public UInt32 delay;//delay 裁判系统通讯延迟
};
/// <summary>
/// The body is 9 bytes, robotid at 0 and the two UInt32 speeds at 1 and 5.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ClientNetworkInfoNotify
{
    //机器人ID
    public byte robotid;	//机器人ID
    //图传上行带宽速率 bps
    public UInt32 vt_uplink_speed;
    //图传下行带宽速率 bps
    public UInt32 vt_downlink_speed;
};

/// <summary>
/// The body is 8 bytes: three flag bytes at 0 to 2, the float countdown at 3 to 6, and
/// isCountDownActive at 7.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class GuardInPatrolAreaInfoSync
{
    public byte robotId;		//机器人ID
    public byte isCurrentInPatrolArea;		//移动哨兵当前是否在巡逻区内 1为在	 0为不在
    public byte isLeavePatrolAreaTimeout;	//移动哨兵是否离开巡逻区倒计时超时 1为超时	 0为未超时
    public float leavePatrolAreaLeftTime;	//剩余离开巡逻区倒计时，单位：秒
    public byte isCountDownActive;			//是否处于倒计时状态 1为处于	 0为未处于

};

/// <summary>
/// The first 15 bytes match HitNotify field for field. totalReduce at 15 and armorReduce at 19
/// extend the body to 23 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class BeAttackedDamageNotify
{
    public byte robotId;	//机器人ID
    public byte onHitType;	//机器人是否收到伤害，也就是是否扣血 1是0否
    public byte armorNumber;	//装甲板受伤的位置
    public int hpReduce;		//本次受击协议回血量
    public int hpCurr;			//当前血量
    public int hpMax;			//总血量
    public int totalReduce;	//累计装甲板扣血量 本次受击扣血+未发协议裁判系统依附代码防止同一装甲板两次受击时间间隔<1.5s
    public int armorReduce;	//	累计装甲板扣血次数单个装甲板累计
};

/// <summary>
/// robotID and moduleNum take 2 bytes, followed by a fixed 24-slot array. All 24 slots are
/// marshalled whatever moduleNum holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ModuleVersionState
{
    public byte robotID;	//机器人ID
    public byte moduleNum; //模块数量
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public ModuleVersionData[] ModuleVersion; //模块版本
};
#endregion
