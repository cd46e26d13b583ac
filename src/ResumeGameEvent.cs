/// <summary>
/// Payload-free event whose only content is the ResumeGame id.
/// </summary>
public class ResumeGameEvent : BaseEvent
{
    public ResumeGameEvent() : base(EventDef.ResumeGame)
    {
    }
}
