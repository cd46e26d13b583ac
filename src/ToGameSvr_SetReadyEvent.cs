/// <summary>
/// Event tagged ToGameSvr_SetReady with a result, a byte ready state and a User.
/// </summary>
public class ToGameSvr_SetReadyEvent : BaseEvent
{
    public int resultID;
    public byte m_ready_state;
    public User user;

    public ToGameSvr_SetReadyEvent() : base(EventDef.ToGameSvr_SetReady)
    {
    }
}
