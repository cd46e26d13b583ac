/// <summary>
/// Event tagged ToGameSvr_Login carrying an integer result and a User.
/// </summary>
public class ToGameSvr_LoginEvent : BaseEvent
{
    public int resultID;
    public User user;

    public ToGameSvr_LoginEvent() : base(EventDef.ToGameSvr_Login)
    {
    }
}
