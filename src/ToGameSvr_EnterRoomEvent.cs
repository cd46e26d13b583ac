/// <summary>
/// Event tagged ToGameSvr_EnterRoom carrying a User and an enter-room result.
/// </summary>
public class ToGameSvr_EnterRoomEvent : BaseEvent
{
    public e_EnterRoomAck_ResultType resultID;
    public User user;

    public ToGameSvr_EnterRoomEvent() : base(EventDef.ToGameSvr_EnterRoom)
    {
    }
}
