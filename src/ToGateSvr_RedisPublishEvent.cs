/// <summary>
/// Event tagged ToGateSvr_RedisPublish carrying a channel name and a data string.
/// </summary>
public class ToGateSvr_RedisPublishEvent : BaseEvent
{
    public string channel_name;
    public string data;


    public ToGateSvr_RedisPublishEvent() : base(EventDef.ToGateSvr_RedisPublish)
    {
    }
}
