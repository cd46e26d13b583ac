/// <summary>
/// Event tagged ToGameSvr_RecvProto with a session number, untyped header and body slots for s0c,
/// s0r and s1c, and s0rptype.
/// </summary>
public class ToGameSvr_RecvProtoEvent : BaseEvent
{
    public int network_session;

    public object s0cheader;
    public object s0cbody;

    public object s0rheader;
    public object s0rbody;
    public object s0rptype;

    public object s1cheader;
    public object s1cbody;

    public ToGameSvr_RecvProtoEvent() : base(EventDef.ToGameSvr_RecvProto)
    {
    }
}
