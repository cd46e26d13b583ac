/// <summary>
/// Event tagged ToGateSvr_Register_AddEvent_SvcID pairing an integer protoid with an svcid.
/// </summary>
public class ToGateSvr_Register_AddEvent_SvcID_Event : BaseEvent
{
    public int protoid;
    public int svcid;

    public ToGateSvr_Register_AddEvent_SvcID_Event() : base(EventDef.ToGateSvr_Register_AddEvent_SvcID)
    {
    }
}
