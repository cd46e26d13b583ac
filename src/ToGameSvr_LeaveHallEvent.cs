/// <summary>
/// Event tagged ToGameSvr_LeaveHall carrying the User it concerns.
/// </summary>
public class ToGameSvr_LeaveHallEvent : BaseEvent
{
    public User user;

    public ToGameSvr_LeaveHallEvent() : base(EventDef.ToGameSvr_LeaveHall)
    {
    }
}
