/// <summary>
/// Event tagged ToGateSvr_RemoveSession carrying an integer network session number.
/// </summary>
public class ToGateSvr_RemoveSessionEvent : BaseEvent
{
    public int network_session;

    public ToGateSvr_RemoveSessionEvent() : base(EventDef.ToGateSvr_RemoveSession)
    {
    }
}
