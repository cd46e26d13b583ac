/// <summary>
/// Event tagged ToGateSvr_SendProto with ToGameSvr_RecvProtoEvent's slots plus s0cbodyflag, default
/// 1; each construction increments Common.g_send_packets_count.
/// </summary>
public class ToGateSvr_SendProtoEvent : BaseEvent
{
    public int network_session;

    public object s0cheader;
    public object s0cbody;

    public object s0rheader;
    public object s0rbody;
    public object s0rptype;

    public object s1cheader;
    public object s1cbody;

    public byte s0cbodyflag = 1;

    public ToGateSvr_SendProtoEvent() : base(EventDef.ToGateSvr_SendProto)
    {
        Common.g_send_packets_count++;
    }
}
