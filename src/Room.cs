/*
 * Runs one game room: it tracks the users in the room, a 100 by 100 seat grid indexed by team and
 * seat, and a room state that timers move from waiting through three countdown steps to a
 * start-game command. Each Update call first updates users, then ticks the timers, then updates
 * the match and the room script, and then processes GM commands. Timer callbacks and the public
 * event and packet entry points all forward to a script object loaded from lua\<match>\Main.lua,
 * and each forward first checks that the object exists. Other timers broadcast room state, reset
 * the packet counters, and poll a file to restart an external adapter process. The constructor
 * records the last room built as CurrInstance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Diagnostics;

public abstract class Room : BaseObject
{
    /// <summary>
    /// Keyed by the user's network session, as Enter and Leave use it; Init sets its add and remove
    /// callbacks.
    /// </summary>
    public ObjectsMgr<int, User> m_users = new ObjectsMgr<int, User>();
    /// <summary>
    /// Each cell holds the uid of the user in that team row and seat column, and 0 means the seat
    /// is free. Both sizes are 100, which matches the checks in SitDown and the loops in SitDown
    /// and StandUp.
    /// </summary>
    public ulong[,] m_seats = new ulong[100, 100];
    public Queue<ToGameSvr_GMCommandEvent> m_commands = new Queue<ToGameSvr_GMCommandEvent>();

    protected Match m_match;
    /// <summary>
    /// The room's script object. Init and Release replace it, and every forward to it checks for
    /// null.
    /// </summary>
    public ScriptObject m_rooom;

    /// <summary>
    /// m_oldState is what the state callback reports to the script as the state being left when the
    /// state timer's count reaches 0.
    /// </summary>
    public e_Room_StateType m_curState;
    public e_Room_StateType m_oldState;
    /// <summary>
    /// The state and pause timers get callbacks and counts set in Init, while the other timers are
    /// set up with -1 as the count and are reset each time they fire.
    /// </summary>
    public Timerr m_timer_state = new Timerr();
    public const float ROOM_TIMER_STATE = 1.0f;
    public Timerr m_timer_pause = new Timerr();
    protected const float ROOM_TIMER_PAUSE = 1.0f;
    protected Timerr m_timer_broadcast_info = new Timerr();
    protected const float ROOM_TIMER_BROADCAST_INFO = 1.0f;
    protected float ROOM_TIMER_RECV_SEND_COUNT_RESET = 1.0f;
    protected Timerr m_timer_recv_send_count_reset = new Timerr();
    protected float ROOM_TIMER_CHECK_ADAPTER_STATE = 1.0f;
    protected Timerr m_timer_check_adapter_state = new Timerr();
    /// <summary>
    /// The AI follow-up timers are scheduled at 15, 14 and 13 seconds before this value.
    /// </summary>
    protected float ROOM_TIMER_AUTO_BATTLE = 100000000.0f;
    protected Timerr m_timer_auto_battle = new Timerr();

    /// <summary>
    /// Each constructor overwrites this, so CurrInstance returns the room constructed last.
    /// </summary>
    static Room s_curr = null;
    public static Room CurrInstance { get { return s_curr; } }
    public Room()
    {
        s_curr = this;
    }
    public override void Init()
    {
        // Registered before any timer is set up, so user add and remove events reach the
        // overridable handlers.
        m_users.m_AddCallBack = Objects_User_Add;
        m_users.m_RemoveCallBack = Objects_User_Remove;

        m_timer_broadcast_info.Init(ROOM_TIMER_BROADCAST_INFO, -1);

        m_timer_recv_send_count_reset.Init(ROOM_TIMER_RECV_SEND_COUNT_RESET, -1);

        m_timer_check_adapter_state.Init(ROOM_TIMER_CHECK_ADAPTER_STATE, -1);

        // Callbacks must be set before m_timer_state.Init below, or the script would miss the
        // "Init" event that announces the first state.
        m_timer_state.m_call_back = new Action<String, Timerr>(Timer_State_Callback);
        m_timer_pause.m_call_back = new Action<String, Timerr>(Timer_Pause_Callback);

        // Config values override the Common globals only when they are non-empty or non-zero;
        // otherwise the existing defaults stay in place.
        if (GameSystemManagerConfig.Scene != "")
        {
            Common.g_curr_match = GameSystemManagerConfig.Scene;
        }
        if (GameSystemManagerConfig.SleepFactor != 0)
        {
            Common.g_sleep_factor = GameSystemManagerConfig.SleepFactor;
        }

        m_rooom = new ScriptObject();
        // The path uses g_curr_match after the scene override, so the configured scene decides
        // which Main.lua is loaded. For example, a scene of X loads lua\X\Main.lua.
        m_rooom.LoadScript(String.Format("lua\\{0}\\Main.lua", Common.g_curr_match), false);
        m_rooom.Room_Init();

        // The script is loaded before the state timer starts, so the entry event for ers_Wait
        // finds m_rooom set.
        m_oldState = m_curState;
        m_curState = e_Room_StateType.ers_Wait;
        m_timer_state.Init(ROOM_TIMER_STATE, Common.Room_Wait);

        // Leaves the room unpaused. Timer_Pause_Callback turns a "Release" event into a pause flag
        // of 0 for the script.
        m_timer_pause.Release();
    }
    /// <summary>
    /// Drops the match. Unless the server name contains "S0Server", it then builds and initialises
    /// a fresh script object, so the room returns to its just-initialised script rather than having
    /// none.
    /// </summary>
    public override void Release()
    {
        if (m_match != null)
        {
            m_match.Scene_Release();
            m_match = null;
        }

        if (Common.g_svr_name.IndexOf("S0Server") == -1)    //UI需要
        {
            m_rooom = new ScriptObject();
            m_rooom.LoadScript(String.Format("lua\\{0}\\Main.lua", Common.g_curr_match), false);
            m_rooom.Room_Init();
        }
    }
    /// <summary>
    /// Users update before the timers, so the timers and the script see this frame's user changes.
    /// GM commands are handled last, after the script has run.
    /// </summary>
    public override void Update()
    {
        UpdateUsers();
        UpdateTimers();
        UpdateScript();
        ProcessGMCommand();
    }
    void UpdateUsers()
    {
        m_users.Update();
        m_users.Loop((int k, User u) => {
            u.Update();
        });
    }
    void UpdateScript()
    {
        if (m_match != null)
        {
            m_match.Scene_Update();
        }
        if (m_rooom != null)
        {
            m_rooom.Room_Update();
        }
    }
    void UpdateTimers()
    {
        try
        {
            //###倒计时状态
            {
                // All timers advance by the service's frame delta, so their intervals are in the
                // same unit as DeltaTime.
                m_timer_state.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_state.isActive())
                {
                    // Clears the active flag so the next activation needs another full interval.
                    m_timer_state.Reset(false);
                    // A countdown step changes only when its count reaches 0. CountDown1 moves to
                    // CountDown2 with Room_CountDown_2 steps, and CountDown2 moves to CountDown3.
                    // CountDown3 reaching 0 posts the start-game command with the current match as
                    // map_name, and leaves the state change to whatever handles that command.
                    if (m_timer_state.m_tick_count == 0)
                    {
                        if (m_curState == e_Room_StateType.ers_CountDown1)
                        {
                            m_oldState = m_curState;
                            m_curState = e_Room_StateType.ers_CountDown2;
                            m_timer_state.Init(ROOM_TIMER_STATE * 1, Common.Room_CountDown_2);
                        }
                        else if (m_curState == e_Room_StateType.ers_CountDown2)
                        {
                            m_oldState = m_curState;
                            m_curState = e_Room_StateType.ers_CountDown3;
                            m_timer_state.Init(ROOM_TIMER_STATE * 1, Common.Room_CountDown_3);
                        }
                        else if (m_curState == e_Room_StateType.ers_CountDown3)
                        {
                            //开始游戏
                            {
                                ToGameSvr_GMCommandEvent GMCommandEvent = new ToGameSvr_GMCommandEvent();
                                GMCommandEvent.svr_name = "GameSvr";
                                GMCommandEvent.obj_name = "Room";
                                GMCommandEvent.command = "_GSRoom_Start_Game_";
                                GMCommandEvent.pars1.Add("map_name", Common.g_curr_match);
                                NewGameService.CurrInstance.PostEvent(-1, GMCommandEvent);
                            }
                        }
                    }

                    // 1 in CountDown1, 0 in CountDown2 and CountDown3, and 2 in any other state,
                    // which sends nothing. This is computed after the transition above, so the
                    // tick on which CountDown1 reaches 0 already broadcasts 0.
                    int is_enter_battle = 2;
                    if (m_curState == e_Room_StateType.ers_CountDown1)
                    {
                        is_enter_battle = 1;
                    }
                    if (m_curState == e_Room_StateType.ers_CountDown2 || m_curState == e_Room_StateType.ers_CountDown3)
                    {
                        is_enter_battle = 0;
                    }
                    if (is_enter_battle != 2)
                    {
                        S1ProtoPlayerCommand_UserInput_Notify proto = new S1ProtoPlayerCommand_UserInput_Notify();
                        proto.value = Convert.ToByte(is_enter_battle);
                        BroadcastS1Proto(S1ProtoDef.ID_S1ProtoPlayerCommand_UserInput_Notify, proto);
                    }
                }
            }

            //###中止倒计时
            {
                m_timer_pause.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_pause.isActive())
                {
                    m_timer_pause.Reset(false);

                    S1ProtoRoomPauseNotify proto = new S1ProtoRoomPauseNotify();
                    // Negates the pause timer's count and subtracts 1. For example, a count of -4
                    // gives time_elapse 3.
                    proto.time_elapse = (int)(m_timer_pause.m_tick_count*-1);
                    proto.time_elapse -= 1;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoRoomPauseNotify, proto);
                }
            }

            //###广播一些信息
            {
                m_timer_broadcast_info.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_broadcast_info.isActive())
                {
                    m_timer_broadcast_info.Reset(false);

                    //广播wifi信息
                    if (Common.g_wifi_name != "")
                    {
                        S1ProtoSetWifiInfoNotify proto = new S1ProtoSetWifiInfoNotify();
                        proto.wifi_name = Common.g_wifi_name;
                        proto.wifi_password = Common.g_wifi_password;
                        BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetWifiInfoNotify, proto);
                    }

                    //广播房间状态
                    S1ProtoRoomStateNotify proto_room_state = new S1ProtoRoomStateNotify();
                    proto_room_state.state = m_curState;
                    proto_room_state.time_left = (int)m_timer_state.m_tick_count;
                    // The pause flag comes from the state timer's own pause state, not from
                    // m_timer_pause.
                    proto_room_state.is_pause = m_timer_state.isPause() ? 1 : 0;
                    BroadcastS1Proto(S1ProtoDef.ID_S1ProtoRoomStateNotify, proto_room_state);
                }
            }

            //###重置收发包次数
            {
                m_timer_recv_send_count_reset.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_recv_send_count_reset.isActive())
                {
                    m_timer_recv_send_count_reset.Reset(false);

                    // Zeroed once per interval, so between resets the globals hold counts for the
                    // current interval only.
                    Common.g_recv_packets_count = 0;
                    Common.g_send_packets_count = 0;
                }
            }

            //###检查中间层存活状态
            {
                m_timer_check_adapter_state.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_check_adapter_state.isActive())
                {
                    m_timer_check_adapter_state.Reset(false);

                    CheckAdapterSvrState();
                }
            }

            //###无人房情况下的自动对战
            {
                m_timer_auto_battle.Tick(NewGameService.CurrInstance.DeltaTime);
                if (m_timer_auto_battle.isActive())
                {
                    m_timer_auto_battle.Reset(false);

                    //开始游戏
                    {
                        // After 0.1 seconds, jumps straight to CountDown3 and skips the first two
                        // countdown steps.
                        NewGameMgr.Instance.AddTimer(-1, 0.1f, 1, (int timerID, long callcount) =>
                        {
                            m_oldState = m_curState;
                            m_curState = e_Room_StateType.ers_CountDown3;
                            m_timer_state.Init(ROOM_TIMER_STATE * 1, Common.Room_CountDown_3);
                            return 1;
                        });
                    }
                    //AI进场
                    if (Common.g_svr_name.IndexOf("S0Server") == -1)    //UI需要
                    {
                        // Shared by the three callbacks below. Only users whose match Leave
                        // returned true are collected, so only those are re-entered.
                        List<User> tmpList = new List<User>();
                        // At 15 seconds before the end, users are moved out of the match and the
                        // room returns to Wait, unpaused. At 14 seconds before, those users enter
                        // the room again. At 13 seconds before, Release resets the match and the
                        // script.
                        NewGameMgr.Instance.AddTimer(-1, ROOM_TIMER_AUTO_BATTLE - 15.0f, 1, (int timerID, long callcount) =>
                        {
                            m_match.m_users.Loop((int k, User u) =>
                            {
                                if (m_match.Leave(u) == false) return;
                                tmpList.Add(u);
                            });
                            m_oldState = m_curState;
                            m_curState = e_Room_StateType.ers_Wait;
                            m_timer_state.Init(ROOM_TIMER_STATE*1, Common.Room_Wait);
                            m_timer_pause.Release();
                            return 1;
                        });
                        NewGameMgr.Instance.AddTimer(-1, ROOM_TIMER_AUTO_BATTLE - 14.0f, 1, (int timerID, long callcount) =>
                        {
                            foreach (User u in tmpList)
                            {
                                Enter(u);
                            }
                            return 1;
                        });

                        NewGameMgr.Instance.AddTimer(-1, ROOM_TIMER_AUTO_BATTLE - 13.0f, 1, (int timerID, long callcount) =>
                        {
                            Release();
                            return 1;
                        });
                    }
                }
            }
        }
        catch (Exception e)
        {
            // An exception in any section skips the sections after it for this frame. The error is
            // only logged, and the next Update runs all sections again.
            String e_str = String.Format("UpdateTimers exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }
    }
    /// <summary>
    /// Rejects a user whose location is already ecl_Room, and otherwise returns whatever AddObject
    /// returns. An exception is logged and returns false.
    /// </summary>
    public bool Enter(User u)
    {
        try
        {
            if (u.m_data.m_curr_location == e_Role_Location.ecl_Room)
            {
                return false;
            }
            return m_users.AddObject(u.m_network_session, u);
        }
        catch (Exception e)
        {
            String e_str = String.Format("Enter exception {0} {1}", u.m_data.m_nickname, e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
            return false;
        }
    }
    /// <summary>
    /// Only a user whose location is ecl_Room can leave; anyone else gets false without touching
    /// the manager.
    /// </summary>
    public bool Leave(User u)
    {
        try
        {
            if (u.m_data.m_curr_location != e_Role_Location.ecl_Room)
            {
                return false;
            }
            return m_users.RemoveObject(u.m_network_session);
        }
        catch (Exception e)
        {
            String e_str = String.Format("Leave exception {0} {1}", u.m_data.m_nickname, e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
            return false;
        }
    }
    /// <summary>
    /// Builds a new list, so callers get a copy of the current members rather than the manager
    /// itself.
    /// </summary>
    public List<User> GetUsers()
    {
        List<User> tmp = new List<User>();
        m_users.Loop((int k, User u) =>
        {
            tmp.Add(u);
        });
        return tmp;
    }
    public List<User> GetUser_ByTeamID(sbyte teamID)
    {
        List<User> tmp = new List<User>();
        m_users.Loop((int k, User u) =>
        {
            if (u.m_data.m_team_id == teamID)
            {
                tmp.Add(u);
            }
        });
        return tmp;
    }
    /// <summary>
    /// Scans every user, so if several match, the last one visited wins. It returns null when none
    /// match.
    /// </summary>
    public User GetUser_ByTeamAndIndex(sbyte teamID, sbyte seatIndex)
    {
        User user = null;
        m_users.Loop((int k, User u) =>
        {
            if (u.m_data.m_team_id == teamID && u.m_data.m_seat_index == seatIndex)
            {
                user = u;
            }
        });
        return user;
    }
    /// <summary>
    /// self is compared by reference and skipped, so a sender can broadcast to everyone but itself.
    /// </summary>
    public void BroadcastS0Proto(int protoID, object proto, User self = null)
    {
        m_users.Loop((int k, User u) =>
        {
            if (u == self) return;
            NewGameMgr.Instance.SendS0Proto(u, protoID, proto, 1);
        });
    }
    public void BroadcastS1Proto(int protoID, S1ProtoBase proto, User self = null)
    {
        m_users.Loop((int k, User u) =>
        {
            if (u == self) return;
            NewGameMgr.Instance.SendS1Proto(u, protoID, proto);
        });
    }
    /// <summary>
    /// The existing note is inaccurate: on success the method returns the seat index, which is 0 or
    /// more, and each failing check has its own negative code from -11 to -18. A seatIndex of -1
    /// takes the first free seat in the team row. Teams 98 and 99 skip the size check. For example,
    /// with g_team_player_num 4, a fifth user asking for team 2 gets -13, while a user already in
    /// team 2 can still change seats.
    /// </summary>
    public sbyte SitDown(User u, sbyte teamid, sbyte seatIndex = -1)//0:成功并返回座位索引 -1:失败
    {
        try
        {
            if (Common.g_lock_seat > 0)
            {
                return -11;
            }
            if (teamid >= 100)
            {
                return -12;
            }
            if (teamid < 0)
            {
                return -122;
            }
            // A user already in the team only moves within it, so the team's count does not grow.
            if (teamid != 99 && teamid != 98 && u.m_data.m_team_id != teamid)
            {
                if (GetUserCountByTeam(teamid) >= Common.g_team_player_num)
                {
                    return -13;
                }
            }
            if (seatIndex >= 100)
            {
                return -14;
            }
            // A seat held by another uid is refused, but sitting again in your own seat is
            // allowed.
            if (seatIndex >=0 && m_seats[teamid, seatIndex] != 0 && m_seats[teamid, seatIndex] != u.m_data.m_uid)
            {
                return -15;
            }
            // Every rejection check runs before StandUp, so a refused request leaves the user's
            // current seat in place. After this point the old seat is already cleared.
            if (StandUp(u) <= 0)
            {
                return -16;
            }
            if (seatIndex < 0)
            {
                // If all 100 seats in the row are taken, the loop ends and the method returns -17.
                for (int i = 0; i < 100; i++)
                {
                    if (m_seats[teamid, i] == 0)
                    {
                        m_seats[teamid, i] = u.m_data.m_uid;
                        {
                            u.m_data.m_team_id = teamid;
                            u.m_data.m_seat_index = (sbyte)i;
                        }
                        Shell.LogSuc_Debug(LogType.Log_Other, 0, u.m_data.m_nickname + " Sit Down Succ team=" + teamid);
                        return (sbyte)(i);
                    }
                }
            }
            else if (m_seats[teamid, seatIndex] == 0 || m_seats[teamid, seatIndex] == u.m_data.m_uid)
            {
                m_seats[teamid, seatIndex] = u.m_data.m_uid;
                {
                    u.m_data.m_team_id = teamid;
                    u.m_data.m_seat_index = seatIndex;
                }
                Shell.LogSuc_Debug(LogType.Log_Other, 0, u.m_data.m_nickname + " Sit Down Succ team=" + teamid);
                return seatIndex;
            }
            return -17;
        }
        catch (Exception e)
        {
            String e_str = String.Format("SitDown exception {0} {1}", u.m_data.m_nickname, e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }
        // Reached only when the try block threw.
        return -18;
    }
    /// <summary>
    /// Returns 1 when the user ends up unseated, including when they were not seated (team -1). It
    /// returns 0 for a team of 100 or more, or on an exception. Every seat in the team row holding
    /// the user's uid is cleared, and then team and seat are set to -1.
    /// </summary>
    public sbyte StandUp(User u) //不管是正常的出场还是异常的出场
    {
        try
        {
            if (u.m_data.m_team_id == -1)
            {
                return 1;
            }
            if (u.m_data.m_team_id >= 100)
            {
                return 0;
            }
            for (int i = 0; i < 100; ++i)
            {
                if (m_seats[u.m_data.m_team_id, i] == u.m_data.m_uid)
                {
                    m_seats[u.m_data.m_team_id, i] = 0;
                    Shell.LogSuc_Debug(LogType.Log_Other, 0, u.m_data.m_nickname + " Stand Up Succ");
                }
            }
            u.m_data.m_team_id = -1;
            u.m_data.m_seat_index = -1;
            return 1;
        }
        catch (Exception e)
        {
            String e_str = String.Format("StandUp exception {0} {1}", u.m_data.m_nickname, e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }
        return 0;
    }
    /// <summary>
    /// Counts room members by their recorded team id. SitDown compares this with g_team_player_num.
    /// </summary>
    public uint GetUserCountByTeam(sbyte teamid)
    {
        uint count = 0;
        m_users.Loop((int k, User u) =>
        {
            if (u.m_data.m_team_id == teamid)
            {
                count++;
            }
        });
        return count;
    }
    /// <summary>
    /// The four player lists are filled in the same loop, so index i in each list describes the
    /// same user.
    /// </summary>
    public void BroadcastRoomInfos()
    {
        S1ProtoRoomInfosNotify room_infos = new S1ProtoRoomInfosNotify();
        room_infos.players_count = m_users.GetCountOfCurr();
        m_users.Loop((int k, User uu) =>
        {
            room_infos.players_uid.Add(uu.m_data.m_uid);
            room_infos.players_tid.Add(uu.m_data.m_tid);
            room_infos.players_teamId.Add(uu.m_data.m_team_id);
            room_infos.players_seatIndex.Add(uu.m_data.m_seat_index);
        });
        room_infos.wifi_name = Common.g_wifi_name;
        room_infos.wifi_password = Common.g_wifi_password;
        room_infos.curr_match = Common.g_curr_match;
        BroadcastS1Proto(S1ProtoDef.ID_S1ProtoRoomInfosNotify, room_infos);
    }
    protected virtual void Objects_User_Add(e_Object_Action type, User u)
    {
    }
    protected virtual void Objects_User_Remove(e_Object_Action type, User u)
    {
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "remove from Room account = {0} session: {1}", u.m_data.m_account, u.m_network_session);
    }
    protected virtual void ProcessGMCommand()
    {
    }
    /// <summary>
    /// Counts only users with a login time above 0, so it can be lower than the number in m_users.
    /// </summary>
    public int Get_User_Count()
    {
        int count = 0;
        m_users.Loop((int k, User u) =>
        {
            if (u.m_data.m_login_time > 0)
            {
                count++;
            }
        });
        return count;
    }
    /// <summary>
    /// Turns state timer events into script events. "Init" sends InOutState with the current state
    /// and flag 1. "Tick" sends TimeStep with the remaining count. "Reset" or "Release" at count 0
    /// sends InOutState with m_oldState and flag 0. Any other event is ignored.
    /// </summary>
    void Timer_State_Callback(String timer_event, Timerr timer)
    {
        try
        {
            if (timer_event == "Init")
            {
                ScriptArgs4<int, long, int , String> param = new ScriptArgs4<int, long, int , String>((int)m_curState, timer.m_tick_count, 1, "room");
                int event_id = (int)e_Script_Event.Event_Room_InOutState;
                if (m_rooom != null)
                {
                    m_rooom.Room_ProcessEvent(event_id, param);
                }
            }
            else if (timer_event == "Tick")
            {
                ScriptArgs2<int, long> param = new ScriptArgs2<int, long>((int)m_curState, timer.m_tick_count);
                int event_id = (int)e_Script_Event.Event_Room_TimeStep;
                if (m_rooom != null)
                {
                    m_rooom.Room_ProcessEvent(event_id, param);
                }
            }
            else if (timer_event == "Reset" || timer_event == "Release")
            {
                if (m_timer_state.m_tick_count == 0)
                {
                    ScriptArgs4<int, long, int, String> param = new ScriptArgs4<int, long, int, String>((int)m_oldState, timer.m_tick_count, 0, "room");
                    int event_id = (int)e_Script_Event.Event_Room_InOutState;
                    if (m_rooom != null)
                    {
                        m_rooom.Room_ProcessEvent(event_id, param);
                    }
                }
            }
        }
        catch (Exception e)
        {
            String e_str = String.Format("Timer State Callback exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }

    }
    /// <summary>
    /// "Init" reports pause flag 1 and "Release" reports flag 0, each with the current state. Every
    /// other timer event is ignored.
    /// </summary>
    void Timer_Pause_Callback(String timer_event, Timerr timer)
    {
        try
        {
            if (timer_event == "Init")
            {
                ScriptPair<int,int> param = new ScriptPair<int, int>((int)m_curState, 1);
                int event_id = (int)e_Script_Event.Event_Room_PauseState;
                if (m_rooom != null)
                {
                    m_rooom.Room_ProcessEvent(event_id, param);
                }
            }
            else if (timer_event == "Release")
            {
                ScriptPair<int, int> param = new ScriptPair<int, int>((int)m_curState, 0);
                int event_id = (int)e_Script_Event.Event_Room_PauseState;
                if (m_rooom != null)
                {
                    m_rooom.Room_ProcessEvent(event_id, param);
                }
            }
        }
        catch (Exception e)
        {
            String e_str = String.Format("Timer Pause Callback exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }

    }
    /// <summary>
    /// Both entry points do nothing when no script object is loaded.
    /// </summary>
    public void ProcessEvent_Room(int event_id, object data)
    {
        if (m_rooom != null)
        {
            m_rooom.Room_ProcessEvent(event_id, data);
        }
    }
    public void DispatchPacket_Room(object pars)
    {
        if (m_rooom != null)
        {
            m_rooom.Room_ProcessPaacket(pars);
        }
    }

    /// <summary>
    /// Polls for a request file each interval. A restart runs only in ers_Wait, or in CountDown1
    /// with more than 60 steps left; otherwise the file stays and is checked again next time. The
    /// file text is split on '*' into an adapter sid and a directory. If there is no '*', the
    /// second index throws after the file has been deleted, and the catch only logs.
    /// </summary>
    void CheckAdapterSvrState()
    {
        try
        {
            String _fname = "c:\\rmdata\\AdapterNeedReset.txt";
            if (File.Exists(_fname) == false)
            {
                return;
            }

            bool can_restart = false;
            if (m_curState == e_Room_StateType.ers_Wait)
            {
                can_restart = true;
            }
            if (m_curState == e_Room_StateType.ers_CountDown1 && m_timer_state.m_tick_count > 60)    //倒计时期间，绝大多数情况下都不能重启的
            {
                can_restart = true;
            }
            if (can_restart == false)
            {
                return;
            }

            //获取值
            String text = File.ReadAllText(_fname);
            // Deleting the file before acting means each request file triggers at most one
            // restart.
            File.Delete(_fname);
            String adapter_sid = text.Split('*')[0];
            String adapter_path = text.Split('*')[1];

            //准备启动命令
            var startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = false;   //是否窗口
            startInfo.UseShellExecute = true;
            startInfo.FileName = "AdapterSvrS0.exe";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;  //隐藏窗口

            //通知网络层关闭
            ScriptArgs1<string> rmv = new ScriptArgs1<string>(adapter_sid);
            // The script is told about the adapter sid first, and the process restart is delayed 2
            // seconds by the timer below.
            CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Room_AdapterSvrRestart, rmv);

            //2秒之后拉起新的
            NewGameMgr.Instance.AddTimer(-1, 2.0f, 1, (int timerID, long callcount) =>
            {
                //强制杀进程
                Common.KillProcess("AdapterSvrS0");

                //暂停0.1秒
                Thread.Sleep(100);

                //启动新的sid
                String curr_dir = Directory.GetCurrentDirectory();
                // The working directory is process-wide. It is switched so that "AdapterSvrS0.exe"
                // is started from the adapter's directory, and then restored to the previous
                // directory.
                Directory.SetCurrentDirectory(adapter_path);
                Process.Start(startInfo);

                //暂停0.1秒
                Thread.Sleep(100);
                Directory.SetCurrentDirectory(curr_dir);


                Shell.LogWarning_Debug(LogType.Log_Other, 0, String.Format(">>>>>>>>>>>>>>>>>>>>>>> 中间层重启 {0} <<<<<<<<<<<<<<<<<<<<<<<<<", adapter_sid));
                return 1;
            });
        }
        catch (Exception e)
        {
            String e_str = String.Format("check adapter state exception {0}", e.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, e_str);
            Common._Trace(e_str);
        }
    }
}
