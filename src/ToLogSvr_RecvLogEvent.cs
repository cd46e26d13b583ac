/// <summary>
/// Event tagged ToLogSvr_RecvLog with a ServerLogNotify, log text, a User and an integer type.
/// </summary>
public class ToLogSvr_RecvLogEvent : BaseEvent
{
    public ServerLogNotify proto;
    public string strLog;
    public User user;
    public int type;

    public ToLogSvr_RecvLogEvent() : base(EventDef.ToLogSvr_RecvLog)
    {
    }
}
