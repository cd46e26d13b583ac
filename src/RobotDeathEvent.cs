/// <summary>
/// Event tagged RobotDeath that hands the user id to BaseEvent.
/// </summary>
public class RobotDeathEvent : BaseEvent
{
    public RobotDeathEvent(int _userid) : base(EventDef.RobotDeath, _userid)
    {
    }
}
