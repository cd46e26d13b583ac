/// <summary>
/// Event tagged ToGameSvr_SetCurrMatch carrying match and token strings and a User.
/// </summary>
public class ToGameSvr_SetCurrMatchEvent : BaseEvent
{
    public string curr_match;
    public string curr_token;
    public User user;

    public ToGameSvr_SetCurrMatchEvent() : base(EventDef.ToGameSvr_SetCurrMatch)
    {
    }
}
