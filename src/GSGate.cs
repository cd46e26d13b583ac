/*
 * Singleton gate that holds users keyed by network session from the moment a connection is added.
 * Init must run first: it hooks the user container's add/remove callbacks and registers the
 * session and login handlers with NewGameService. Those handlers create a user on session add and
 * start a kill timer on session remove. Update ticks the container and every user in it.
 */
using System;
using DotNetty.Transport.Channels;

public class GSGate
{
    private static GSGate s_instance;
    public static GSGate Instance 
    {
        get 
        {
            if (s_instance == null) 
            {
                s_instance = new GSGate();
            }
            return s_instance;
        }
    }
    /// <summary>
    /// Keyed by network session; the add callback stamps each added user as located at the gate.
    /// </summary>
    public ObjectsMgr<int, User> m_users = new ObjectsMgr<int, User>();

    private GSGate()
    {
    }

    public void Init()
    {
        m_users.m_AddCallBack = Objects_User_Add;
        m_users.m_RemoveCallBack = Objects_User_Remove;

        NewGameService.CurrInstance.AddEvent((int)ServerEvent.ToGame_AddSession, new Action<ToGameSvr_AddSessionEvent>(ToGameSvr_OnAddSession), false);
        NewGameService.CurrInstance.AddEvent((int)ServerEvent.ToGame_RemoveSession, new Action<ToGameSvr_RemoveSessionEvent>(ToGameSvr_OnRemoveSession), false);

        NewGameService.CurrInstance.AddEvent((int)ServerEvent.ToGame_Login, new Action<ToGameSvr_LoginEvent>(ToGameSvr_Login), false);
        NewGameService.CurrInstance.AddEvent((int)ServerEvent.ToGame_ReLogin, new Action<ToGameSvr_ReLoginEvent>(ToGameSvr_ReLogin), false);
        Shell.LogSuc_Debug(LogType.Log_Other, 0, "GSGate Init Succ");
    }

    public bool Enter(User u)
    {
        // Refuses a user already at the gate; the location itself is set by Objects_User_Add after
        // a successful add.
        if (u.m_data.m_curr_location == e_Role_Location.ecl_Gate)
            return false;
        return m_users.AddObject(u.m_network_session, u);
    }

    public bool Leave(User u)
    {
        if (u.m_data.m_curr_location != e_Role_Location.ecl_Gate)
            return false;
        return m_users.RemoveObject(u.m_network_session);
    }

    public void Update()
    {
        UpdateUsers();
        UpdateTimers();
    }

    void UpdateUsers()
    {
        m_users.Update();
        m_users.Loop((int k, User u) => { u.Update(); });
    }

    void UpdateTimers()
    {

    }
    void ToGameSvr_OnAddSession(ToGameSvr_AddSessionEvent ev)
    {
        if (ev == null)
            return;
        // Adds the new user straight into m_users, bypassing the location check in Enter, and also
        // registers it with NewGameMgr.
        User u = new User();
        u.m_network_session = ev.network_session;
        m_users.AddObject(u.m_network_session, u);
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "ToGameSvr_OnAddSession session: {0}", u.m_network_session);

        NewGameMgr.Instance.AddUser(u);
    }
    void ToGameSvr_OnRemoveSession(ToGameSvr_RemoveSessionEvent ev)
    {
        if (ev == null)
            return;
        // Looked up through NewGameMgr, not m_users; unknown sessions are ignored.
        User u = NewGameMgr.Instance.FindUser_ByNetworkSession(ev.network_session);
        if (u == null)
        {
            return;
        }
        // The user is not removed here; only the kill timer is started.
        u.m_timer_kill.Init(User.USER_TIMER_STEP_KILL, 1);
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "ToGameSvr_OnRemoveSession session: {0}", ev.network_session);
    }

    void ToGameSvr_Login(ToGameSvr_LoginEvent ev)
    {

    }

    void ToGameSvr_ReLogin(ToGameSvr_ReLoginEvent ev)
    {

    }

    void Objects_User_Add(e_Object_Action type, User u)
    {
        if (type == e_Object_Action.eoa_add_after)
        {
            // Runs only after the add succeeds: the previous location is kept before switching to
            // the gate.
            u.m_data.m_last_location = u.m_data.m_curr_location;
            u.m_data.m_curr_location = e_Role_Location.ecl_Gate;
        }
    }
    void Objects_User_Remove(e_Object_Action type, User u)
    {
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "remove from gate account = {0} session: {1}", u.m_data.m_account, u.m_network_session);
    }
}
