/// <summary>
/// ScheduleRev event; HttpHandler leaves scheduleData null whenever it sets success false.
/// </summary>
public class ScheduleEvent : BaseEvent
{
    public bool success;
    public OB.GameScheduleResponse scheduleData;

    public ScheduleEvent() : base(EventDef.ScheduleRev)
    {

    }
}
