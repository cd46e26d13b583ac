/// <summary>
/// Event tagged ToGameSvr_Logout carrying an integer result and a User.
/// </summary>
public class ToGameSvr_LogoutEvent : BaseEvent
{
    public int resultID;
    public User user;

    public ToGameSvr_LogoutEvent() : base(EventDef.ToGameSvr_Logout)
    {
    }
}
