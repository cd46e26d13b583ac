/// <summary>
/// Event tagged ToGameSvr_SetTeamPlayerNum carrying a byte player count and a User.
/// </summary>
public class ToGameSvr_SetTeamPlayerNumEvent : BaseEvent
{
    public byte player_num;
    public User user;

    public ToGameSvr_SetTeamPlayerNumEvent() : base(EventDef.ToGameSvr_SetTeamPlayerNum)
    {
    }
}
