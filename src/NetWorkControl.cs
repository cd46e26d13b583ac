/*
 * Defines the event messages passed through EventLoop. Each subclass fixes its id from EventDef in
 * the constructor, and ProcessEvent uses that id to find handlers. Each one adds public payload
 * fields that the sender fills in. Constructors taking _userid stamp the event's userid; the
 * parameterless ones leave it 0.
 */
using System.Collections.Generic;

public class EnergyRuneRFIDNotifyEvent : BaseEvent
{
    public bool bEmpty;
    public int teamId;
    /// <summary>
    /// Carries no user; bEmpty and teamId are set by the sender after construction.
    /// </summary>
    public EnergyRuneRFIDNotifyEvent() : base(EventDef.EnergyRuneRFIDNotify)
    {

    }
}

public class RobotLoginReqEvent : BaseEvent
{
    /// <summary>
    /// Remote address the login request came from, set alongside the robot's type, identifier and
    /// version.
    /// </summary>
    public System.Net.EndPoint endPoint;
    public byte robotType;
    public uint robotIdentifier;
    public uint robotVersion;
    public RobotLoginReqEvent(int _userid) : base(EventDef.RobotLoginReq, _userid)
    {

    }
}
public class RobotLoginCompleteEvent : BaseEvent
{
    public RobotLoginCompleteEvent(int _userid) : base(EventDef.RobotLoginComplete, _userid)
    {
    }
}
public class RobotLoginInitEvent : BaseEvent
{
    public int type;
    public RobotLoginInitEvent(int _userid) : base(EventDef.RobotLoginInit, _userid)
    {
    }
}
public class ClientLoginInitEvent : BaseEvent
{
    public ClientLoginInitEvent(int _userid) : base(EventDef.ClientLoginInit, _userid)
    {
    }
}
public class RemoveRobotSessionEvent : BaseEvent
{
    public RemoveRobotSessionEvent(int _userid) : base(EventDef.RemoveRobotSession, _userid)
    {
    }
}
public class RemoveSessionEvent : BaseEvent
{
    public RemoveSessionEvent(int _userid) : base(EventDef.RemoveSession, _userid)
    {
    }
}


public class ClientLoginReqEvent : BaseEvent
{
    /// <summary>
    /// DotNetty channel of the connecting client.
    /// </summary>
    public DotNetty.Transport.Channels.IChannel channel;
    public ClientLoginReqEvent(int _userid) : base(EventDef.ClientLoginReq, _userid)
    {
    }
}
public class ClientLoginCompleteEvent : BaseEvent
{
    public ClientLoginCompleteEvent(int _userid) : base(EventDef.ClientLoginComplete, _userid)
    {
    }
}
/// <summary>
/// The request carries no payload; the matching ack below returns the values.
/// </summary>
public class RobotsHitValReqEvent : BaseEvent
{
    public RobotsHitValReqEvent(int _userid) : base(EventDef.RobotsHitValReq, _userid)
    {
    }
}
public class RobotsHitValAckEvent : BaseEvent
{
    public RobotsHitValAckEvent(int _userid) : base(EventDef.RobotsHitValAck, _userid)
    {
    }
    public float[] EachOneBeHitedVals;
    public float RedHits;
    public float BlueHits;
}
public class ClearRecordEvent : BaseEvent
{
    public ClearRecordEvent(int _userid) : base(EventDef.ClearRecordReq, _userid)
    {
    }
}

public class RobotDeathKillerNotifyEvent : BaseEvent
{
    /// <summary>
    /// Ids for the dead robot and for the final and original killers; assistId is a list that stays
    /// null until assigned.
    /// </summary>
    public int deathRtId;
    public int finalmurdererId;
    public int originMurderId;
    public List<int> assistId;
    public RobotDeathKillerNotifyEvent(int _userid) : base(EventDef.RobotMurdererNotify, _userid)
    {
    }
}

public class ClientStatusNotifyEvent : BaseEvent
{
    public ClientStatusNotifyEvent(int _userid) : base(EventDef.ClientStatusNotify, _userid)
    {
    }
    public int clientID;
    public int status;
}

public class RobotLoginFailEvent : BaseEvent
{
    public RobotLoginFailEvent(int _userid) : base(EventDef.RobotLoginFail, _userid)
    {
    }
    public int robotID;
    public uint cpuID;
}

public class QuitThreadEvent : BaseEvent
{
    /// <summary>
    /// No payload; its id alone identifies it.
    /// </summary>
    public QuitThreadEvent() : base(EventDef.QuitThread)
    {
    }
}

public class OBEvent : BaseEvent
{
    public OBEvent() : base(EventDef.OBEventPostReq)
    {
    }

    /// <summary>
    /// Untyped body; handlers must cast it to whatever type the sender stored.
    /// </summary>
    public object eventData;
    //请求路径
    public string url;
    public int requestType;
}
public class GameSystemPostEvent : BaseEvent
{
    public GameSystemPostEvent() : base(EventDef.GameSystermPostEventReq)
    {
    }

    public object eventData;
    //请求路径
    public string url;
    public int requestType;
}
/// <summary>
/// Unlike the post events, a get request carries no body, only url and requestType.
/// </summary>
public class GameSystemGetEvent : BaseEvent
{
    public GameSystemGetEvent() : base(EventDef.GameSystermGetEventReq)
    {
    }
    //请求路径
    public string url;
    public int requestType;
}

/// <summary>
/// Notification only; it has no fields beyond the base id.
/// </summary>
public class PreheatEndNotifyEvent : BaseEvent
{
    public PreheatEndNotifyEvent() : base(EventDef.PreheatEndNotify)
    {
    }
}
