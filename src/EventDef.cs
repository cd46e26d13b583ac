/// <summary>
/// Event ids between the services and the script host. The names shared with SelvaVel.NewEventDef
/// keep that enum's values; the ToScript_ ids are the script's own e_Script_Event ids.
/// </summary>
public class EventDef
{
    /// <summary>
    /// Ids 1 to 27 route between services. The gate registers SendProto and RemoveSession in its
    /// constructor.
    /// </summary>
    public const int ToGateSvr_Register_AddEvent_SvcID = 1;
    /// <summary>
    /// The gate closes the session's connection for this id. When the channel goes inactive, a
    /// ToGameSvr_RemoveSession follows.
    /// </summary>
    public const int ToGateSvr_RemoveSession = 2;
    public const int ToGateSvr_SendProto = 3;
    public const int ToGateSvr_RedisPublish = 4;
    public const int ToGateSvr_RedisSet = 5;
    /// <summary>
    /// The gate posts AddSession, RecvProto and RemoveSession to GAME_SVR_ID for each connection,
    /// in that order.
    /// </summary>
    public const int ToGameSvr_AddSession = 6;
    public const int ToGameSvr_RemoveSession = 7;
    /// <summary>
    /// The gate posts a RecvProto event for each whole frame. NewGameMgr queues it on the session's
    /// user, or drops it if the session has no user.
    /// </summary>
    public const int ToGameSvr_RecvProto = 8;
    public const int ToGameSvr_Login = 9;
    public const int ToGameSvr_ReLogin = 10;
    public const int ToGameSvr_Logout = 11;
    public const int ToGameSvr_EnterHall = 12;
    public const int ToGameSvr_LeaveHall = 13;
    public const int ToGameSvr_EnterRoom = 14;
    public const int ToGameSvr_LeaveRoom = 15;
    public const int ToGameSvr_SetTeam = 16;
    public const int ToGameSvr_SetTid = 17;
    public const int ToGameSvr_SetReady = 18;
    public const int ToGameSvr_SetToken = 19;
    public const int ToGameSvr_SetSvrInfo = 20;
    /// <summary>
    /// For a "Global" GM command containing "_set_wifi_info_", NewGameMgr posts this event to the
    /// game service itself.
    /// </summary>
    public const int ToGameSvr_SetWifiInfo = 21;
    public const int ToGameSvr_SetLockSeat = 22;
    public const int ToGameSvr_SetCurrMatch = 23;
    public const int ToGameSvr_SetTeamPlayerNum = 24;
    /// <summary>
    /// NewGameMgr routes this command by obj_name to "Room", "Match" or "Global".
    /// </summary>
    public const int ToGameSvr_GMCommand = 25;
    public const int ToLogSvr_RecvLog = 26;
    /// <summary>
    /// Every NewGameService registers this id in its constructor. Its handler stops that service's
    /// Run loop, which then calls OnStop.
    /// </summary>
    public const int ToAll_Exit = 27;
    /// <summary>
    /// The ToScript_ ids sit above 10000, apart from the service and game ranges. Match posts
    /// CreatePlayer to its own service when a user is added.
    /// </summary>
    public const int ToScript_CreatePlayer = 10014;
    public const int ToScript_HeartBeat = 10015;
    /// <summary>
    /// NewGameMgr posts this id for GM commands aimed at "Match".
    /// </summary>
    public const int ToScript_GMCommand = 10016;
    public const int ToScript_ReLogin = 10017;
    public const int ToScript_Common = 10018;
    /// <summary>
    /// Ids 100 to 134 follow the names in alphabetical order.
    /// </summary>
    public const int AttackBuffAchieved = 100;
    public const int BaseLossIncincibleBuff = 101;
    public const int BaseStatRobotNotify = 102;
    public const int BigAttackBuffUnAchieved = 103;
    public const int BlockHouseLocEnv = 104;
    public const int ClearRecordReq = 105;
    public const int ClientLoginComplete = 106;
    public const int ClientLoginInit = 107;
    public const int ClientLoginReq = 108;
    public const int ClientStatusNotify = 109;
    public const int EnergyRuneRFIDNotify = 110;
    public const int FindKillerComplete = 111;
    public const int GameSystermGetEventReq = 112;
    public const int GameSystermPostEventReq = 113;
    public const int JudgeWinDirect = 114;
    public const int NotifyGameProgress = 115;
    public const int OBEventPostReq = 116;
    public const int PauseGame = 117;
    public const int PreheatEndNotify = 118;
    public const int QuitThread = 119;
    public const int RemoveRobotSession = 120;
    public const int RemoveSession = 121;
    public const int ResumeGame = 122;
    public const int ResurgenceLocEnv = 123;
    public const int RobotDeath = 124;
    public const int RobotLoginComplete = 125;
    public const int RobotLoginFail = 126;
    public const int RobotLoginInit = 127;
    public const int RobotLoginReq = 128;
    public const int RobotMurdererNotify = 129;
    public const int RobotResurgence = 130;
    /// <summary>
    /// This is a separate id from RobotDeath (124), even though the two names differ only in case.
    /// </summary>
    public const int Robotdeath = 131;
    public const int RobotsHitValAck = 132;
    public const int RobotsHitValReq = 133;
    public const int ScheduleRev = 134;
}

/// <summary>
/// The gate's session events, under the EventDef ids that carry them.
/// </summary>
public enum ServerEvent : int
{
    /// <summary>
    /// Each member equals its EventDef constant, so an event id cast to ServerEvent compares
    /// directly.
    /// </summary>
    ToGame_AddSession = EventDef.ToGameSvr_AddSession,
    ToGame_RemoveSession = EventDef.ToGameSvr_RemoveSession,
    ToGame_Login = EventDef.ToGameSvr_Login,
    ToGame_ReLogin = EventDef.ToGameSvr_ReLogin,
}
