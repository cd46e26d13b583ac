public class ToScript_ReLogin_Event : BaseEvent
{
    /// <summary>
    /// Same shape as the other script events that carry only user.
    /// </summary>
    public User user;

    public ToScript_ReLogin_Event() : base(EventDef.ToScript_ReLogin)
    {
    }
}
