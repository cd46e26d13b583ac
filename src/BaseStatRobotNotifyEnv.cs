/// <summary>
/// Event tagged BaseStatRobotNotify with two integer ids and a bFirstDeathInTeam flag.
/// </summary>
public class BaseStatRobotNotifyEnv : BaseEvent
{
    public int baseStatRecvID;
    public int deathRobotID;
    public bool bFirstDeathInTeam;
    public BaseStatRobotNotifyEnv() : base(EventDef.BaseStatRobotNotify)
    {

    }
}
