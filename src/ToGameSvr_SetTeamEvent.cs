/// <summary>
/// Event tagged ToGameSvr_SetTeam with a result, a signed byte team id and a User.
/// </summary>
public class ToGameSvr_SetTeamEvent : BaseEvent
{
    public int resultID;
    public sbyte teamID;
    public User user;

    public ToGameSvr_SetTeamEvent() : base(EventDef.ToGameSvr_SetTeam)
    {
    }
}
