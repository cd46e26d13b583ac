/// <summary>
/// Event tagged ToGameSvr_LeaveRoom with a result, a willgo location and a User.
/// </summary>
public class ToGameSvr_LeaveRoomEvent : BaseEvent
{
    public e_LeaveRoomAck_ResultType resultID;
    public e_Role_Location willgo;
    public User user;

    public ToGameSvr_LeaveRoomEvent() : base(EventDef.ToGameSvr_LeaveRoom)
    {
    }
}
