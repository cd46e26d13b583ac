/// <summary>
/// Event tagged EventDef.Robotdeath carrying a single integer deathId field.
/// </summary>
public class BenefitEnergy : BaseEvent
{
    public int deathId;
    public BenefitEnergy() : base(EventDef.Robotdeath)
    {
    }
}
