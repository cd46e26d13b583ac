/*
 * Translates message identifiers in both directions between the server's internal numbering and
 * the numbers used on the wire with robots and devices. The static constructor fills a fixed
 * 1000-slot array indexed by server id, then derives a dictionary keyed by robot number from it,
 * so the array has to be complete before the dictionary is built. GetRobotCmdID reads the array
 * and GetProtoDefCmdID reads the dictionary; both return 0 when no mapping exists. Once
 * construction finishes, neither table is written again, so callers only ever read shared static
 * state.
 */
using System.Collections.Generic;

/// <summary>
/// Holds no instance state. Every lookup is answered from the two static tables below, which the
/// static constructor fills before the class is first used.
/// </summary>
public static class RobotProtoIDConvertor
{
    //服务端协议号到机器人协议号的对应关系，数组大小1000
    private static int[] m_arr = new int[1000];

    /// <summary>
    /// Reverse of m_arr: maps a robot-side number to the server id whose slot held it. m_arr itself
    /// is indexed by server id and holds the robot number, with 0 meaning unassigned. Its length of
    /// 1000 keeps every server id used as an index below 1000. Robot numbers have no such limit,
    /// because they are only dictionary keys, e.g. 0x3c03.
    /// </summary>
    private static Dictionary<int, int> m_dic = new Dictionary<int, int>();

    /// <summary>
    /// Each assignment writes a robot number into the slot named by a server id constant. A
    /// constant of 1000 or more would throw IndexOutOfRangeException here, which would surface as
    /// TypeInitializationException on first use of the class. If two constants ever shared a value,
    /// the later assignment would silently replace the earlier one.
    /// </summary>
    static RobotProtoIDConvertor()
    {
        //调用方传过来的协议号转一下
        m_arr[S0ProtoDef.RobotLoginReq] = 0x20;  //机器人登陆请求
        // Pairs such as this login request and response use distinct robot numbers, so each one
        // converts back to its own server id. Several shared-number entries further down do not.
        m_arr[S0ProtoDef.RobotLoginAck] = 0x21;  //机器人登陆反馈
        m_arr[S0ProtoDef.RobotStatusReq] = 0x01;  //状态数据请求
        m_arr[S0ProtoDef.CustomDataReq] = 0x1800;  //自定义数据请求
        m_arr[S0ProtoDef.WeaponFireReq] = 0x26;  //枪械射击请求
        m_arr[S0ProtoDef.RobotDataSyncAck] = 0x24;  //机器人数据同步反馈
        m_arr[S0ProtoDef.RobotControlAck] = 0x02;  //机器人控制反馈
        m_arr[S0ProtoDef.OnHitReq] = 0x25;  //敌方命中上传
        m_arr[S0ProtoDef.OrderServerReq] = 0x09;
        m_arr[S0ProtoDef.RfidReq] = 0x27;  //RFID请求
        m_arr[S0ProtoDef.ConfigTabReq] = 0x22;  //配置模块请求
        m_arr[S0ProtoDef.ConfigTabAck] = 0x23;  //配置模块反馈
        m_arr[S0ProtoDef.CMD_RobotBuffInfoReq] = 0x1415;  //裁判系统BUFF信息查询指令
        m_arr[S0ProtoDef.CMD_RobotBuffInfoAck] = 0x1416;  //裁判系统BUFF信息查询反馈
        m_arr[S0ProtoDef.CMD_RobotIRCheck] = 0x3901;  //检查悬挂红外设备是否在线,如果在线，并且能收到此指令时回复
        m_arr[S0ProtoDef.IRArmorLightCtrl] = 0x3902;  //控制悬挂红外装甲的6个灯读
        m_arr[S0ProtoDef.IRArmorSelfCheck] = 0x3903;  //悬挂红外装甲隔5秒一个灯，约1分钟轮询完一遍，不能操作其他灯。
        m_arr[S0ProtoDef.IRArmorSelfCheckAck] = 0x3904;//悬挂红外装甲隔5秒一个灯，约1分钟轮询完一遍，6个灯都亮状态持续5秒

        //能量收集
        //龙头服
        m_arr[S0ProtoDef.CAP_MeasureStartReq] = 0x1A03;
        m_arr[S0ProtoDef.CAP_MeasureStartRsp] = 0x1A04;
        m_arr[S0ProtoDef.CAP_MeasureStopReq] = 0x1A05;
        m_arr[S0ProtoDef.CAP_MeasureStopRsp] = 0x1A06;
        m_arr[S0ProtoDef.CAP_PushCAPInfo] = 0x1A07;
        m_arr[S0ProtoDef.CAP_PushCAPRTInfo] = 0x1A08;
        m_arr[S0ProtoDef.CAP_PushSensorInfo] = 0x1A09;
        m_arr[S0ProtoDef.CAP_GetCheckCapReq] = 0x1A01;
        m_arr[S0ProtoDef.CAP_GetCheckCapAck] = 0x1A02;
        m_arr[S0ProtoDef.CAP_ClearEnergyValue] = 0x1A11;
        m_arr[S0ProtoDef.CAP_SensorTotalEnergy] = 0x1A12;

        //激光检测模块
        m_arr[S0ProtoDef.LaserDetectSetting] = 0x1B00;
        m_arr[S0ProtoDef.LaserDetectStatus] = 0x1B01;
        m_arr[S0ProtoDef.LaserDetectRecvLightSetting] = 0x1B03;
        m_arr[S0ProtoDef.LaserDetectRecvLightStatus] = 0x1B04;

        m_arr[S0ProtoDef.NtpServerIpReq] = 0x36;    //ntp对时
        m_arr[S0ProtoDef.NtpServerIpAck] = 0x37;    //ntp对时

        m_arr[S0ProtoDef.LurkModeSet] = 0x38;    //潜行模式状态设置 潜行模式开始

        //无人机战术终端增加环境数据发送
        m_arr[S0ProtoDef.EnvDevicesDescripeReq] = 0x1417;   //上报安全平台动态描述---龙头服--ONLINE
        m_arr[S0ProtoDef.EnvDevicesDescripeAck] = 0x1418;   //上报安全平台动态描述反馈--龙头服--ONLINE
        m_arr[S0ProtoDef.DeviceHMSCommonData] = 0x1429;     //HMS上班控制--上班界面【回传】    龙头服-->ONLINE
        m_arr[S0ProtoDef.RobotChargeData] = 0x142A;    //工程无线充电上报上传

        //机器人IO控制主动上报协议
        m_arr[S0ProtoDef.IOCtr_State] = 0X3a01;  //IO控制模块状态主动上报
        m_arr[S0ProtoDef.IOCtr_CfgSet] = 0X3a02;  //IO控制模块配置设置
        m_arr[S0ProtoDef.IOCtr_CfgAck] = 0X3a03;  //IO控制模块配置反馈
        m_arr[S0ProtoDef.IOCtr_SetVal] = 0X3a04;  //IO控制模块输出值控制
        m_arr[S0ProtoDef.IOCtr_TriggerUpload] = 0X3a06;  //IO控制模块触发上传协议 

        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType1] = 0X3a07;//设置可编程Rgb灯效果类型一
        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType1Ack] = 0X3a08;
        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType2] = 0X3a09;
        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType2Ack] = 0X3a0a;
        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType3] = 0X3a0b;
        m_arr[S0ProtoDef.IOCtr_SetLightsRgbType3Ack] = 0X3a0c;

        m_arr[S0ProtoDef.IOCtr_SetRmMotorsCfg] = 0X3a0d;
        m_arr[S0ProtoDef.IOCtr_SetRmMotorsCfgAck] = 0X3a0e;
        m_arr[S0ProtoDef.IOCtr_SetRmMotorsMoveVal] = 0X3a0f;
        m_arr[S0ProtoDef.IOCtr_RmMotorsStatus] = 0X3a10;

        m_arr[S0ProtoDef.IOCtr_SetActuator] = 0X3a11;
        m_arr[S0ProtoDef.IOCtr_SetActuatorAck] = 0X3a12;
        m_arr[S0ProtoDef.IOCtr_CfgReq] = 0X3a13;
        //扩展服--服务端-拓展服协议
        m_arr[S0ProtoDef.ServerToExt] = 0x2A;  //服务端-拓展服-信息交互
        m_arr[S0ProtoDef.ExtToServer] = 0x29;  //拓展服-服务端-信息交互
                                               //新增协议
        m_arr[S0ProtoDef.CommunicationTest] = 0x30;  // 通信测试协议
        m_arr[S0ProtoDef.CheckInTimeStampWrite] = 0x31;  // 签到时写入信标Id与时间戳
        m_arr[S0ProtoDef.Robot_ArmorConfig_data] = 0x32;  // 机器人装甲板配置协议

        m_arr[S0ProtoDef.QueryInfoResult] = 0x80;  //查询的反馈
        // QueryInfoResult and QueryInfo share robot number 0x80. Forward conversion gives 0x80 for
        // either, but the reverse map keeps only one of them. Because ConvertProtoCmdId visits
        // slots in ascending order, the larger server id overwrites the smaller.
        m_arr[S0ProtoDef.QueryInfo] = 0x80;  // 查询飞镖的发射数量
        m_arr[S0ProtoDef.AmorLifeReq] = 0x1009;  // 装甲板状态
        m_arr[S0ProtoDef.ArmorLifeNewReq] = 0x101F;  // 装甲板状态新协议
        m_arr[S0ProtoDef.ArmorLifeNewResult] = 0x1020;  // 装甲板状态新协议反馈
        m_arr[S0ProtoDef.ArmorHitedLightSetting] = 0x1021;  // 装甲板受击灯光设置
        m_arr[S0ProtoDef.BaseAmorRestart] = 0x1506;  //装甲板重启
        m_arr[S0ProtoDef.CMD_MoudleLifeReq] = 0x2F;  //模块健康度查询

        //遥控器
        m_arr[S0ProtoDef.TestTimeDelayDownData] = 0x0091;    // 行动延迟-下行数据
        m_arr[S0ProtoDef.TestTimeDelayDownComplete] = 0x0092;    // 行动延迟-下行测试完成
        m_arr[S0ProtoDef.TestTimeDelayDownDataAck] = 0x0093;     // 行动延迟-下行数据反馈
        m_arr[S0ProtoDef.TestTimeDelayDownRecord] = 0x0094;    // 行动延迟-下行丢包记录
        m_arr[S0ProtoDef.TestTimeDelayUpStart] = 0x0095;    // 行动延迟-上行控制开始
        m_arr[S0ProtoDef.TestTimeDelayUpData] = 0x0096;    // 行动延迟-上行测试数据
        m_arr[S0ProtoDef.TestTimeDelayUpRecord] = 0x0097;    // 行动延迟-上行丢包记录
        m_arr[S0ProtoDef.TestTimeDelayUpDataAck] = 0x0098;    // 行动延迟-上行数据反馈
        m_arr[S0ProtoDef.TechRobotDeviceUploadReq] = 0x007E;    // 机器人组技术组赛前系统测试--灯光虚拟量询问
        m_arr[S0ProtoDef.TechRobotDeviceCtrlAck] = 0x007F;    // 机器人组技术组赛前系统测试--灯光虚拟量响应

        //结果服
        m_arr[S0ProtoDef.RobotResultAck] = 0x28;   // 机器人附加功能状态
        // Shares 0x28 with RobotResultAck, so an incoming 0x28 converts back to only one of these
        // two server ids.
        m_arr[S0ProtoDef.RobotBuffAck] = 0x28;   // 机器人BUFF状态，同附加功能状态协议。

        // 补给站
        m_arr[S0ProtoDef.SetSupplyStateReq] = 0x3101;  //补给站状态设置
        m_arr[S0ProtoDef.SupplyStateReport] = 0x3102;  //补给站状态定时上报
        m_arr[S0ProtoDef.SupplyReloadReq] = 0x3103;  //补给站补弹功能请求
        m_arr[S0ProtoDef.SupplyReloadAck] = 0x3104;  //补给站补弹功能请求反馈
        m_arr[S0ProtoDef.SupplyFreedReq] = 0x3105;  //补给站解除禁用请求
        m_arr[S0ProtoDef.SupplyFreedAck] = 0x3106;  //补给站解除禁用反馈
        m_arr[S0ProtoDef.SupplyRestart] = 0x3107;  //补给站重启
        m_arr[S0ProtoDef.SupplyReset] = 0x3108;  // 补给站复位

        //无人机战术终端雷达通信与遥控
        m_arr[S0ProtoDef.Server2RadarRadioAllData] = 0x3750; //服务器给雷达的敌我双方数据
        m_arr[S0ProtoDef.RadarRadioCtrl] = 0x3751; // 雷达数传控制指令-雷达-》上位机
        m_arr[S0ProtoDef.RadarRadioStatus] = 0x3752;//雷达数传状态-上位机-》雷达

        m_arr[S0ProtoDef.MagazineReq] = 0x33;  //弹丸数量配置/删除请求
        m_arr[S0ProtoDef.MagazineAck] = 0x34;  //弹丸数量配置删除请求反馈
        m_arr[S0ProtoDef.MagazineStatusReq] = 0x35;  //弹丸数量余量上报
        // 0x38 is also assigned to LurkModeSet above, so the reverse lookup of 0x38 yields only
        // whichever of the two has the larger server id.
        m_arr[S0ProtoDef.BigAttackBuffAck] = 0x38;  //战术大屏搜集车大小状态热命中加成状态反馈

        m_arr[S0ProtoDef.TimeCountAck] = 0x39; // 对战计时反馈

        //基地机器人通信协议
        m_arr[S0ProtoDef.BaseRobotDevReq] = 0x2005; //基地机器人设备模块上报
        m_arr[S0ProtoDef.BaseRobotDartTargetCtrl] = 0x2001; //飞镖旋转指定目标-基地机器人
        m_arr[S0ProtoDef.BaseRobotDartTargetCtrlAck] = 0x2002; //飞镖旋转指定目标-基地机器人响应
        m_arr[S0ProtoDef.BaseRobotDevCtlCmd] = 0x2003; //基地机器人控制命令(命令协议类型:基地机器人设备控制
        m_arr[S0ProtoDef.BaseRobotDevCtlCmdAck] = 0x2004; //反馈指令执行情况
        m_arr[S0ProtoDef.BaseLightEffect] = 0x2007; //灯光效果
        m_arr[S0ProtoDef.BaseLightEffectAck] = 0x2008; //灯光效果反馈
        m_arr[S0ProtoDef.DartTargetActionFeedBack] = 0x2006; //目标末端动作完成反馈
        m_arr[S0ProtoDef.GroundLightEffectBlockHouse] = 0x2101; //地面灯效-方块屋
        m_arr[S0ProtoDef.GroundLightEffectRecoverPoint] = 0x2102; //地面灯效-恢复区
        m_arr[S0ProtoDef.GroundLightEffectBaseDevice] = 0x2103; //地面灯效-基地
        m_arr[S0ProtoDef.GroundLightEffectHeartBeat] = 0x2104; //基地机器人通信协议--地面灯效服务器心跳

        m_arr[S0ProtoDef.BigAttackBuffHitReq] = 0x3C;  //战术大屏购买搜集车大小状态热命中加成请求
        m_arr[S0ProtoDef.BigAttackHeartBeat] = 0x3D;  //搜集车大小状态心跳
        m_arr[S0ProtoDef.BigAttackErrorCode] = 0x3F;  //搜集车大小箱错误码

        //无人机停机坪
        m_arr[S0ProtoDef.AirPlaneParkingCtrlReq] = 0x0F11;//无人机停机坪-指令控制请求
        m_arr[S0ProtoDef.AirplaneParkingReq] = 0x0F12;  //无人机停机坪-相关信息请求
        m_arr[S0ProtoDef.AirplaneParkingInit] = 0x0F13; // 无人机停机坪-初始化请求
        m_arr[S0ProtoDef.AirplaneParkLedControl] = 0x0F14;//无人机-指示灯显示控制请求
        //机器人协议
        m_arr[S0ProtoDef.Energy2019StateReport] = 0x3202;//机器人状态上报--2019 能量机关
        m_arr[S0ProtoDef.Energy2019SetArmLight] = 0x3203;//设置装甲灯模式--2019 能量机关
        m_arr[S0ProtoDef.Energy2020SetArmRotate] = 0x3204;//设置装甲板旋转--2020 能量机关
        m_arr[S0ProtoDef.Energy2020SetArmRotateAck] = 0x3205;//设置装甲板旋转反馈--2020 能量机关
        m_arr[S0ProtoDef.Energy2019ArmorHitUpload] = 0x3206;//装甲板击打状态上报--2019 能量机关
        m_arr[S0ProtoDef.Evengy2019AmorSelfCHeck] = 0x3207;//装甲板自检状态--2019 能量机关
        m_arr[S0ProtoDef.Energy2019LogoRGB] = 0x3208;//LOGO RGB灯设置--2019 能量机关
        m_arr[S0ProtoDef.Evengy2020SetID] = 0x320B;//强制机器人id设置--2019 能量机关
        m_arr[S0ProtoDef.Evengy2020Reset] = 0x320A;//设备复位--2019 能量机关
        m_arr[S0ProtoDef.EvengyArmorLife] = 0x320C;//装甲板血量设置--2019 能量机关
        m_arr[S0ProtoDef.EvengyArmorLifeAck] = 0x320D;//装甲板血量回复--2019 能量机关
        m_arr[S0ProtoDef.EenrgyAngleReport] = 0x3210;//装甲板旋转状态上报--2019 能量机关
        m_arr[S0ProtoDef.EenrgyTestModeSet] = 0x3212; //测试模式设置--2019 能量机关
        //电梯协议
        m_arr[S0ProtoDef.ElevatorReport] = 0x3302;  //电梯状态上报
        m_arr[S0ProtoDef.ElevatorControl_All] = 0x3303;      //电梯状态控制:全部梯子
        m_arr[S0ProtoDef.ElevatorControl_Single] = 0x3304;      //电梯状态控制:单个梯子
        m_arr[S0ProtoDef.ElevatorAck] = 0x3305;      //电梯状态回复

        //机甲心跳
        m_arr[S0ProtoDef.CMD_SYCN_TIME_REQUEST] = 0x00FD;  // ntpd 同步时请求包 
        m_arr[S0ProtoDef.CMD_SYCN_TIME_INFO] = 0x00FE;  // ntpd 同步时时间包 
        m_arr[S0ProtoDef.Safety_LiftControl] = 0x3503;            // 电梯控制
        m_arr[S0ProtoDef.Safety_LiftReport] = 0x3504;            // 电梯控制反馈
        m_arr[S0ProtoDef.Safety_LiftAck] = 0x3506;            // 电梯控制反馈
        m_arr[S0ProtoDef.Safety_FlycatAck] = 0x3505;
        m_arr[S0ProtoDef.TestTimeDelayEnvData] = 0x0099;    // 行动延迟-环境数据
        m_arr[S0ProtoDef.TestTimeDelayEnvComplete] = 0x009A;    // 行动延迟-环境完成
        m_arr[S0ProtoDef.SupplyBulletDataSync] = 0x0064;  //机器人大小回血补弹功能数据重新同步
        //--------------------------------------------------------
        //环境端 
        m_arr[S0ProtoDef.EnvHeartBeatReq] = 0x1500;    //环境端心跳 / Write : 5376
        m_arr[S0ProtoDef.EnvHeartBeatAck] = 0x1501;    //环境端心跳回应 / Write : 5377
        m_arr[S0ProtoDef.Safety_SetFlycatStatus] = 0x3501;   //飞行踩设置父类---- 环境端->龙头服
        m_arr[S0ProtoDef.Safety_FlycatStatus] = 0x3502;    // 飞行踩 父类协议---- 龙头服->环境端
        m_arr[S0ProtoDef.SetFlyCatLight] = 0x3507;    // 飞行踩设置灯光---- 环境端->龙头服
        m_arr[S0ProtoDef.SetFlyCatLightAck] = 0x3508;    // 飞行踩设置灯光 回应---- 龙头服->环境端
        m_arr[S0ProtoDef.AirplanePark_SetStatus] = 0x3401;    //无人机停机坪设置父类---- 环境端->龙头服
        m_arr[S0ProtoDef.AirplanePark_Status] = 0x3402;    //无人机停机坪 父类协议---- 龙头服->环境端
        m_arr[S0ProtoDef.SiloDoorCtelCMD] = 0x3601;  //发射井 
        m_arr[S0ProtoDef.SiloDoorCtelCMDACK] = 0x3602;
        m_arr[S0ProtoDef.SiloStatusReq] = 0x3603;
        m_arr[S0ProtoDef.MissileDataReq] = 0x3605;
        m_arr[S0ProtoDef.FaShaJiaStatus] = 0x3607;
        m_arr[S0ProtoDef.FaShaJiaStatusAck] = 0x3608;
        m_arr[S0ProtoDef.SiloTimeSync] = 0x3609;
        m_arr[S0ProtoDef.SiloCtrlLed] = 0x360A;
        m_arr[S0ProtoDef.SiloCtrlLedACK] = 0x360B;
        m_arr[S0ProtoDef.SiloEnvCamerasInfo] = 0x3604;
        m_arr[S0ProtoDef.DartInfoToSiloEnv] = 0x360C;
        //发射井--大赛2019             
        m_arr[S0ProtoDef.EnvConnectACK] = 0x300;
        //--------------------------------------------------------
        //Motorized Doors ---------------------------------------
        m_arr[S0ProtoDef.CMDMotoDoorState] = 0x3c01;
        m_arr[S0ProtoDef.CMDMotoDoorSetReq] = 0x3c02;
        m_arr[S0ProtoDef.CMDMotoDoorSetAck] = 0x3c03;
        //Exchange Protection----------------------------------------
        m_arr[S0ProtoDef.SetExchangeProPosition] = 0x3701;
        m_arr[S0ProtoDef.SetExchangeProCtrCMD] = 0x3702;
        m_arr[S0ProtoDef.SetExchangeProCtrCMDAck] = 0x3703;
        m_arr[S0ProtoDef.ExchangeProRealPosition] = 0x3704;
        m_arr[S0ProtoDef.ExchangeProLidarInfo] = 0x3705;
        m_arr[S0ProtoDef.ExchangeProClearOreRes] = 0x3706;
        m_arr[S0ProtoDef.ExchangeProSetArmSpeed] = 0x3707;
        m_arr[S0ProtoDef.ExchangeProSetArmSpeedAck] = 0x3708;
        m_arr[S0ProtoDef.ExchangeProErrorCodeInfo] = 0x3709;

        //Tech Core --------------------------------------------------
        m_arr[S0ProtoDef.TechCoreDockingDeviceCtrl] = 0x3710;
        m_arr[S0ProtoDef.TechCoreDockingDeviceMagnetCtrl] = 0x3711;
        m_arr[S0ProtoDef.TechCoreDockingDeviceState] = 0x3712;
        m_arr[S0ProtoDef.TechCoreCtrCMD] = 0x3713;
        m_arr[S0ProtoDef.TechCoreCtrCMDAck] = 0x3714;
        m_arr[S0ProtoDef.TechCoreErrorInfo] = 0x3715;
        m_arr[S0ProtoDef.TechCorePosition] = 0x3716;
        m_arr[S0ProtoDef.TechCoreRealPosition] = 0x3717;
        m_arr[S0ProtoDef.TechCoreSetArmRunSpeed] = 0x3718;
        m_arr[S0ProtoDef.TechCoreSetArmRunSpeedAck] = 0x3719;
        m_arr[S0ProtoDef.TechCoreSetLightEffect] = 0x3720;

        //双方分离VTM图传模式设置
        m_arr[S0ProtoDef.VTM_Setting] = 0x1419;

        //基地飞镖按键updata
        m_arr[S0ProtoDef.CMD_MARK_DATE_REQ] = 0x32;    // Mark日期 查询请求
        m_arr[S0ProtoDef.CMD_MARK_DATE_RSP] = 0x33;    // Mark日期 查询响应

        //新下发心跳
        m_arr[S0ProtoDef.NewHeartBeat_Req] = 0x1420;  //链路检测请求
        m_arr[S0ProtoDef.NewHeartBeat_Rsp] = 0x1421;  //链路检测响应
        m_arr[S0ProtoDef.RobotNetworkStatus_Req] = 0x1424;  //无线网络链接状态请求
        m_arr[S0ProtoDef.RobotNetworkStatus_Rsp] = 0x1425;  //无线网络链接状态响应

        //前哨站协议号  20220317
        m_arr[S0ProtoDef.OutPostArmorResetReq] = 0x3801; //重置装甲板血量状态请求
        m_arr[S0ProtoDef.OutPostArmorResetAck] = 0x3802; //重置装甲板血量状态反馈
        m_arr[S0ProtoDef.OutPostArmorResetFinish] = 0x3803;
        m_arr[S0ProtoDef.OutPostStatus] = 0x3805;//前哨战状态协议


        //20220424协议序号增加
        m_arr[S0ProtoDef.StudentSerialPortInfos] = 0x003b; //串口透传协议 59    


        m_arr[S0ProtoDef.NtpTimeReq] = 0x40;  //	时间请求
        m_arr[S0ProtoDef.NtpTimeAck] = 0x41;  //	时间同步响应
        m_arr[S0ProtoDef.RobotLoginType] = 0x003e;  //玩家登陆身份确认请求 62

        //装甲板亮灯
        m_arr[S0ProtoDef.ArmorLightInfoWatch] = 0x42;       // 查询装甲板亮灯信息请求

        m_arr[S0ProtoDef.BrirerelVTM24Setting] = 0x1426;
        // Request and response carry the same robot number here, as in several pairs below.
        // Outgoing conversion works for both, but an incoming 0x1426 converts back to only one of
        // them, so the id alone cannot tell request from response.
        m_arr[S0ProtoDef.BrirerelVTM24SettingRsp] = 0x1426;

        
        m_arr[S0ProtoDef.CameraInfoPush]      = 0x1311; //相机异常信息推送
        m_arr[S0ProtoDef.CameraMajorVersionReq] = 0x1312; //获取相机型号信息
        // The camera pairs at 0x1312, 0x1303 and 0x130C follow the same shared-number pattern.
        // Forward lookups work for each server id, while reverse lookups collapse each pair to
        // one.
        m_arr[S0ProtoDef.CameraMajorVersionRsq] = 0x1312; //获取相机型号信息
        m_arr[S0ProtoDef.CameraCountryReq] = 0x1303; //查询相机国家信息请求
        m_arr[S0ProtoDef.CameraCountryRsp] = 0x1303; //查询相机国家信息响应
        m_arr[S0ProtoDef.CameraVersionReq] = 0x130C; //查询相机软件/硬件信息请求
        m_arr[S0ProtoDef.CameraVersionRsp] = 0x130C; //查询相机软件/硬件信息响应


        m_arr[S0ProtoDef.BrirerelMcSetExchangesMatchModeSetReq]=  0x1427;    //图传匹配模式设置
        m_arr[S0ProtoDef.BrirerelMcExchangesMatchModeSetRsp]=  0x1427;    //图传匹配模式设置响应

        m_arr[S0ProtoDef.BrirerelMcSetExchangesMatchMatchfreq]=  0x1428;    //图传匹配频率设置
        m_arr[S0ProtoDef.BrirerelMcSetExchangesMatchMatchfreqRsp]=  0x1428;    //图传匹配频率设置响应

        m_arr[S0ProtoDef.RobotSNCodes_Req] = 0x00A1;//获取机器人CODE
        // Req and Rsp share 0x00A1, so GetProtoDefCmdID(0x00A1) returns the same single server id
        // for both.
        m_arr[S0ProtoDef.RobotSNCodes_Rsp] = 0x00A1;
        
        m_arr[S0ProtoDef.RobotChassisEnergySegmentData] = 0X1815;

        // Must stay after every assignment. The reverse map is a snapshot of m_arr taken here, so
        // any slot filled after this call would convert forward but return 0 from
        // GetProtoDefCmdID.
        ConvertProtoCmdId();
    }

    /// <summary>
    /// 协议互转
    /// </summary>
    private static void ConvertProtoCmdId()
    {
        // Starts at 1, so slot 0 never enters the reverse map and every stored value is at least
        // 1. Slots are visited in ascending order and the dictionary indexer overwrites, so when
        // several slots hold the same robot number, the largest server id among them is the one
        // kept.
        for (int i = 1; i < m_arr.Length; i++)
        {
            // Slot 15 is kept out of the reverse map. A server id of 15 still converts to its
            // robot number in GetRobotCmdID, but that number never converts back to 15.
            // Unassigned slots hold 0, which would otherwise map robot number 0 to the last empty slot.
            if (i == 15 || m_arr[i] == 0)
                continue;
            //对方机器人端协议号对应服务端所需协议号
            m_dic[m_arr[i]] = i;
        }
    }

    /// <summary>
    /// 机器人协议号转换为服务端业务协议ID
    /// </summary>
    /// <param name="robotCmdID"></param>
    /// <returns></returns>
    public static int GetProtoDefCmdID(int robotCmdID)
    {
        int nCmdID = 0;
        // The bool result is ignored. On a miss, TryGetValue sets nCmdID to the default 0, which
        // can never be a stored server id. For example, GetProtoDefCmdID(0x21) gives
        // S0ProtoDef.RobotLoginAck, while an unmapped number such as 0x7777, or 0 itself, gives 0.
        m_dic.TryGetValue(robotCmdID, out nCmdID);
        return nCmdID;
    }

    /// <summary>
    /// 服务端业务协议ID转换为机器人协议号
    /// </summary>
    /// <param name="protoDefCmdID"></param>
    /// <returns></returns>
    public static int GetRobotCmdID(int protoDefCmdID)
    {
        // Keeps lookups inside the array so no IndexOutOfRangeException can occur.
        // GetRobotCmdID(1000), GetRobotCmdID(-5) and GetRobotCmdID(0) all return 0 here.
        if (protoDefCmdID <= 0 || protoDefCmdID >= m_arr.Length)
        {
            return 0;
        }

        // In-range slots that were never assigned also hold 0, so 0 is the single "no mapping"
        // answer on both paths.
        return m_arr[protoDefCmdID];
    }
}
