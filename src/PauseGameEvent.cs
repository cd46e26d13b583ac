/// <summary>
/// Payload-free event whose only content is the PauseGame id.
/// </summary>
public class PauseGameEvent : BaseEvent
{
    public PauseGameEvent() : base(EventDef.PauseGame)
    {
    }
}
