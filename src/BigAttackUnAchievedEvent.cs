/// <summary>
/// Event tagged BigAttackBuffUnAchieved carrying a byte team id and rune type.
/// </summary>
public class BigAttackUnAchievedEvent : BaseEvent
{
    public byte teamID;
    public byte runeType;
    public BigAttackUnAchievedEvent() : base(EventDef.BigAttackBuffUnAchieved)
    {
    }
}
