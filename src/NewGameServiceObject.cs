using System;

/// <summary>
/// A ServiceObject of the game service's UpdateLoop that hooks event handlers, posts events
/// to its service and sends S0 messages to the users of a team in the room or the match.
/// </summary>
public class NewGameServiceObject : ServiceObject
{
    protected NewGameService m_service;

    public NewGameServiceObject()
    {
        m_service = NewGameService.CurrInstance;
        m_service.m_updateLoop.RegisterGameObject(this);
    }

    public void AddEvent(int id, Delegate handler)
    {
        m_service.AddEvent(id, handler, false);
    }

    public void RemoveEvent(int id, Delegate handler)
    {
        m_service.RemoveEvent(id, handler);
    }

    public void PostEvent(int id, BaseEvent ev)
    {
        m_service.PostEvent(-1, ev);
    }

    /// <summary>
    /// S0 clients sit in the team of their user_id.
    /// </summary>
    public void PostProto(int protoID, object proto, int team)
    {
        foreach (User u in new System.Collections.Generic.List<User>(NewGameMgr.Instance.m_users.Values))
        {
            e_Role_Location at = u.m_data.m_curr_location;
            if (u.m_data.m_team_id == team && (at == e_Role_Location.ecl_Room || at == e_Role_Location.ecl_Match))
                NewGameMgr.Instance.SendS0Proto(u, protoID, proto);
        }
    }

    public virtual void OnDestroy()
    {
    }
}
