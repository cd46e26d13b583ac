/// <summary>
/// Event tagged RobotResurgence that hands the user id to BaseEvent.
/// </summary>
public class RobotResurgenceEvent : BaseEvent
{
    public RobotResurgenceEvent(int _userid) : base(EventDef.RobotResurgence, _userid)
    {
    }
}
