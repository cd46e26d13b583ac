/// <summary>
/// Event tagged ToScript_GMCommand carrying command and parameter strings and a User.
/// </summary>
public class ToScript_GMCommand_Event : BaseEvent
{
    public string command;
    public string pars;
    public User user;

    public ToScript_GMCommand_Event() : base(EventDef.ToScript_GMCommand)
    {
    }
}
