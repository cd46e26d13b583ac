/// <summary>
/// Event tagged JudgeWinDirect carrying a single integer teamId field.
/// </summary>
public class GameJudgeWinDirectEvent : BaseEvent
{
    public int teamId;
    public GameJudgeWinDirectEvent() : base(EventDef.JudgeWinDirect)
    {

    }
}
