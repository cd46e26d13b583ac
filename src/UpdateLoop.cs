/// <summary>
/// Keeps ServiceObjects in a container and ticks them: on each Update pass an object not yet
/// started gets Start once, and in the same pass it gets Update if it is enabled and not destroyed.
/// </summary>
public class UpdateLoop
{
    private ServiceObjectContainer m_list = new ServiceObjectContainer();

    public ServiceObject GetObject(int objId)
    {
        return m_list.GetGameObject(objId);
    }

    public int RegisterGameObject(ServiceObject obj)
    {
        return m_list.Add(obj);
    }

    public void RemoveGameObject(ServiceObject obj)
    {
        m_list.RemoveAt(obj.InnerID);
    }

    public void Update()
    {
        foreach (ServiceObject obj in m_list.GetIterator())
        {
            if (!obj.m_started)
            {
                obj.Start();
                obj.m_started = true;
            }
            if (!obj.m_destroyed && obj.m_enable)
            {
                obj.Update();
            }
        }
    }
}
