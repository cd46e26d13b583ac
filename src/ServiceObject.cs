using System.Collections.Generic;

public delegate int TimerCallBack(int timerID, long callcount);

/// <summary>
/// An object that a service's UpdateLoop starts once and then updates every loop.
/// </summary>
public class ServiceObject
{
    public int InnerID = -1;
    public bool m_started = false;
    public bool m_enable = true;
    public bool m_destroyed = false;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}

/// <summary>
/// Holds the objects under the ids that Add hands out.
/// </summary>
public class ServiceObjectContainer
{
    private int m_nextID = 0;
    private SortedDictionary<int, ServiceObject> m_objs = new SortedDictionary<int, ServiceObject>();

    public int Add(ServiceObject obj)
    {
        obj.InnerID = ++m_nextID;
        m_objs.Add(obj.InnerID, obj);
        return obj.InnerID;
    }

    public ServiceObject GetGameObject(int id)
    {
        ServiceObject obj;
        m_objs.TryGetValue(id, out obj);
        return obj;
    }

    public void RemoveAt(int id)
    {
        m_objs.Remove(id);
    }

    /// <summary>
    /// A snapshot, so an object may be added or removed while the loop walks it.
    /// </summary>
    public IEnumerable<ServiceObject> GetIterator()
    {
        return new List<ServiceObject>(m_objs.Values);
    }
}
