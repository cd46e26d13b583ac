/// <summary>
/// Event tagged ToScript_CreatePlayer carrying the User it concerns.
/// </summary>
public class ToScript_CreatePlayer_Event : BaseEvent
{
    public User user;

    public ToScript_CreatePlayer_Event() : base(EventDef.ToScript_CreatePlayer)
    {
    }
}
