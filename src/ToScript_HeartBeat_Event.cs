// script
public class ToScript_HeartBeat_Event : BaseEvent
{
    public User user;

    /// <summary>
    /// BaseEvent receives EventDef.ToScript_HeartBeat; the user field is the only payload.
    /// </summary>
    public ToScript_HeartBeat_Event() : base(EventDef.ToScript_HeartBeat)
    {
    }
}
