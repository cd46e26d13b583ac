/*
 * Tracks the users of a running match and drives its script. Users are stored by network session
 * in an ObjectsMgr. The add callback moves a user's location to ecl_Match and tells the script to
 * create a player. The scene calls run in the order Init, Update each pass, then Release.
 */
using System;

/// <summary>
/// The match (scene) that a started game runs: the users in it and a Lua script of its own.
/// </summary>
public class Match
{
    public ObjectsMgr<int, User> m_users = new ObjectsMgr<int, User>();
    public ScriptObject m_script;

    /// <summary>
    /// Set by every constructor call, as Room's is.
    /// </summary>
    static Match s_curr = null;
    public static Match CurrInstance { get { return s_curr; } }

    public Match()
    {
        s_curr = this;
        m_users.m_AddCallBack = new Action<e_Object_Action, User>(Objects_User_Add);
        m_users.m_RemoveCallBack = new Action<e_Object_Action, User>(Objects_User_Remove);
    }

    public bool LoadScript(string path, bool hotfix)
    {
        m_script = new ScriptObject();
        return m_script.LoadScript(path, hotfix);
    }

    /// <summary>
    /// Refuses a user already located in a match. Otherwise the add result comes from ObjectsMgr,
    /// keyed by network session.
    /// </summary>
    public bool Enter(User u)
    {
        if (u.m_data.m_curr_location == e_Role_Location.ecl_Match)
            return false;
        return m_users.AddObject(u.m_network_session, u);
    }

    /// <summary>
    /// The remove callback only logs, so this method does not change the user's location fields.
    /// </summary>
    public bool Leave(User u)
    {
        if (u.m_data.m_curr_location != e_Role_Location.ecl_Match)
            return false;
        return m_users.RemoveObject(u.m_network_session);
    }

    protected virtual void Objects_User_Add(e_Object_Action type, User u)
    {
        // The location changes only after the user is actually in m_users.
        if (type == e_Object_Action.eoa_add_after)
        {
            // Keeps the previous location before switching to ecl_Match.
            u.m_data.m_last_location = u.m_data.m_curr_location;
            u.m_data.m_curr_location = e_Role_Location.ecl_Match;
            ToScript_CreatePlayer_Event ev = new ToScript_CreatePlayer_Event();
            ev.user = u;
            // Target -1 puts the event on the game service's own queue, so the script sees it in a
            // later event pass.
            NewGameService.CurrInstance.PostEvent(-1, ev);
        }
    }

    protected virtual void Objects_User_Remove(e_Object_Action type, User u)
    {
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "remove from Match account = {0} session: {1}", u.m_data.m_account, u.m_network_session);
    }

    public void Scene_Init()
    {
        if (m_script != null)
            m_script.Scene_Init();
    }

    /// <summary>
    /// Runs the user manager, then each user, then the script.
    /// </summary>
    public void Scene_Update()
    {
        m_users.Update();
        m_users.Loop((int k, User u) => { u.Update(); });
        if (m_script != null)
            m_script.Scene_Update();
    }

    /// <summary>
    /// The script is released and dropped: the match runs no more.
    /// </summary>
    public void Scene_Release()
    {
        if (m_script != null)
            m_script.Scene_Release();
        // After this, Scene_Init, Scene_Update and Scene_Release skip the script calls.
        m_script = null;
    }
}

public class GeneralMatch : Match
{
}
