public enum e_EnterRoomAck_ResultType : int
{
	eert_null = 0,
	eert_Success,
}

public enum e_LeaveRoomAck_ResultType : int
{
	elrt_null = 0,
	elrt_Success,
}

/// <summary>
/// A reason in S1ProtoLogoutNotify, as is NetworkStatusCode; the two keep apart values.
/// </summary>
public enum e_Logout_Notify : sbyte
{
	ELN_Normal = 0,
}

public enum NetworkStatusCode : byte
{
	CLIENT_KICKOUT = 1,
}

public enum en_result_code : int
{
	OK = 0,
	SOME_ERROR = 1,
}

/// <summary>
/// Room script event ids: a user entering or leaving, and a GM command.
/// </summary>
public enum en_room_event : int
{
	er_change_team = (int)e_Script_Event.Event_Room_InOut,
	er_gm_command = (int)e_Script_Event.Event_Room_GMCommand,
}
