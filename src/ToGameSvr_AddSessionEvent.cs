/// <summary>
/// Event tagged ToGameSvr_AddSession carrying an integer network session number.
/// </summary>
public class ToGameSvr_AddSessionEvent : BaseEvent
{
    public int network_session;

    public ToGameSvr_AddSessionEvent() : base(EventDef.ToGameSvr_AddSession)
    {
    }
}
