/// <summary>
/// Event tagged FindKillerComplete carrying a byte deadId and an untyped proto object.
/// </summary>
public class FindKillerCompleteEvent : BaseEvent
{
    public byte deadId;
    public object proto;
    public FindKillerCompleteEvent() : base(EventDef.FindKillerComplete)
    {
    }
}
