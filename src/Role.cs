/// <summary>
/// What the hall and the room update: Init, Release and Update, each doing nothing by default.
/// </summary>
public abstract class BaseObject
{
    public virtual void Init()
    {
    }

    public virtual void Release()
    {
    }

    public virtual void Update()
    {
    }
}

/// <summary>
/// A user's data. A new user has no login time, team or seat (-1 each).
/// </summary>
public class RoleData
{
    public ulong m_uid;
    public string m_account = "";
    public string m_nickname = "";
    public string m_password = "";
    public uint m_mark;
    public uint m_tid;
    public sbyte m_team_id = -1;
    public sbyte m_seat_index = -1;
    public byte m_ready_state;
    public long m_login_time = -1;
    public e_Role_Location m_curr_location = e_Role_Location.ecl_null;
    public e_Role_Location m_last_location = e_Role_Location.ecl_null;
    public e_Role_Location m_will_location = e_Role_Location.ecl_null;
}

/// <summary>
/// The base of User: its data, and an update that processes the queued packets, then the timers.
/// </summary>
public abstract class Role : BaseObject
{
    public RoleData m_data = new RoleData();

    public override void Update()
    {
        ProcessPacket();
        UpdateTimers();
    }

    public abstract int EnqueuePacket(object e);

    public abstract object DequeuePacket();

    public abstract void ClearCachePacket();

    protected abstract void ProcessPacket();

    protected virtual void UpdateTimers()
    {
    }
}
