/*
 * Handles a game room's user arrivals and departures, and a queue of text-keyed admin commands.
 * When the base Room reports a user added or removed, the overrides update the user's location and
 * seat. They then notify clients through BroadcastS1Proto and the game service through posted
 * events, and end with BroadcastRoomInfos. ProcessGMCommand drains m_commands and hands each
 * command to the room Lua script, then matches the command text by substring to change shared
 * Common settings, drive the room state machine (m_curState with m_timer_state and m_timer_pause),
 * move users between room and match, or do file and process work. Moves between room and match,
 * kicks and the exit are deferred through one-shot NewGameMgr timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.IO;
using NLua;
using SelvaVel;

/// <summary>
/// Room whose add and remove hooks and GM command loop are overridden below; the state fields and
/// timers it uses come from Room.
/// </summary>
public class GeneralRoom : Room
{
    public GeneralRoom()
    {
    }
    /// <summary>
    /// Acts only on the eoa_add_after phase; any other phase value does nothing. An exception at
    /// any step is logged and not rethrown, so the steps after it are skipped for this user.
    /// </summary>
    protected override void Objects_User_Add(e_Object_Action type, User u)
    {
        try
        {
            if (type == e_Object_Action.eoa_add_after)
            {
                Shell.LogSuc_Debug(LogType.Log_Other, 0, u.m_data.m_account + " Enter Room ");
                // Runs first so the location and any automatic seat are set before the team notify
                // and event below read m_team_id and m_seat_index.
                Process_User_Add(u);

                {
                    S1ProtoEnterRoomNotify s1_proto = new S1ProtoEnterRoomNotify();
                    s1_proto.uid = u.m_data.m_uid;
                    // Clients learn of the arrival before the team notify, so they know the uid
                    // when its team and seat arrive.
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoEnterRoomNotify, s1_proto);
                }

                {
                    ToGameSvr_EnterRoomEvent toGameSvr_EnterRoomEvent = new ToGameSvr_EnterRoomEvent();
                    toGameSvr_EnterRoomEvent.resultID = e_EnterRoomAck_ResultType.eert_Success;
                    toGameSvr_EnterRoomEvent.user = u;
                    NewGameService.CurrInstance.PostEvent(-1, toGameSvr_EnterRoomEvent);
                }

                {
                    S1ProtoSetTeamNotify s1_proto = new S1ProtoSetTeamNotify();
                    s1_proto.uid = u.m_data.m_uid;
                    s1_proto.teamID = u.m_data.m_team_id;
                    s1_proto.seatIndex = u.m_data.m_seat_index;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetTeamNotify, s1_proto);
                }

                {
                    ToGameSvr_SetTeamEvent toGameSvr_SetTeamEvent = new ToGameSvr_SetTeamEvent();
                    toGameSvr_SetTeamEvent.resultID = 1;
                    toGameSvr_SetTeamEvent.teamID = u.m_data.m_team_id;
                    toGameSvr_SetTeamEvent.user = u;
                    NewGameService.CurrInstance.PostEvent(-1, toGameSvr_SetTeamEvent);
                }

                {
                    // Reports the team change to the room event path with OK, after clients and
                    // the game service have the new team and seat.
                    EventChangeTeam eventChangeTeam = new EventChangeTeam(u.m_data.m_uid, (int)en_result_code.OK);
                    Room.CurrInstance.ProcessEvent_Room((int)en_room_event.er_change_team, eventChangeTeam);
                }

                // Sent last so the room info snapshot already includes the user and their seat.
                BroadcastRoomInfos();
            }
        }
        catch (Exception e)
        {
            string ex_info = string.Format("Objects User Add exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, ex_info);
            Common._Trace(ex_info);
        }
    }

    /// <summary>
    /// Acts only on the eoa_remove_after phase, so the user is already out of the room when the
    /// notifies go out. Failures are logged and the remaining steps are skipped.
    /// </summary>
    protected override void Objects_User_Remove(e_Object_Action type, User u)
    {
        try
        {
            if (type == e_Object_Action.eoa_remove_after)
            {
                Shell.LogSuc_Debug(LogType.Log_Other, 0, u.m_data.m_account + " Leave Room ");
                Process_User_Remove(u);

                {
                    S1ProtoLeaveRoomNotify s1_proto = new S1ProtoLeaveRoomNotify();
                    s1_proto.uid = u.m_data.m_uid;
                    // willgo carries where the user is headed, taken from m_will_location; the
                    // Start Game command sets it to the match before moving users.
                    s1_proto.willgo = u.m_data.m_will_location;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoLeaveRoomNotify, s1_proto);
                }

                {
                    ToGameSvr_LeaveRoomEvent toGameSvr_LeaveRoomEvent = new ToGameSvr_LeaveRoomEvent();
                    toGameSvr_LeaveRoomEvent.resultID = e_LeaveRoomAck_ResultType.elrt_Success;
                    toGameSvr_LeaveRoomEvent.willgo = u.m_data.m_will_location;
                    toGameSvr_LeaveRoomEvent.user = u;
                    NewGameService.CurrInstance.PostEvent(-1, toGameSvr_LeaveRoomEvent);
                }

                {
                    // Unlike the add path, this passes 0 as the result rather than
                    // en_result_code.OK.
                    EventChangeTeam eventChangeTeam = new EventChangeTeam(u.m_data.m_uid, 0);
                    Room.CurrInstance.ProcessEvent_Room((int)en_room_event.er_change_team, eventChangeTeam);
                }

                // Sent after the leave notify and events so the snapshot no longer lists the user.
                BroadcastRoomInfos();
            }
        }
        catch (Exception e)
        {
            string ex_info = string.Format("Process User Leave exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, ex_info);
            Common._Trace(ex_info);
        }
    }

    /// <summary>
    /// Has its own try, so a failure here is logged but Objects_User_Add still sends all its
    /// notifies.
    /// </summary>
    private void Process_User_Add(User u)
    {
        try
        {
            // Keeps the previous location before overwriting it with the room location.
            u.m_data.m_last_location = u.m_data.m_curr_location;
            u.m_data.m_curr_location = e_Role_Location.ecl_Room;

            // Only a user with neither team nor seat (both -1) is seated automatically. A user who
            // already has either keeps them, so re-entering after a match keeps the old seat.
            if (u.m_data.m_team_id == -1 && u.m_data.m_seat_index == -1)
            {
                SitDown(u, 99, -1);
            }
        }
        catch (Exception e)
        {
            string ex_info = string.Format("Process User Enter exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, ex_info);
            Common._Trace(ex_info);
        }
    }

    private void Process_User_Remove(User u)
    {
    }


    /// <summary>
    /// Drains m_commands one command at a time until it is empty. Each command runs in its own try,
    /// so a bad command is logged and the loop goes on with the next. validatecode is reset for
    /// each command and is checked in finally, so any branch that sets it and calls continue still
    /// gets its error logged.
    /// </summary>
    protected override void ProcessGMCommand()
    {
        while (true)
        {
            int validatecode = (int)en_result_code.OK;
            string log_command = null;
            ToGameSvr_GMCommandEvent copy_event = null;

            Dictionary<string, string> maplist = null;
            try
            {
                if (m_commands.Count == 0)
                {
                    // Leaving through break still runs finally; validatecode is OK here, so
                    // nothing is logged.
                    break;
                }

                copy_event = m_commands.Dequeue();
                log_command = copy_event.command;
                maplist = new Dictionary<string, string>();
                // Built from the command name and pars0, with a null pars0 sent as an empty
                // string, so the Lua side always gets a string.
                EventGMCommand r = new EventGMCommand(
                    Common.CSharpStr_to_LuaStr(copy_event.command),
                    Common.CSharpStr_to_LuaStr(copy_event.pars0 == null ? "" : copy_event.pars0));
                int event_id = (int)en_room_event.er_gm_command;

                // The room script sees every command before the built-in branches below, including
                // ones no branch matches.
                if (m_rooom != null)
                {
                    m_rooom.Room_ProcessEvent(event_id, r);
                }

                // Keys and values arrive URL-encoded as UTF-8. Remove before Add lets a later pair
                // win when two raw keys decode to the same key, e.g. "a+b" and "a%20b" both decode
                // to "a b".
                foreach (KeyValuePair<string, string> kv in copy_event.pars1)
                {
                    string enkey = HttpUtility.UrlDecode(kv.Key, Encoding.UTF8);
                    string envalue = HttpUtility.UrlDecode(kv.Value, Encoding.UTF8);

                    maplist.Remove(enkey);
                    maplist.Add(enkey, envalue);
                }

                // Branches are tried in order by substring, and the first match wins. A missing
                // required key such as "val" throws KeyNotFoundException, and a value outside
                // 0..255 fails byte.Parse; both are logged by the outer catch.
                if (log_command.Contains("_set_team_player_num_"))
                {
                    Common.g_team_player_num = byte.Parse(maplist["val"]);
                    S1ProtoSetTeamPlayerNumNotify s1_proto = new S1ProtoSetTeamPlayerNumNotify();
                    s1_proto.player_num = Common.g_team_player_num;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetTeamPlayerNumNotify, s1_proto);

                    ToGameSvr_SetTeamPlayerNumEvent e = new ToGameSvr_SetTeamPlayerNumEvent();
                    e.player_num = Common.g_team_player_num;
                    NewGameService.CurrInstance.PostEvent(-1, e);
                }
                else if (log_command.Contains("_set_lock_seat_"))
                {
                    Common.g_lock_seat = byte.Parse(maplist["val"]);
                    S1ProtoSetLockSeatNotify s1_proto = new S1ProtoSetLockSeatNotify();
                    s1_proto.lock_seat = Common.g_lock_seat;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetLockSeatNotify, s1_proto);

                    ToGameSvr_SetLockSeatEvent e = new ToGameSvr_SetLockSeatEvent();
                    e.lock_seat = Common.g_lock_seat;
                    NewGameService.CurrInstance.PostEvent(-1, e);
                }
                else if (log_command.Contains("_set_curr_match_"))
                {
                    // The match name chosen here is later used by Start Game to build the script
                    // path lua\<match>\Main.lua.
                    Common.g_curr_match = maplist["match"];
                    GameSystemManagerConfig.GToken = maplist["token"];

                    // Replaces the manager's HTTP handler with a fresh one after the token
                    // changes.
                    NewGameMgr.Instance.m_http_handler = new HttpHandler();

                    S1ProtoSetCurrMatchNotify s1_proto = new S1ProtoSetCurrMatchNotify();
                    s1_proto.curr_match = Common.g_curr_match;
                    s1_proto.curr_token = GameSystemManagerConfig.GToken;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetCurrMatchNotify, s1_proto);

                    ToGameSvr_SetCurrMatchEvent e = new ToGameSvr_SetCurrMatchEvent();
                    e.curr_match = Common.g_curr_match;
                    e.curr_token = GameSystemManagerConfig.GToken;
                    NewGameService.CurrInstance.PostEvent(-1, e);
                    Shell.LogSuc_Debug(LogType.Log_Other, 0, "Curr Token = " + GameSystemManagerConfig.GToken);
                }
                else if (log_command.Contains("_GSRoom_Wait_"))
                {
                    // Each state change records the prior state in m_oldState, restarts the state
                    // timer with that state's duration, and releases the pause timer, which ends
                    // any pause set by CountDown_Set.
                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_Wait;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_Wait);
                    m_timer_pause.Release();
                }
                else if (log_command.Contains("_GSRoom_CountDown_1_"))
                {
                    // With no "tick" the stored Common.Room_CountDown_1 is used, so the countdown
                    // restarts at its last length. A given tick is written back to Common, so it
                    // becomes the default next time; e.g. tick=30 stores 30 and starts the timer
                    // with 30.
                    if (!maplist.ContainsKey("tick"))
                    {
                        maplist["tick"] = Common.Room_CountDown_1.ToString();
                    }

                    long tick = long.Parse(maplist["tick"]);

                    // Zero or negative ticks are refused by throwing; the outer catch logs it and
                    // the state is left unchanged.
                    if (tick <= 0)
                    {
                        throw new Exception("tick <= 0");
                    }

                    Common.Room_CountDown_1 = tick;

                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_CountDown1;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_CountDown_1);
                    m_timer_pause.Release();
                }
                else if (log_command.Contains("_GSRoom_CountDown_2_"))
                {
                    // Same rules as CountDown_1: a missing tick reuses Common.Room_CountDown_2, a
                    // given tick is stored back, and ticks of 0 or less throw.
                    if (!maplist.ContainsKey("tick"))
                    {
                        maplist["tick"] = Common.Room_CountDown_2.ToString();
                    }

                    long tick = long.Parse(maplist["tick"]);

                    if (tick <= 0)
                    {
                        throw new Exception("tick <= 0");
                    }

                    Common.Room_CountDown_2 = tick;

                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_CountDown2;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_CountDown_2);
                    m_timer_pause.Release();
                }
                else if (log_command.Contains("_GSRoom_CountDown_3_"))
                {
                    // Same rules again for the third countdown, using Common.Room_CountDown_3.
                    if (!maplist.ContainsKey("tick"))
                    {
                        maplist["tick"] = Common.Room_CountDown_3.ToString();
                    }

                    long tick = long.Parse(maplist["tick"]);

                    if (tick <= 0)
                    {
                        throw new Exception("tick <= 0");
                    }

                    Common.Room_CountDown_3 = tick;

                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_CountDown3;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_CountDown_3);
                    m_timer_pause.Release();
                }
                else if (log_command.Contains("_GSRoom_CountDown_Set_"))
                {
                    // Pausing is refused during CountDown3 or Playing. continue skips to finally,
                    // which logs the SOME_ERROR code.
                    if (m_curState == e_Room_StateType.ers_CountDown3 || m_curState == e_Room_StateType.ers_Playing)
                    {
                        validatecode = (int)en_result_code.SOME_ERROR;
                        continue;
                    }

                    {
                        // A "pause" value of exactly "1" pauses the state timer and starts the
                        // pause timer with -1; any other value resumes it and releases the pause
                        // timer. A missing "pause" key throws and is logged.
                        if (maplist["pause"] == "1")
                        {
                            m_timer_state.SetPause(true);
                            m_timer_pause.Init(ROOM_TIMER_PAUSE, -1);
                        }
                        else
                        {
                            m_timer_state.SetPause(false);
                            m_timer_pause.Release();
                        }
                    }
                }
                else if (log_command.Contains("_GSRoom_Start_Game_"))
                {
                    // Servers whose name contains "S0Server" skip script loading and user moves,
                    // and only run Room_Check on the existing room script.
                    if (Common.g_svr_name.IndexOf("S0Server") == -1)
                    {
                        GSScriptMgr.Instance.Init();
                        // The room script is created and initialised only once and reused; the
                        // match object is rebuilt from the same Main.lua on every start.
                        if (m_rooom == null)
                        {
                            m_rooom = new ScriptObject();
                            m_rooom.LoadScript(string.Format("lua\\{0}\\Main.lua", Common.g_curr_match), false);
                            m_rooom.Room_Init();
                        }

                        m_match = new GeneralMatch();
                        m_match.LoadScript(string.Format("lua\\{0}\\Main.lua", Common.g_curr_match), false);

                        // A failed Room_Check releases the room and falls back to Wait, and
                        // continue makes finally log the check's result code.
                        validatecode = Convert.ToInt32(m_rooom.Room_Check());
                        if (validatecode != (int)en_result_code.OK)
                        {
                            Release();
                            m_oldState = m_curState;
                            m_curState = e_Room_StateType.ers_Wait;
                            m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_Wait);
                            m_timer_pause.Release();
                            continue;
                        }

                        m_match.Scene_Init();
                        m_rooom.Room_Release();

                        // Each user that Leave accepts is marked for the match before the move.
                        // Returning from the lambda skips only that user.
                        m_users.Loop((int k, User u) =>
                        {
                            if (!Leave(u))
                            {
                                return;
                            }

                            u.m_data.m_will_location = e_Role_Location.ecl_Match;
                            // Entering the match is deferred 0.5 through a one-shot timer instead
                            // of happening during the loop over m_users.
                            NewGameMgr.Instance.AddTimer(-1, 0.5f, 1, new Func<int, long, int>((int timerID, long callcount) =>
                            {
                                m_match.Enter(u);
                                return (int)en_result_code.OK;
                            }));
                        });
                    }
                    else
                    {
                        // On the S0Server path a failed check just stops here with the code
                        // logged; the state stays as it was.
                        validatecode = Convert.ToInt32(m_rooom.Room_Check());
                        if (validatecode != (int)en_result_code.OK)
                        {
                            continue;
                        }
                    }

                    // Reached only after a passing check; switches to Playing, whose timer runs
                    // for Common.Room_Battle.
                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_Playing;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_Battle);
                    m_timer_pause.Release();
                }
                else if (log_command.Contains("_GSRoom_End_Game_"))
                {
                    // Ending needs the match built by Start Game; without it the command throws
                    // and the state is unchanged.
                    if (m_match == null)
                    {
                        throw new Exception("scene is null");
                    }

                    // The reverse of Start Game: each user the match lets go is queued to re-enter
                    // this room 0.5 later.
                    m_match.m_users.Loop((int k, User u) =>
                    {
                        if (!m_match.Leave(u))
                        {
                            return;
                        }

                        NewGameMgr.Instance.AddTimer(-1, 0.5f, 1, new Func<int, long, int>((int timerID, long callcount) =>
                        {
                            Enter(u);
                            return (int)en_result_code.OK;
                        }));
                    });

                    m_oldState = m_curState;
                    m_curState = e_Room_StateType.ers_Wait;
                    m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_Wait);
                    m_timer_pause.Release();

                    // Release is queued at 1.0, later than the 0.5 re-entry timers queued above.
                    NewGameMgr.Instance.AddTimer(-1, 1.0f, 1, new Func<int, long, int>((int timerID, long callcount) =>
                    {
                        Release();
                        return (int)en_result_code.OK;
                    }));
                }
                else if (log_command.Contains("_GSRoom_Show_Win_"))
                {
                    // show=1 shows the console window and any other number hides it; a non-numeric
                    // value throws and is logged.
                    if (int.Parse(maplist["show"]) == 1)
                    {
                        Common.ShowWindow(Common.GetConsoleWindow(), Common.SW_SHOW);
                    }
                    else
                    {
                        Common.ShowWindow(Common.GetConsoleWindow(), Common.SW_HIDE);
                    }
                }
                else if (log_command.Contains("_GSRoom_Exit_App_"))
                {
                    // All users are kicked first; the process shutdown runs 0.5 later on a timer.
                    NewGameMgr.Instance.KickAllUser(true);
                    NewGameMgr.Instance.AddTimer(-1, 0.5f, 1, new Func<int, long, int>(delegate (int timerID, long callcount)
                    {
                        {
                            // Steps run in sequence with 100 ms sleeps between them: end the
                            // redis-server process, post the program's exit event, then exit with
                            // code 1. The return after Environment.Exit is never reached.
                            Common.KillProcess("redis-server");
                            System.Threading.Thread.Sleep(100);
                            SelvaVel.Program.PostExitEvent();
                            System.Threading.Thread.Sleep(100);
                            Environment.Exit(1);
                        }
                        return (int)en_result_code.OK;
                    }));
                }
                else if (log_command.Contains("_GSRoom_Auto_Battle_"))
                {
                    // The interval is "time" plus 20, e.g. time=40 gives 60, and Tick is then
                    // given 59. The timer is set up only if not already running, so a repeat
                    // command overwrites ROOM_TIMER_AUTO_BATTLE but does not restart the timer.
                    ROOM_TIMER_AUTO_BATTLE = float.Parse(maplist["time"]) + 20;
                    int loop = int.Parse(maplist["loop"]);
                    if (!m_timer_auto_battle.isInit())
                    {
                        m_timer_auto_battle.Init(ROOM_TIMER_AUTO_BATTLE, loop);
                        m_timer_auto_battle.Tick(ROOM_TIMER_AUTO_BATTLE - 1);
                    }
                }
                else if (log_command.Contains("_GSRoom_Disconnect_"))
                {
                    // Checked inside the general Disconnect branch because
                    // "_GSRoom_Disconnect_By_Index_" also contains "_GSRoom_Disconnect_".
                    if (log_command.Contains("_GSRoom_Disconnect_By_Index_"))
                    {
                        if (!maplist.ContainsKey("team"))
                        {
                            maplist["team"] = "0";
                        }

                        // Missing team or index default to 0. The byte values are cast to sbyte
                        // for the lookup, so values above 127 wrap to negatives in the default
                        // unchecked context, e.g. 255 becomes -1.
                        byte teamid = byte.Parse(maplist["team"]);

                        if (!maplist.ContainsKey("index"))
                        {
                            maplist["index"] = "0";
                        }

                        byte index = byte.Parse(maplist["index"]);
                        User u = GetUser_ByTeamAndIndex((sbyte)teamid, (sbyte)index);

                        // No user at that team and index means nothing happens and no error is
                        // logged.
                        if (u != null)
                        {
                            // The user is stood up and the logout notify is broadcast first; the
                            // network kick is deferred 0.1 on a timer.
                            StandUp(u);

                            S1ProtoLogoutNotify cmd = new S1ProtoLogoutNotify();
                            cmd.uid = u.m_data.m_uid;
                            cmd.reason = (byte)NetworkStatusCode.CLIENT_KICKOUT;
                            Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoLogoutNotify, cmd);

                            NewGameMgr.Instance.AddTimer(-1, 0.1f, 1, new Func<int, long, int>((int timerID, long callcount) =>
                            {
                                NewGameMgr.Instance.KickUser(u.m_network_session, true, 0);
                                return (int)en_result_code.OK;
                            }));
                        }
                    }
                    else
                    {
                        // Missing value and target default to 0. This branch only broadcasts a
                        // disconnect notify for the target uid and does not kick anyone on the
                        // server.
                        if (!maplist.ContainsKey("value"))
                        {
                            maplist["value"] = "0";
                        }

                        byte value = byte.Parse(maplist["value"]);

                        if (!maplist.ContainsKey("target"))
                        {
                            maplist["target"] = "0";
                        }

                        ulong uid = ulong.Parse(maplist["target"]);

                        S1ProtoPlayerCommand_Disconnect_Notify cmd = new S1ProtoPlayerCommand_Disconnect_Notify();
                        cmd.uid = uid;
                        cmd.value = value;
                        BroadcastS1Proto(S1ProtoDef.ID_S1ProtoPlayerCommand_Disconnect_Notify, cmd);
                    }
                }
                else if (log_command.Contains("_GSRoom_ReLoad_Script_"))
                {
                    // Does nothing when there is no room script yet or pars0 is null. pars0 holds
                    // the script as Base64, and invalid Base64 throws and is logged.
                    if (m_rooom != null && copy_event.pars0 != null)
                    {
                        byte[] code = System.Convert.FromBase64String(copy_event.pars0);
                        // The using block closes the file before LoadScript opens it. The
                        // temporary file is deleted after loading, and a fixed name means each
                        // reload overwrites it.
                        using (FileStream fs = new FileStream("hotfix.lua", FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(code, 0, code.Length);
                        }
                        m_rooom.LoadScript("hotfix.lua", true);
                        File.Delete("hotfix.lua");
                    }
                }
                else if (log_command.Contains("_GSRoom_Package_Lua_"))
                {
                    string path = System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "lua";
                    // Encrypts every .lua file under the lua folder of the working directory in
                    // place, before the files are gathered.
                    TeaEncryptorDll.TeaEncryptor.TeaEncryptAllLuaFiles(path, ".lua", "<lua-encryption-key>", null);
                    ZipUtility zip = new ZipUtility();
                    zip.GetAllDirectories(path);

                    Hashtable ht = new Hashtable();
                    foreach (string pname in zip.files)
                    {
                        byte[] buffer = File.ReadAllBytes(pname);
                        // The key is the path after the "<sep>lua<sep>" segment, which is 5
                        // characters, lowercased; e.g. ...\lua\m1\Main.lua gives "m1\main.lua".
                        // Two files differing only in case give the same key, so Hashtable.Add
                        // throws and no DataFile.dat is written.
                        string keyname = pname.Substring(pname.IndexOf(Path.DirectorySeparatorChar + "lua" + Path.DirectorySeparatorChar) + 5);
                        ht.Add(keyname.ToLower(), buffer);
                    }

                    // The table of key to file bytes is written to DataFile.dat. A serialization
                    // error is only printed to the console, and finally closes the stream either
                    // way.
                    FileStream fs = new FileStream("DataFile.dat", FileMode.Create);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    try
                    {
                        formatter.Serialize(fs, ht);
                    }
                    catch (System.Runtime.Serialization.SerializationException e)
                    {
                        Console.WriteLine("Failed to serialize. Reason: " + e.Message);
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
                else if (log_command.Contains("_GSRoom_Upload_Exception_Info"))
                {
                    // Both keys are required. The filename is resolved against the dump root and
                    // must stay inside it.
                    string filename = maplist["filename"];
                    string datastring = maplist["data"];

                    string rootpath = @"c:\rmdata\dump";
                    if (!Directory.Exists(rootpath))
                        Directory.CreateDirectory(rootpath);

                    // The root is normalised to end with exactly one separator, so the prefix test
                    // matches whole folder names only.
                    string fullroot = Path.GetFullPath(rootpath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    string path = Path.GetFullPath(Path.Combine(fullroot, filename));
                    // Rejects any resolved path outside the root or equal to it; e.g. "..\x.txt"
                    // or an absolute name (Path.Combine then returns the name itself) fails the
                    // prefix test and throws.
                    if (!path.StartsWith(fullroot, StringComparison.OrdinalIgnoreCase) || path.Length == fullroot.Length)
                    {
                        throw new Exception("invalid filename " + filename);
                    }
                    // The data is URL-unescaped before Base64 decoding. WriteAllBytes replaces any
                    // existing file with the same name.
                    byte[] b_array = Convert.FromBase64String(Uri.UnescapeDataString(datastring));
                    File.WriteAllBytes(path, b_array);

                }
                else if (log_command.Contains("_GSRoom_Perfetto_Start"))
                {
                    // Start and End use the same session name, so End stops the session Start
                    // opened.
                    PerfettoWrapper.StartTracingSession("wow");
                }
                else if (log_command.Contains("_GSRoom_Perfetto_End"))
                {
                    PerfettoWrapper.StopTracingSession("wow");
                }
            }
            catch (System.Exception e)
            {
                // Includes the command text so the failing command can be told apart; the command
                // has already been dequeued and is not retried.
                string ex_info = string.Format("Process Room ProcessGMCommand exception {0} {1}", log_command, e.Message);
                Common._Trace(ex_info);
                Shell.LogError_Debug(LogType.Log_Other, 0, ex_info);
            }
            finally
            {
                // Logs commands that ended with a non-OK validatecode without throwing, including
                // the ones that left through continue.
                if (validatecode != (int)en_result_code.OK)
                {
                    string info = string.Format("Process Room ProcessGMCommand error {0}", validatecode);
                    Common._Trace(info);
                    Shell.LogError_Debug(LogType.Log_Other, 0, info);
                }
            }
        }
    }
}
