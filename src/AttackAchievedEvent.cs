/// <summary>
/// Event tagged AttackBuffAchieved carrying a byte team id and rune type.
/// </summary>
public class AttackAchievedEvent : BaseEvent
{
    public byte teamID;
    public byte runeType;

    public AttackAchievedEvent() : base(EventDef.AttackBuffAchieved)
    {
    }
}
