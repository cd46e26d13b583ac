/// <summary>
/// Declares int-backed enums for login results, logout kinds, locations, room and scene states,
/// script events and object actions. All but the script-event enum number their members implicitly
/// from zero. Each of them ends in a _max member equal to the count of members before it, for
/// example elrt_max is 12.
/// </summary>
public enum e_LoginAck_ResultType : int
{
	elrt_null = 0,
	elrt_成功,
	elrt_无效版本,
	elrt_账号或密码错误,
	elrt_账号长度不符,
	elrt_已经登录,
	elrt_不在前台,
	elrt_离开前台失败,
	elrt_之前并未在线,
	elrt_之前尚未登录,
	elrt_操作太频繁,
	elrt_未知错误,
	elrt_max
}

public enum e_Logout_Type : int
{
	elt_null = 0,
	elt_User_Dis,
	elt_Judge_Dis,
	elt_max
}

public enum e_Role_Location : int
{
	ecl_null = 0,
	ecl_Gate,
	ecl_Hall,
	ecl_Room,
	ecl_Match,
	ecl_max
}

/// <summary>
/// The Room states go 0 for ers_Wait, then the three countdown states at 1–3, then ers_Playing at
/// 4; ers_max is 5.
/// </summary>
public enum e_Room_StateType : int
{
	ers_Wait = 0,
	ers_CountDown1,
	ers_CountDown2,
	ers_CountDown3,
	ers_Playing,
	ers_max
}

public enum e_Scene_StateType : int
{
	ess_null = 0,
	ess_Wait,
	ess_Battle,
	ess_Settlement,
	ess_End,
	ess_max
}

/// <summary>
/// Values are explicit and run without gaps from 10000 to 10018, and there is no _max entry.
/// </summary>
public enum e_Script_Event : int
{
	// 网络事件
	Event_Network_AddSession		= 10000,
	Event_Network_RemoveSession		= 10001,

	// 大厅事件
	Event_Hall_Login				= 10002,

	// 房间事件
	Event_Room_InOut				= 10003,
	Event_Room_SetTeam				= 10004,
	Event_Room_SetTid				= 10005,
	Event_Room_SetReady				= 10006,
	Event_Room_ReLogin				= 10007,
	Event_Room_TimeStep				= 10008,
	Event_Room_InOutState			= 10009,
	Event_Room_PauseState			= 10010,
	Event_Room_GMCommand			= 10011,	// 房间GM指令
	Event_Room_AdapterSvrRestart		= 10012, // 功能模块重启

	// 场景事件
	Event_Scene_InOut				= 10013,

	// 对战事件
	Event_Battle_CreatePlayer		= 10014,
	Event_Battle_HeartBeat			= 10015,
	Event_Battle_GMCommand			= 10016,
	Event_Battle_ReLogin			= 10017,

	// 脚本
	Event_Script_Common				= 10018,
}

/// <summary>
/// eoa_max is 5.
/// </summary>
public enum e_Object_Action : int
{
	eoa_null = 0,
	eoa_add_befor,
	eoa_add_after,
	eoa_remove_befor,
	eoa_remove_after,
	eoa_max,
};
