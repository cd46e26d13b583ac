/// <summary>
/// Event tagged ResurgenceLocEnv, the id ResurgenceLocEvent also uses, with an isOpening flag.
/// </summary>
public class BaseDevLightEvent : BaseEvent
{
    public bool isOpening;

    public BaseDevLightEvent() : base(EventDef.ResurgenceLocEnv)
    {
    }
}
