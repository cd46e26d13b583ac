/// <summary>
/// Event tagged ToGameSvr_SetWifiInfo carrying wifi name and password strings and a User.
/// </summary>
public class ToGameSvr_SetWifiInfoEvent : BaseEvent
{
    public string wifi_name;
    public string wifi_password;
    public User user;

    public ToGameSvr_SetWifiInfoEvent() : base(EventDef.ToGameSvr_SetWifiInfo)
    {
    }
}
