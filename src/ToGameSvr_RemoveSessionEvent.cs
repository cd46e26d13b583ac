/// <summary>
/// Event tagged ToGameSvr_RemoveSession carrying an integer network session number.
/// </summary>
public class ToGameSvr_RemoveSessionEvent : BaseEvent
{
    public int network_session;

    public ToGameSvr_RemoveSessionEvent() : base(EventDef.ToGameSvr_RemoveSession)
    {
    }
}
