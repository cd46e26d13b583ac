/*
 * Singleton hall that owns one room and the users currently in it, keyed by network session. Init
 * creates the room before Update can reach it. The container callbacks mark users as being in the
 * hall and post enter and leave hall events to NewGameService.
 */
using System;
using System.Collections.Generic;

public class GSHall
{
    private static GSHall s_instance;
    public static GSHall Instance 
    {
        get 
        {
            if (s_instance == null)
                s_instance = new GSHall();
            return s_instance;
        }
    }
    public ObjectsMgr<int, User> m_users = new ObjectsMgr<int, User>();
    public Queue<ToGameSvr_GMCommandEvent> m_commands = new Queue<ToGameSvr_GMCommandEvent>();
    public Room m_room;

    private GSHall()
    {
    }

    public void NewRoom()
    {
        // Releases any existing room before replacing it, so only one room is live at a time.
        if (m_room != null) 
        {
            m_room.Release();
            m_room = null;
        }
        m_room = new GeneralRoom();
        m_room.Init();
    }
    public void Init()
    {
        NewRoom();
        m_users.m_AddCallBack = Objects_User_Add;
        m_users.m_RemoveCallBack = Objects_User_Remove;
        Shell.LogSuc_Debug(LogType.Log_Other, 0, "{0} Ver:{1}",
            "GSHall Init Succ", GameSystemManagerConfig.Version);
    }

    public bool Enter(User u)
    {
        // Refuses users already in the hall; Leave likewise refuses users who are elsewhere.
        if (u.m_data.m_curr_location == e_Role_Location.ecl_Hall)
            return false;
        return m_users.AddObject(u.m_network_session, u);
    }

    public bool Leave(User u)
    {
        if (u.m_data.m_curr_location != e_Role_Location.ecl_Hall)
            return false;
        return m_users.RemoveObject(u.m_network_session);
    }

    public void Update()
    {
        UpdateUsers();
        UpdateRooms();
        UpdateTimers();
        ProcessGMCommand();
    }

    void UpdateUsers()
    {
        m_users.Update();
        m_users.Loop((int k, User u) => { u.Update(); });
    }
    void UpdateRooms()
    {
        // Throws if called before Init, since m_room is only set by NewRoom.
        m_room.Update();
    }

    void UpdateTimers()
    {

    }

    void ProcessGMCommand()
    {
    }

    void Objects_User_Add(e_Object_Action type, User u)
    {
        if (type == e_Object_Action.eoa_add_after)
        {
            // Runs only after a successful add: records the prior location, marks the hall, and
            // posts an enter event with -1 as the first argument.
            u.m_data.m_last_location = u.m_data.m_curr_location;
            u.m_data.m_curr_location = e_Role_Location.ecl_Hall;
            ToGameSvr_EnterHallEvent ev_Enter = new ToGameSvr_EnterHallEvent();
            ev_Enter.user = u;
            NewGameService.CurrInstance.PostEvent(-1, ev_Enter);
        }
    }
    void Objects_User_Remove(e_Object_Action type, User u) 
    {
        // The leave event is posted only after the user has been removed.
        if (type == e_Object_Action.eoa_remove_after)
        {
            ToGameSvr_LeaveHallEvent ev_Leave = new ToGameSvr_LeaveHallEvent();
            ev_Leave.user = u;
            NewGameService.CurrInstance.PostEvent(-1, ev_Leave);
        }
    }
}
