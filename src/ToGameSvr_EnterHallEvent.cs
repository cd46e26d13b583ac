/// <summary>
/// Event tagged ToGameSvr_EnterHall carrying the User it concerns.
/// </summary>
public class ToGameSvr_EnterHallEvent : BaseEvent
{
    public User user;

    public ToGameSvr_EnterHallEvent() : base(EventDef.ToGameSvr_EnterHall)
    {
    }
}
