/// <summary>
/// Event tagged ToGameSvr_ReLogin carrying an integer result and a User.
/// </summary>
public class ToGameSvr_ReLoginEvent : BaseEvent
{
    public int resultID;
    public User user;

    public ToGameSvr_ReLoginEvent() : base(EventDef.ToGameSvr_ReLogin)
    {
    }
}
