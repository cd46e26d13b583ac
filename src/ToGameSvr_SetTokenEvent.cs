/// <summary>
/// Event tagged ToGameSvr_SetToken with a result, a token string and a User.
/// </summary>
public class ToGameSvr_SetTokenEvent : BaseEvent
{
    public int resultID;
    public string token;
    public User user;

    public ToGameSvr_SetTokenEvent() : base(EventDef.ToGameSvr_SetToken)
    {
    }
}
