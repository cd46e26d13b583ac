/// <summary>
/// Event tagged ToGameSvr_SetSvrInfo carrying wifi name and password strings and a User.
/// </summary>
public class ToGameSvr_SetSvrInfoEvent : BaseEvent
{
    public string wifi_name;
    public string wifi_password;
    public User user;

    public ToGameSvr_SetSvrInfoEvent() : base(EventDef.ToGameSvr_SetSvrInfo)
    {
    }
}
