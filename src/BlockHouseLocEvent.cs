/// <summary>
/// Event tagged BlockHouseLocEnv with byte position, occupied and robotID fields.
/// </summary>
public class BlockHouseLocEvent : BaseEvent
{
    public byte position;
    public byte occupied;
    public byte robotID;
    public BlockHouseLocEvent() : base(EventDef.BlockHouseLocEnv)
    {
    }
}
