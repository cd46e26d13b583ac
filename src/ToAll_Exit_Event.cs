/// <summary>
/// Payload-free event whose only content is the ToAll_Exit id.
/// </summary>
public class ToAll_Exit_Event : BaseEvent
{
    public ToAll_Exit_Event() : base(EventDef.ToAll_Exit)
    {
    }
}
