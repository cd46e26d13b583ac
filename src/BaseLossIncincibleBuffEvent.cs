/// <summary>
/// Event tagged BaseLossIncincibleBuff; its constructor stores the given team id.
/// </summary>
public class BaseLossIncincibleBuffEvent : BaseEvent
{
    public int teamID;
    public BaseLossIncincibleBuffEvent(int teamID) : base(EventDef.BaseLossIncincibleBuff)
    {
        this.teamID = teamID;
    }
}
