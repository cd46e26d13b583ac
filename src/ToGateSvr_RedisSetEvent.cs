/// <summary>
/// Event tagged ToGateSvr_RedisSet carrying a key string and its value.
/// </summary>
public class ToGateSvr_RedisSetEvent : BaseEvent
{
    public string key;
    public string val;


    public ToGateSvr_RedisSetEvent() : base(EventDef.ToGateSvr_RedisSet)
    {
    }
}
