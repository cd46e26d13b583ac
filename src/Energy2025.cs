/*
 * Defines an int-backed table of message IDs and a set of packed, sequential structs that fix the
 * byte layout of message bodies. Because every struct uses Pack = 1, fields sit back to back with
 * no alignment padding, so the marshaller can copy each struct to and from a raw buffer whose size
 * is the plain sum of its field sizes. No logic lives here: which ID goes with which struct, and
 * the byte order on the wire, are decided by code that builds or parses the messages. Several
 * structs embed fixed-length arrays whose element counts are part of the layout.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member has an explicit value, so listing order does not affect any number. The first two
/// groups are out of numeric order and fill gaps in the ascending run that starts at 10000. Since
/// these values identify messages, renumbering a member changes which message any peer using the
/// old number will see.
/// </summary>
public enum enumS1BattleProtoID : int
{
    /// <summary>
    /// This group takes 10081–10085, which is why the ascending run below jumps from 10080 straight
    /// to 10086.
    /// </summary>
    ID_S1BattleProto2022Energy2019StateReport = 10081,
    ID_S1BattleProto2022Energy2019SetArmLight = 10082,
    ID_S1BattleProto2022Energy2020SetArmRotate = 10083,
    ID_S1BattleProto2022Energy2019ArmorHitUpload = 10084,
    ID_S1BattleProto2022Energy2019AmorSelfCHeck = 10085,

    /// <summary>
    /// Values here (10069, 10100, 10101, 10138–10141, 10149) are all skipped in the run below;
    /// 10138 is listed after 10139, which is harmless because each value is explicit.
    /// </summary>
    ID_S1BattleProto2022EnvBaseShellControl = 10069,
    ID_S1BattleProto2022EnerySetLogoLight = 10139,
    ID_S1BattleProto2022EnergySetID = 10138,
    ID_S1BattleProto2022EnergyStateChangeNotify = 10140,
    ID_S1BattleProto2022EnergyStateSync = 10141,
    ID_S1BattleProto2022_SiloEnvStatus = 10100,
    ID_S1BattleProto2022_SiloEnvCtrlDoor = 10101,
    ID_S1BattleProto2022EnergyReset = 10149,

    /// <summary>
    /// Main ascending run from 10000; its gaps are exactly the values already taken by the two
    /// groups above.
    /// </summary>
    ID_S1BattleProtoAutoStateNotify = 10000,
    ID_S1BattleProtoArmorHitReq = 10001,
    ID_S1BattleProtoArmorHitAck = 10002,
    ID_S1BattleProtoBeAttackNotify = 10003,
    ID_S1BattleProtoGunFireReq = 10004,
    ID_S1BattleProtoGunFireAck = 10005,
    ID_S1BattleProtoGunFireNotify = 10006,
    ID_S1BattleProtoGunHeatNotify = 10007,
    ID_S1BattleProtoGunBulletNotify = 10008,
    ID_S1BattleProtoAttrsNotify = 10009,
    ID_S1BattleProtoPlayerInitOkNotify = 10010,
    ID_S1BattleProtoPlayerDeadNotify = 10011,
    ID_S1BattleProtoPlayerReliveNotify = 10012,
    ID_S1BattleProtoBuffAddNotify = 10013,
    ID_S1BattleProtoBuffDelNotify = 10014,
    ID_S1BattleProtoBuffModifyNotify = 10015,
    ID_S1BattleProtoMarkerDetectReq = 10016,
    ID_S1BattleProtoMarkerDetectAck = 10017,
    ID_S1BattleProtoProgressNotify = 10018,
    ID_S1BattleProtoDeviceModuleReq = 10019,
    ID_S1BattleProtoDeviceModuleNotify = 10020,
    ID_S1BattleProtoPoJiaNotify = 10021,
    ID_S1BattleProtoPlayerCommand_GunFire_Notify = 10022,
    ID_S1BattleProtoPlayerCommand_Move_Notify = 10023,
    ID_S1BattleProtoPlayerCommand_LockScreen_Notify = 10024,
    ID_S1BattleProtoPlayerCommand_AutoControl_Notify = 10025,
    ID_S1BattleProtoPlayerCommand_UserInput_Notify = 10026,
    ID_S1BattleProtoPlayerCommand_UserCustomAction_Notify = 10027,
    ID_S1BattleProtoPlayerCommand_SetDisconnectNotify = 10028,
    ID_S1BattleProtoSceneInfosNotify = 10029,
    ID_S1BattleProtoSceneStateNotify = 10030,
    ID_S1BattleProtoGameSettlementNotify = 10031,
    ID_S1BattleProtoReloginNotify = 10032,
    ID_S1BattleProtoIsCanUseATKNotify = 10033,
    ID_S1BattleProtoIsCanUsePJNotify = 10034,
    ID_S1BattleProtoClientSyncReq = 10035,
    ID_S1BattleProtoClientSyncNotify = 10036,
    ID_S1BattleProtoDeviceBulletNotify = 10037,
    ID_S1BattleProtoWarningNotify = 10038,
    ID_S1BattleProtoPlayerResetNotify = 10039,
    ID_S1BattleProtoReduceReliveTimeNotify = 10040,
    ID_S1BattleProtoFullSceneDataReq = 10041,
    ID_S1BattleProtoTeamInfoNotify = 10042,
    ID_S1BattleProtoPlaceholderNotify = 10043,
    ID_S1BattleProtoModuleOffLineInfoNotify = 10044,
    ID_S1BattleProtoAddBulletNotify = 10045,
    ID_S1BattleProtoShareBulletReq = 10046,
    ID_S1BattleProtoUploadModuleInfo = 10047,
    ID_S1BattleProto2022RobotInitCfgTab = 10048,
    ID_S1BattleProto2022ConfigTabAck = 10049,
    ID_S1BattleProto2022RobotStatus = 10050,
    ID_S1BattleProto2022RobotsDataSync = 10051,
    ID_S1BattleProto2022RobotsWeaponFire = 10052,
    ID_S1BattleProto2022RobotHited = 10053,
    ID_S1BattleProto2022VtmSpeedSync = 10054,
    ID_S1BattleProto2022ClientsServerBaseSync = 10055,
    ID_S1BattleProto2022ClientsServerSync = 10056,
    ID_S1BattleProto2022ClientsFirstSync = 10057,
    ID_S1BattleProto2022ClientsRobotStatusNotify = 10058,
    ID_S1BattleProto2022ClientsRobotModuleErrorInfo = 10059,
    ID_S1BattleProto2022TestTimeDelayDownData = 10060,
    ID_S1BattleProto2022TestTimeDelayDownComplete = 10061,
    ID_S1BattleProto2022TestDelayDownDataAck = 10062,
    ID_S1BattleProto2022CONTROL_CMD_T = 10063,
    ID_S1BattleProto2022ClientGMCommand = 10064,
    ID_S1BattleProto2022ClientCurrentProgress = 10065,
    ID_S1BattleProto2022ClientHitNotify = 10066,
    ID_S1BattleProto2022ReLoginDataSync = 10067,
    ID_S1BattleProto2022ClientResultDataInfo = 10068,
    /// <summary>
    /// Jumps from 10068 to 10070 because 10069 is assigned in the group above.
    /// </summary>
    ID_S1BattleProto2022RFIDReq = 10070,
    ID_S1BattleProto2022RFIDNotify = 10071,
    ID_S1BattleProto2022IOCtrCfgSet = 10072,
    ID_S1BattleProto2022IOCtrCfgSetAck = 10073,
    ID_S1BattleProto2022IOCtrSetVal = 10074,
    ID_S1BattleProto2022IOCtrSetValAck = 10075,
    ID_S1BattleProto2022IOCtrState = 10076,
    ID_S1BattleProto2022IOCtrTriggerVal = 10077,
    ID_S1BattleProto2022EnvDevicesDescripeReq = 10078,
    ID_S1BattleProto2022EnvDevicesDescripeAck = 10079,
    ID_S1BattleProto2022S2C_PowerStateNotify = 10080,
    /// <summary>
    /// Resumes at 10086 after 10080, because 10081–10085 belong to the first group.
    /// </summary>
    ID_S1BattleProto2022Env_Heart_Beat_Req = 10086,
    ID_S1BattleProto2022Env_Heart_Beat_Ack = 10087,
    ID_S1BattleProto2022_IOCtrSetRmMotorsCfg = 10088,
    ID_S1BattleProto2022_IOCtrSetRmMotorsCfgAck = 10089,
    ID_S1BattleProto2022_IOCtrSetRmMotorsMoveVal = 10090,
    ID_S1BattleProto2022_IOCtrRmMotorsStatus = 10091,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType1 = 10092,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType1Ack = 10093,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType2 = 10094,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType2Ack = 10095,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType3 = 10096,
    ID_S1BattleProto2022_IOCtrSetLightsRgbType3Ack = 10097,
    ID_S1BattleProto2022_IOCtrSetActuator = 10098,
    ID_S1BattleProto2022_IOCtrSetActuatorAck = 10099,
    /// <summary>
    /// Skips 10100 and 10101, which are the silo entries listed near the top.
    /// </summary>
    ID_S1BattleProto2022ClientSiloEnvCtrReq = 10102,
    ID_S1BattleProto2022SendDartRobotStatus = 10103,
    ID_S1BattleProto2022SiloCtrLedData = 10104,
    ID_S1BattleProto2022ClientBuyBulletReq = 10105,
    ID_S1BattleProto2022ClientBuyBulletAck = 10106,
    ID_S1BattleProto2022ClientEconomyNotify = 10107,
    ID_S1BattleProto2022ClientAirplaneCtrlReq = 10108,
    ID_S1BattleProto2022ClientAirplaneStatusInfo = 10109,
    ID_S1BattleProto2022ClientShowMessage = 10110,
    ID_S1BattleProto2022ClientTalentDataReq = 10111,
    ID_S1BattleProto2022ClientTalentDataAck = 10112,
    ID_S1BattleProto2022ClientTalentDataNotify = 10113,
    ID_S1BattleProto2022SetSupplyStateReq = 10114,
    ID_S1BattleProto2022SupplyClearScaleAck = 10115,
    ID_S1BattleProto2022SupplyClearScaleReq = 10116,
    ID_S1BattleProto2022SupplyExportAck = 10117,
    ID_S1BattleProto2022SupplyExportReq = 10118,
    ID_S1BattleProto2022SupplyFreedAck = 10119,
    ID_S1BattleProto2022SupplyFreedReq = 10120,
    ID_S1BattleProto2022SupplyReloadAck = 10121,
    ID_S1BattleProto2022SupplyReloadReq = 10122,
    ID_S1BattleProto2022SupplyReport = 10123,
    ID_S1BattleProto2022SupplyResetReq = 10124,
    ID_S1BattleProto2022SupplyRestartReq = 10125,
    ID_S1BattleProto2022ClientSupplySync = 10126,
    ID_S1BattleProto2022SetFlyCatStatus = 10127,
    ID_S1BattleProto2022SetFlyCatStatusAck = 10128,
    ID_S1BattleProto2022FlyCatStatus = 10129,
    ID_S1BattleProto2022SetFlyCatLight = 10130,
    ID_S1BattleProto2022SetFlyCatLightAck = 10131,
    ID_S1BattleProto2022SiloDevStatusSyncData = 10132,
    ID_S1BattleProto2022ClientWarningNotify = 10133,
    ID_S1BattleProto2022ClientSHIELDDATA = 10134,
    ID_S1BattleProto2022ClientRobotDeathNotify = 10135,
    ID_S1BattleProto2022BaseLightingEffect = 10136,
    ID_S1BattleProto2022RobotIRCheckReq = 10137,
    /// <summary>
    /// Skips 10138–10141, already used by the energy entries in the second group.
    /// </summary>
    ID_S1BattleProto2022QueryRobotInfo = 10142,
    ID_S1BattleProto2022QueryRobotInfoResult = 10143,
    ID_S1BattleProto2022ClientKickOffRobotNotify = 10144,
    ID_S1BattleProto2022RobotResurgenceNotify = 10145,
    ID_S1BattleProto2022GripperStateNotify = 10146,
    ID_S1BattleProto2022BaseStatus = 10147,
    ID_S1BattleProto2022ClientBaseRobotDevStatusSyncData = 10148,
    /// <summary>
    /// Skips 10149, the energy reset ID listed in the second group.
    /// </summary>
    ID_S1BattleProto2022ExchangeProCtrCMD = 10150,
    ID_S1BattleProto2022ExchangeProCtrCMDAck = 10151,
    ID_S1BattleProto2022ExchangeProLidarInfo = 10152,
    ID_S1BattleProto2022ExchangeProPosition = 10153,
    ID_S1BattleProto2022ExchangeProRealPosition = 10154,
    ID_S1BattleProto2022ClientClientStatusSync = 10155,
    ID_S1BattleProto2022ClientAllClientStatusSync = 10156,
    ID_S1BattleProto2022ClientOutpostDeviceStatusSync = 10157,
    ID_S1BattleProto2022ClientMineralInfoSync = 10158,
    ID_S1BattleProto2022ClientMineralExchangeNotify = 10159,
    ID_S1BattleProto2022ClientSiloEnvDoorOpenCloseNotify = 10160,
    ID_S1BattleProto2022ClientFlycatStatusSync = 10161,
    ID_S1BattleProto2022StuGameStatus = 10162,
    ID_S1BattleProto2022StuGameResult = 10163,
    ID_S1BattleProto2022StuRobotCurrentHP = 10164,
    ID_S1BattleProto2022StuICRABuffDebuffZoneStatus = 10165,
    ID_S1BattleProto2022StuEnvStatus = 10166,
    ID_S1BattleProto2022StuSupplyStatus = 10167,
    ID_S1BattleProto2022StuWarning = 10168,
    ID_S1BattleProto2022StuMissileRemainingTime = 10169,
    ID_S1BattleProto2022StuRobotBuff = 10170,
    ID_S1BattleProto2022StuAreialEnergy = 10171,
    ID_S1BattleProto2022StuRobotHurt = 10172,
    ID_S1BattleProto2022StuLeftBullet = 10173,
    ID_S1BattleProto2022StuRFIDStatus = 10174,
    ID_S1BattleProto2022StuSiloInfo = 10175,
    ID_S1BattleProto2022StuCustomControlData = 10176,
    ID_S1BattleProto2022StuClientSendCMD = 10177,
    ID_S1BattleProto2022StuClientRecvInfo = 10178,
    ID_S1BattleProto2022StuCommunicationByteData = 10179,
    ID_S1BattleProto2022StuCommunication = 10180,
    ID_S1BattleProto2022ClientRaderInfoToClient = 10181,
    ID_S1BattleProto2022ClientCustomControlData = 10182,
    ID_S1BattleProto2022MapClickInfoNotify = 10183,
    ID_S1BattleProto2022RobotNtpServerIpReq = 10184,
    ID_S1BattleProto2022RobotNtpServerIpAck = 10185,
    ID_S1BattleProto2022RobotMoudleLife = 10186,
    ID_S1BattleProto2022ClientCheckInTimeStampNotify = 10187,
    ID_S1BattleProto2022RobotCheckinTimeStampReq = 10188,
    ID_S1BattleProto2022RobotCheckinTimeStampAck = 10189,
    ID_S1BattleProto2022RobotMeasureStartReq = 10190,
    ID_S1BattleProto2022RobotMeasureStartRsp = 10191,
    ID_S1BattleProto2022RobotMeasureStopReq = 10192,
    ID_S1BattleProto2022RobotMeasureStopRsp = 10193,
    ID_S1BattleProto2022RobotPushCAPInfo = 10194,
    ID_S1BattleProto2022RobotPushCAPRTInfo = 10195,
    ID_S1BattleProto2022RobotPushSensorInfo = 10196,
    ID_S1BattleProto2022RobotGetCheckCapReq = 10197,
    ID_S1BattleProto2022RobotGetCheckCapAck = 10198,
    ID_S1BattleProto2022ClientExceptionRobotDataNotify = 10199,
    ID_S1BattleProto2022ClientExceptionRecoverCardNotify = 10200,
    ID_S1BattleProto2022ClientRecoverCardStatus = 10201,
    ID_S1BattleProto2022ClientVtmSpeedSync = 10202,
    ID_S1BattleProto2022ClientServerMapSync = 10203,
    ID_S1BattleProto2022ClientServerUIMessage = 10204,
    ID_S1BattleProto2022RobotBaseDevCtlCmdAck = 10205,
    ID_S1BattleProto2022ClientWeaponFireNotify = 10206,
    ID_S1BattleProto2022RobotVTMSetting = 10207,
    ID_S1BattleProto2022ClientExchangeProStateNotify = 10208,
    ID_S1BattleProto2022RobotNewHeartBeatReq = 10209,
    ID_S1BattleProto2022RobotNewHeartBeatAck = 10210,
    ID_S1BattleProto2022_IOCtrCfgReq = 10211,
    ID_S1BattleProto2022ExchangeProClearOreRes = 10212,
    ID_S1BattleProto2022ClientHoldCenterPointCompleteNotify = 10213,
    ID_S1BattleProto_Base_Armor_State_Notify = 10214,
    ID_S1BattleProto2023ClientServerRobotsBattleInfoSync = 10215,
    ID_S1BattleProto2023ClientTeamSupplyInfoSync = 10216,
    ID_S1BattleProto2022EnergyArmorLife = 10217,
    ID_S1BattleProto2022EnergyArmorLifeAck = 10218,
    ID_S1BattleProto2023_OutPostArmorResetReq = 10219,
    ID_S1BattleProto2023_OutPostArmorResetAck = 10220,
    ID_S1BattleProto2023_OutPostArmorResetFinish = 10221,
    ID_S1BattleProto2023ClientBuyReviveReq = 10222,
    ID_S1BattleProto2023ClientBuyReviveAck = 10223,
    ID_S1BattleProto2023ClientGameSysUploadResultNotify = 10224,
    ID_S1BattleProto2023ClientTeamControlZoneInfoSync = 10225,
    ID_S1BattleProto2023ClientGuardInPatrolInfoSync = 10226,
    ID_S1BattleProto2023ClientRobotPathPlanInfo = 10227,
    ID_S1BattleProto2023ClientSingleLadderRewardNotify = 10228,
    ID_S1BattleProto2022StuTeamRobotsPos = 10229,
    ID_S1BattleProto2023StuRadarMarkProgress = 10230,
    ID_S1BattleProto2022ClientHitRuneInfoSync = 10231,
    ID_S1BattleProto2022ClientHitRuneNotifySync = 10232,
    ID_S1BattleProto2022ExchangeProSetArmRunSpeed = 10233,
    ID_S1BattleProto2022ExchangeProSetArmRunSpeedAck = 10234,
    ID_S1BattleProto2023ExchangeProErrorInfo = 10235,
    ID_S1BattleProto2023ExchangeProErrorInfoNotify = 10236,
    ID_S1BattleProto2023CustomControlDataLenInfo = 10237,
    ID_S1BattleProto2023BigRuneHitRecordNotify = 10238,
    ID_S1BattleProto2023ClientPenaltyTableInfos = 10239,
    ID_S1BattleProto2023ClientPenaltyTableInfosAck = 10240,
    ID_S1BattleProto2023ClientBeAttackedDamageNotify = 10241,
    ID_S1BattleProto2022ClientSeverAlertNotify = 10242,
    ID_S1BattleProto2023EnergyAngleReport = 10243,
    ID_S1BattleProto2023EnergyTestModeSet = 10244,
    ID_S1BattleProto2022ClientRobotArmorLifeQueryResult = 10245,
    ID_S1BattleProto2022ClientArmorLifeInfo = 10246,
    ID_S1BattleProto2023RobotArmorLife = 10247,
    ID_S1BattleProto2023IRArmorLightCtrl = 10248,
    ID_S1BattleProto2023IRArmorSelfCheck = 10249,
    ID_S1BattleProto2023IRArmorSelfCheckAck = 10250,
    ID_S1BattleProto2022BaseDartTargetControl = 10251,
    ID_S1BattleProto2022BaseDartTargetControlAck = 10252,
    ID_S1BattleProto2023ClientRobotCustomMessage = 10253,
    ID_S1BattleProto2023ExchangeProMineralValueSync = 10254,
    ID_S1BattleProto2022ClientMapClickTransResult = 10255,
    ID_S1BattleProto2022StuGuardDecision = 10256,
    ID_S1BattleProto2022StuGuardDecisionInfo = 10257,
    ID_S1BattleProto2022StuRadarDecision = 10258,
    ID_S1BattleProto2022StuRadarDecisionInfo = 10259,
    ID_S1BattleProto2022ClientRobotExpAddData = 10260,
    ID_S1BattleProto2023_OutPostStatus = 10261,
    ID_S1BattleProto2023ClientModuleVersionState = 10262,
    ID_S1BattleProto2023ClientSNCodeState = 10263,
    ID_S1BattleProto2023ClientInitRuleParms = 10264,
    ID_S1BattleProto2022StuRadarMarkPositionInfo = 10265,
    ID_S1BattleProto2023ClientGameSystemInfoNotify = 10266,
    ID_S1BattleProto2023ClientChangeTokenCMD = 10267,
    ID_S1BattleProto2024ArmorLightInfoWatch = 10268,
    ID_S1BattleProto2023RobotSensorTotalEnergy = 10269,
    ID_S1BattleProto2023RobotClearEnergyValue = 10270,
    ID_S1BattleProto2024BRIRERELCamera2024Cfg = 10271,
    ID_S1BattleProto2024BRIRERELCameraInfoPush = 10272,
    ID_S1BattleProto2024BrirerelMcSetExchangesMatchModeSetReq = 10273,
    ID_S1BattleProto2024BrirerelMcExchangesMatchModeSetRsp = 10274,
    ID_S1BattleProto2024BrirerelMcSetExchangesMatchMatchfreq = 10275,
    ID_S1BattleProto2024BrirerelMcSetExchangesMatchMatchfreqRsp = 10276,
    ID_S1BattleProto2023ClientAirplaneCtrlReqResult = 10277,
    ID_S1BattleProto2022HeroDeployModeInfoNotify = 10278,
    ID_S1BattleProto2022_SiloEnvMissleData = 10279,
    ID_S1BattleProto2022_SiloEnvCamerasInfo = 10280,
    ID_S1BattleProto2022ClientFortressGainPointInfo = 10281,
    ID_S1BattleProto2022ClientRMUL2025Info = 10282,
    ID_S1BattleProto2024CameraMajorVersionReq = 10283,
    ID_S1BattleProto2024CameraMajorVersionRsq = 10284,
    ID_S1BattleProto2022DartInfoToSiloEnv = 10285,
    ID_S1BattleProto2022BaseDartTargetActionFeedBack = 10286,
    ID_S1BattleProto2022DeviceHMSCommonData = 10287,
    ID_S1BattleProto2024GetCameraVersionReq = 10288,
    ID_S1BattleProto2024GetCameraVersionRsp = 10289,
    ID_S1BattleProto2025ClientRCVersions = 10290,
    ID_S1BattleProto2025EngineerWirelessChargingEnableSync = 10291,
    ID_S1BattleProto2022RobotCheckinTimeStampWriteReq = 10292,
    ID_S1BattleProto2024GetCameraCountryReq = 10293,
    ID_S1BattleProto2024GetCameraCountryRsp = 10294,
    ID_S1BattleProto2024RobotChassisEnergySegmentData = 10295,
    ID_S1BattleProto2023RobotArmorHitedLightSetting = 10296,
    ID_S1BattleProto2023RobotChargeData = 10297,
    ID_S1BattleProto2022AttackDetectInfo = 10298,
    ID_S1BattleProto2023ClientSubProcessStatus = 10299,
    ID_S1BattleProto2022TechCoreCtrCMD = 10300,
    ID_S1BattleProto2022TechCoreCtrCMDAck = 10301,
    ID_S1BattleProto2022TechCorePosition = 10302,
    ID_S1BattleProto2022TechCoreRealPosition = 10303,
    ID_S1BattleProto2023TechCoreErrorInfo = 10304,
    ID_S1BattleProto2022TechCoreDockingDeviceCtrl = 10305,
    ID_S1BattleProto2022TechCoreDockingDeviceMagnetCtrl = 10306,
    ID_S1BattleProto2022TechCoreDockingDeviceState = 10307,
    ID_S1BattleProto2022TechCoreSetArmRunSpeed = 10308,
    ID_S1BattleProto2022TechCoreSetArmRunSpeedAck = 10309,
    ID_S1BattleProto2022GuardSpecialMechanismInfoNotify = 10310,
    ID_S1BattleProto2022ClienTechCoreStateNotify = 10311,
    ID_S1BattleProto2022ClientTeamExtraInfo = 10312,
    ID_S1BattleProto2022TechCoreSetLightEffect = 10313,
    ID_S1BattleProto2023LaserDetectSetting = 10314,
    ID_S1BattleProto2023LaserDetectStatus = 10315,
    ID_S1BattleProto2022RadarRadioStatus = 10316,
    ID_S1BattleProto2022RadarRadioCtrl = 10317,
    ID_S1BattleProto2022Server2RadarRadioAllData = 10318,
    ID_S1BattleProto2022ClientRadarRadioStateNotify = 10319,
    ID_S1BattleProto2023LaserDetectRecvLightSetting = 10320,
    ID_S1BattleProto2023LaserDetectRecvLightStatus = 10321,
    /// <summary>
    /// Highest value in the table (10322); a new ID placed after it with a larger value cannot
    /// clash with any existing member.
    /// </summary>
    ID_S1BattleProto2022CustomClientRadarMarkPositionInfo = 10322,
}

/// <summary>
/// Ten bytes in total: the 8-byte time at offset 0 and the 2-byte angle at offset 8. Without Pack =
/// 1, the UInt64 would make the marshaller pad the struct to 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_angle_report
{
    /// <summary>
    /// Unsigned 64-bit, so a millisecond count cannot go negative and has ample range before it
    /// wraps.
    /// </summary>
    public UInt64 unixTimeMs;
    public UInt16 rotateDeg;
}

/// <summary>
/// Eight bytes: armor_id at offset 0, hit_type at 1 (unaligned because of the packing), ring at 3,
/// x at 4 and y at 6.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_armor_hit_upload_t
{
    public byte armor_id;
    public UInt16 hit_type;
    public byte ring;
    /// <summary>
    /// Signed 16-bit coordinates, so x and y each range from -32768 to 32767.
    /// </summary>
    public Int16 x;
    public Int16 y;
}

/// <summary>
/// Twenty-five bytes, made of five consecutive 5-byte energy_armor_life_info records with nothing
/// between them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_armor_life_ack
{
    /// <summary>
    /// ByValArray places the five records inline instead of as a pointer. When marshalling to
    /// unmanaged memory, an array shorter than five is rejected with an ArgumentException. Reading
    /// back with PtrToStructure yields a new five-element array.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public energy_armor_life_info[] armors_info;
}


/// <summary>
/// Five bytes: err_code at offset 0, hit_cnt_big at 1 and hit_cnt_small at 3. Each count is an
/// unsigned 16-bit value from 0 to 65535.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_armor_life_info
{
    public byte err_code;
    public UInt16 hit_cnt_big;
    public UInt16 hit_cnt_small;
}

/// <summary>
/// One-byte body that carries only the check kind.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_armor_self_check
{
    public byte checkType;
}

/// <summary>
/// Implicitly numbered: ARM_CTRL_STOP is 0, ARM_CTRL_SPEED is 1 and ARM_CTRL_POS is 2. The enum is
/// int-backed, so storing a value in a byte field needs an explicit cast.
/// </summary>
public enum energy_ctrl_mode_enum : int
{
    ARM_CTRL_STOP = 0,
    ARM_CTRL_SPEED,
    ARM_CTRL_POS,
}

/// <summary>
/// Twelve bytes: armor_color at offset 0, arm_color at 4, effect at 8, ext_var at 9 and ext_var2 at
/// 11. That size is what energy_set_arm_light multiplies by five.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_light
{
    public UInt32 armor_color;
    public UInt32 arm_color;
    public byte effect;
    public UInt16 ext_var;
    public byte ext_var2;
}

/// <summary>
/// Sixty bytes, because five 12-byte energy_light entries are laid out inline.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_arm_light
{
    /// <summary>
    /// Must hold five entries when marshalled to unmanaged memory; a shorter array makes the
    /// marshaller throw rather than pad.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public energy_light[] lights;
}

/// <summary>
/// Seven bytes: the one-byte ctrl_mode, then a 4-byte IEEE 754 single-precision rotate_speed at
/// offset 1, then the unsigned 16-bit pos_deg at offset 5.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_arm_rotate
{
    public byte ctrl_mode;
    public float rotate_speed;
    public UInt16 pos_deg;
}

/// <summary>
/// Two bytes, one for the control mode and one for the direction, each stored as a raw byte rather
/// than as the int-backed enums.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_rotate
{
    public byte ctrl_mode;
    public byte direct;
}

/// <summary>
/// One byte. Using a byte instead of bool keeps the field one byte wide, because a bool field
/// marshals as a 4-byte value by default.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_set_rotate_ack
{
    public byte is_accept;
}

/// <summary>
/// Implicitly numbered: ROTATE_CW is 0 and ROTATE_CCW is 1.
/// </summary>
public enum energy_set_rotate_enum : int
{
    ROTATE_CW = 0,
    ROTATE_CCW,
}

/// <summary>
/// Forty-four bytes in total. Traced offsets: state 0, the five armor states 1–5, the five armor
/// currents 6–25, r_logo_status 26, r_logo_current 27–30, motor_state 31, rotate_deg 32–33,
/// rotate_speed 34–37, motor_current 38–41, motor_temperature 42 and heartbeat_loss_rate 43.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_state_upload_t
{
    public byte state;

    /// <summary>
    /// The five armors get separate fields rather than an array, so no MarshalAs attribute is
    /// needed. Field order alone fixes the layout: all five state bytes come first, then all five
    /// currents.
    /// </summary>
    public byte armor0_state;
    public byte armor1_state;
    public byte armor2_state;
    public byte armor3_state;
    public byte armor4_state;
    public float armor0_current;
    public float armor1_current;
    public float armor2_current;
    public float armor3_current;
    public float armor4_current;

    public byte r_logo_status;
    /// <summary>
    /// Unaligned 4-byte float at offset 27, readable only because the packing removes padding.
    /// </summary>
    public float r_logo_current;

    public byte motor_state;
    /// <summary>
    /// Unsigned 16-bit, so the value runs from 0 to 65535.
    /// </summary>
    public UInt16 rotate_deg;
    public float rotate_speed;
    public float motor_current;
    /// <summary>
    /// Single unsigned byte, limited to 0–255.
    /// </summary>
    public byte motor_temperature;
    public byte heartbeat_loss_rate;
}

/// <summary>
/// A one-byte body, so the message has a fixed nonzero size even though this struct holds no other
/// data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct energy_test_mode_set
{
    public byte placeholder;
}

/// <summary>
/// Four bytes, holding one packed 32-bit color value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct enery_set_logo_r_light
{
    public UInt32 iconR_color;
}

/// <summary>
/// Twenty-one bytes: magic at offset 0, data_ver at 4, timestamp at 5 and the 12-byte res block at
/// 9–20. uint and UInt32 are the same type, so magic and timestamp have identical width.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct flash_timestamp_t
{
    public UInt32 magic;
    public byte data_ver;
    public uint timestamp;
    /// <summary>
    /// Twelve bytes inline; when marshalling out, the managed array must have at least twelve
    /// elements or the marshaller throws.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] res;
}

/// <summary>
/// Twenty bytes: four 4-byte floats at offsets 0, 4, 8 and 12, then four single bytes at 16–19.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct gps_data_t
{
    public float x;
    public float y;
    public float z;
    public float compass;
    public byte anchor_mask;
    public byte wifi_en;
    /// <summary>
    /// rsv0 and rsv1 fill the layout out to 20 bytes; nothing shown gives them a meaning.
    /// </summary>
    public byte rsv0;
    public byte rsv1;
}

/// <summary>
/// Forty bytes, made of ten single-precision floats back to back in declaration order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct hp_change_detail_pct
{
    public float byattack;
    public float byoverspeed;
    public float byoverfreq;
    public float byoverpower;
    public float byoverheat;
    public float bymoduleoffline;
    public float bypunish;
    public float bykill;
    public float bycrash;
    public float bywifioffline;
}

/// <summary>
/// Fifty-two bytes, made of thirteen signed 32-bit values; all is the last field, at offset 48. The
/// field set differs from hp_change_detail_pct, so the two structs cannot be mapped onto each other
/// by position.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct hp_change_detail_val
{
    public Int32 bybullet;
    public Int32 bygolf;
    public Int32 bymissile;
    public Int32 byoverspeed;
    public Int32 byoverfreq;
    public Int32 byoverpower;
    public Int32 byoverheat;
    public Int32 bymoduleoffline;
    public Int32 bypunish;
    public Int32 bykill;
    public Int32 bycrash;
    public Int32 bywifioffline;
    public Int32 all;
}
