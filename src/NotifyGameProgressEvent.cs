/// <summary>
/// Event tagged NotifyGameProgress carrying a single integer progress value.
/// </summary>
public class NotifyGameProgressEvent : BaseEvent
{
    public int progress;

    public NotifyGameProgressEvent() : base(EventDef.NotifyGameProgress)
    {
    }
}
