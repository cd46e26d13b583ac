/// <summary>
/// Event tagged ToGameSvr_SetTid with a result, an unsigned m_tid and a User.
/// </summary>
public class ToGameSvr_SetTidEvent : BaseEvent
{
    public int resultID;
    public uint m_tid;
    public User user;

    public ToGameSvr_SetTidEvent() : base(EventDef.ToGameSvr_SetTid)
    {
    }
}
