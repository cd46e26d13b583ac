/// <summary>
/// Event tagged ResurgenceLocEnv with byte recoverType, occupied and robotID fields.
/// </summary>
public class ResurgenceLocEvent : BaseEvent
{
    public byte recoverType;
    public byte occupied;
    public byte robotID;

    public ResurgenceLocEvent() : base(EventDef.ResurgenceLocEnv)
    {
    }

}
