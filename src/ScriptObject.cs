using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using NLua;

/// <summary>
/// One Lua state running one script. The Room_ and Scene_ calls call the script's global function
/// of that name, and are skipped when the script does not define it; only Room_Check lets an error
/// in it reach the caller.
/// </summary>
public class ScriptObject
{
    public Lua m_lua;

    public ScriptObject()
    {
        m_lua = new Lua();
        m_lua.State.Encoding = Encoding.UTF8;
        m_lua.LoadCLRPackage();
    }

    /// <summary>
    /// With lua_encrypted the script comes from DataFile.dat, by its path under the lua folder
    /// without ".lua"; a hotfix is always read from its file.
    /// </summary>
    public bool LoadScript(string path, bool hotfix)
    {
        try
        {
            string file = path.Replace('\\', '/');
            string code;
            if (GameSystemManagerConfig.LuaEncrypted && !hotfix)
            {
                string key = file;
                if (key.StartsWith("lua/", StringComparison.OrdinalIgnoreCase))
                    key = key.Substring(4);
                if (key.EndsWith(".lua", StringComparison.OrdinalIgnoreCase))
                    key = key.Substring(0, key.Length - 4);
                byte[] data = Common.DumpFileFromDB(key);
                if (data == null)
                {
                    Shell.LogError_Debug(LogType.Log_Other, 0, "LoadScript: {0} not in the files DB", path);
                    return false;
                }
                code = Encoding.UTF8.GetString(data);
            }
            else
            {
                code = File.ReadAllText(file, Encoding.UTF8);
            }
            m_lua.DoString(code, file);
            Shell.LogSuc_Debug(LogType.Log_Other, 0, "LoadScript {0}", path);
            return true;
        }
        catch (Exception ex)
        {
            Shell.LogError_Debug(LogType.Log_Other, 0, "LoadScript {0} error: {1}", path, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// The function's first result, or null when the script lacks it or it fails.
    /// </summary>
    public object Call(string name, params object[] args)
    {
        try
        {
            return CallOrThrow(name, args);
        }
        catch (Exception ex)
        {
            Shell.LogError_Debug(LogType.Log_Other, 0, "{0} error: {1}", name, ex.Message);
            return null;
        }
    }

    /// <summary>
    /// The function's first result, or null when the script lacks it; an error in it is thrown.
    /// </summary>
    object CallOrThrow(string name, params object[] args)
    {
        LuaFunction f = m_lua.GetFunction(name);
        if (f == null)
            return null;
        object[] ret = f.Call(args);
        return (ret != null && ret.Length > 0) ? ret[0] : null;
    }

    public void Room_Init() { Call("Room_Init"); }
    public void Room_Update() { Call("Room_Update"); }
    public object Room_Check() { return CallOrThrow("Room_Check"); }
    public void Room_Release() { Call("Room_Release"); }
    public void Room_ProcessEvent(int id, object data) { Call("Room_ProcessEvent", id, data); }
    public void Room_ProcessPaacket(object pkt) { Call("Room_ProcessPacket", pkt); }

    public void Scene_Init() { Call("Scene_Init"); }
    public void Scene_Update() { Call("Scene_Update"); }
    public void Scene_Release() { Call("Scene_Release"); }
    public void Scene_ProcessEvent(int id, object data) { Call("Scene_ProcessEvent", id, data); }
    public void Scene_ProcessPacket(object pkt) { Call("Scene_ProcessPacket", pkt); }
}

/// <summary>
/// Hands packets and the ToScript_ events to the running match's script, dropping them with a log
/// line while no match runs, and the schedule (ScheduleRev) to the room script.
/// </summary>
public class GSScriptMgr
{
    private static GSScriptMgr s_instance;
    public static GSScriptMgr Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new GSScriptMgr();
            return s_instance;
        }
    }

    private NewGameService m_service;
    private Stopwatch m_clock = Stopwatch.StartNew();

    private GSScriptMgr()
    {
    }

    /// <summary>
    /// Hooks the ToScript_ events and ScheduleRev once per service.
    /// </summary>
    public void Init()
    {
        if (m_service == NewGameService.CurrInstance)
            return;
        m_service = NewGameService.CurrInstance;
        m_service.AddEvent(EventDef.ToScript_HeartBeat, new Action<ToScript_HeartBeat_Event>(ToScene), false);
        m_service.AddEvent(EventDef.ToScript_ReLogin, new Action<ToScript_ReLogin_Event>(ToScene), false);
        m_service.AddEvent(EventDef.ToScript_GMCommand, new Action<ToScript_GMCommand_Event>(ToScene), false);
        m_service.AddEvent(EventDef.ToScript_CreatePlayer, new Action<ToScript_CreatePlayer_Event>(ToScene), false);
        m_service.AddEvent(EventDef.ToScript_Common, new Action<ToScript_Common_Event>(ToScene), false);
        m_service.AddEvent(EventDef.ScheduleRev, new Action<ScheduleEvent>(ev => Room.CurrInstance.ProcessEvent_Room(EventDef.ScheduleRev, ev)), false);
    }

    private ScriptObject SceneScript(string what, int id)
    {
        Match match = Match.CurrInstance;
        if (match == null || match.m_script == null)
        {
            if (what != null)
                Shell.LogWarning_Debug(LogType.Log_Other, 0, "no match runs: {0} {1} dropped", what, id);
            return null;
        }
        return match.m_script;
    }

    private void ToScene(BaseEvent ev)
    {
        ScriptObject script = SceneScript("event", ev.id);
        if (script != null)
            script.Scene_ProcessEvent(ev.id, ev);
    }

    public void DispatchPacket_Scene(ToScript_S1Packet pkt)
    {
        ScriptObject script = SceneScript(null, 0);
        if (script != null)
            script.Scene_ProcessPacket(pkt);
    }

    public long ToLua_ScriptMgr_TimeGetTime()
    {
        return m_clock.ElapsedMilliseconds;
    }
}
