/*
 * Represents one connected player on the game server and turns its network packets into session,
 * room and team actions. EnqueuePacket queues incoming packets and drops S1 packets whose sequence
 * ID repeats one of the last 100 accepted. ProcessPacket later drains the queue, runs the built-in
 * handler chosen by protocol ID, then forwards every S0 or S1 packet to the room and scene
 * scripts. Handlers check login and location state in m_data, answer with Ack messages, broadcast
 * Notify messages to the room and post events to the game service; moves between gate, hall, room
 * and match are split into short one-shot timers so they run in a fixed order after the handler
 * returns. UpdateTimers, called per update, kicks idle or silent users and sends the delayed
 * relogin snapshot.
 */
using System;
using System.Collections.Generic;
using NLua;
using ICSharpCode.SharpZipLib.Core;

/// <summary>
/// Each instance is tied to one network session through m_network_session, but ProcessReLogin can
/// swap that session between two User objects, so any code that keys users by session must follow
/// the swap.
/// </summary>
public class User : Role
{
    /// <summary>
    /// Packets waiting for ProcessPacket, in arrival order; duplicates rejected by EnqueuePacket
    /// never reach it.
    /// </summary>
    private Queue<ToGameSvr_RecvProtoEvent> m_packets = new Queue<ToGameSvr_RecvProtoEvent>();
    /// <summary>
    /// Recent packet history used only for duplicate detection; it holds at most 100 entries,
    /// oldest dropped first, and is not emptied when packets are dequeued, so a packet stays
    /// comparable after it has been processed.
    /// </summary>
    private Queue<ToGameSvr_RecvProtoEvent> m_packetsAccepted = new Queue<ToGameSvr_RecvProtoEvent>();
    /// <summary>
    /// Session id used to address this user in NewGameMgr and in the gate, hall, room and match
    /// containers; ProcessReLogin may overwrite it with another connection's id.
    /// </summary>
    public int m_network_session;

    //踢出玩家和发送心跳
    public const float USER_TIMER_STEP_KILL = 3600;
    /// <summary>
    /// Both the idle and heartbeat steps are 3600 in the units of the service DeltaTime that
    /// UpdateTimers feeds to the timers.
    /// </summary>
    public const float USER_TIMER_STEP_HEART_BEAT = 3600;
    /// <summary>
    /// Idle-kick timer, armed in the constructor; a login or relogin calls Release on it once the
    /// user is accepted.
    /// </summary>
    public Timerr m_timer_kill = new Timerr();
    /// <summary>
    /// Heartbeat timer, armed in the constructor and reset by every S0 or S1 heartbeat; when it
    /// becomes active UpdateTimers kicks the session.
    /// </summary>
    public Timerr m_timer_heart_beat = new Timerr();
    /// <summary>
    /// Left uninitialized until ProcessReLogin restores a user into the room; it is then
    /// initialized with USER_TIMER_STEP_ReLogin_Room_Notify and a count of 1 and drives the room
    /// snapshot broadcast.
    /// </summary>
    public Timerr m_timer_relogin_room_notify = new Timerr();

    public const float USER_TIMER_STEP_ReLogin_Room_Notify = 0.5f;

    /// <summary>
    /// Per-user rate-limit state handed to Common.DDOSCheck, keyed by protocol id; S1 login also
    /// consults the shared map held by NewGameMgr.
    /// </summary>
    public Dictionary<long, long> m_ddosLimit = new Dictionary<long, long>();

    public ScriptObject m_player;

    /// <summary>
    /// Only the idle and heartbeat timers start here; the relogin notify timer waits for
    /// ProcessReLogin.
    /// </summary>
    public User()
    {
        m_timer_kill.Init(USER_TIMER_STEP_KILL, -1);
        m_timer_heart_beat.Init(USER_TIMER_STEP_HEART_BEAT, -1);
    }

    /// <summary>
    /// Returns 1 when the packet is queued, 0 when it is dropped as a duplicate and -1 when
    /// anything inside throws, after logging the exception message.
    /// </summary>
    public override int EnqueuePacket(object e)
    {
        try
        {
            ToGameSvr_RecvProtoEvent ae = e as ToGameSvr_RecvProtoEvent;

            //若是客户端发来的包，则不判断重码
            if (ae.s0cheader == null || ae.s0cbody == null)
            {
                // The duplicate check applies only to S1 packets: the new sequenceID is compared
                // with every entry of the accepted history. Example: history holds IDs 5, 6 and 7;
                // a new packet with ID 6 is logged and returns 0, one with ID 8 is queued and
                // returns 1.
                if (ae.s1cheader != null && ae.s1cbody != null)
                {
                    //判断重码
                    foreach (ToGameSvr_RecvProtoEvent ii in m_packetsAccepted)
                    {
                        S1ProtoHeader nheader = ae.s1cheader as S1ProtoHeader;
                        S1ProtoHeader aheader = ii.s1cheader as S1ProtoHeader;
                        // A sequence ID of 0 never counts as a repeat, so packets that leave it at
                        // zero are never filtered.
                        if (nheader.sequenceID == 0)
                        {
                            continue;
                        }
                        if (nheader.sequenceID == aheader.sequenceID)
                        {
                            // A dropped duplicate is logged with its protocol id and the current
                            // history size, and neither queue is touched.
                            Shell.LogWarning_Debug(LogType.Log_Other, 0, "重复包 丢弃 ! " + String.Format("ID:{0}, ACount:{1}", nheader.protoID, m_packetsAccepted.Count));
                            return 0;
                        }
                    }
                }
            }

            // An accepted packet goes into both queues: the work queue for ProcessPacket and the
            // history for later duplicate checks.
            m_packets.Enqueue(ae);

            m_packetsAccepted.Enqueue(ae);

            // Caps the history at 100: the 101st accepted packet pushes out the oldest, so a
            // repeat of a packet older than the last 100 accepted ones is let through.
            if (m_packetsAccepted.Count > 100)
            {
                m_packetsAccepted.Dequeue();
            }

            return 1;
        }
        catch (Exception ex)
        {
            String str = String.Format("User Enqueue Packet exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
            return -1;
        }
    }

    /// <summary>
    /// Queue&lt;T&gt;.Dequeue throws InvalidOperationException on an empty queue; ProcessPacket
    /// checks Count before each call.
    /// </summary>
    public override object DequeuePacket()
    {
        return m_packets.Dequeue();
    }

    /// <summary>
    /// Empties only the duplicate history, not pending packets; ProcessReLogin calls it so that
    /// sequence IDs seen before the reconnect no longer cause new packets to be rejected.
    /// </summary>
    public override void ClearCachePacket()
    {
        m_packetsAccepted.Clear();
    }

    /// <summary>
    /// Drains the whole queue in one call. An exception stops the loop and is logged; the packet
    /// that threw is already dequeued, and any packets behind it wait for the next call.
    /// </summary>
    protected override void ProcessPacket()
    {
        try
        {
            while (true)
            {
                if (m_packets.Count == 0)
                {
                    break;
                }

                ToGameSvr_RecvProtoEvent pkt = DequeuePacket() as ToGameSvr_RecvProtoEvent;

                // S0 packets carry an already decoded body object; only login and heartbeat have
                // built-in handlers, and every other S0 protocol goes to the scripts alone.
                if (pkt.s0cheader != null && pkt.s0cbody != null)//S0格式
                {
                    ProtoClientHeader s0cheader = pkt.s0cheader as ProtoClientHeader;
                    
                    if (s0cheader.protoid == S0ProtoDef.LoginClientReq)
                    {
                        ProcessS0Login(s0cheader, pkt.s0cbody);
                    }
                    else if (s0cheader.protoid == S0ProtoDef.ClientHeartBeat)
                    {
                        ProcessS0HeartBeat(s0cheader, pkt.s0cbody);
                    }

                    // The S0 body is serialized back to bytes so scripts receive the same
                    // ToScript_S1Packet shape as for S1; protoType and sequenceID are passed as 0
                    // and dataLen is the byte count.
                    ByteBuffer buf = new ByteBuffer(ProtoManager.StructToBytes(pkt.s0cbody));

                    // m_data.m_uid is read after the handler has run, so a login packet reaches
                    // the scripts with the uid that login just built.
                    ToScript_S1Packet scriptPkt = new ToScript_S1Packet(m_data.m_uid, s0cheader.protoid, 0, (UInt32)buf.ToBytes().Length, 0, buf, GSScriptMgr.Instance.ToLua_ScriptMgr_TimeGetTime(), m_network_session);

                    // Room dispatch runs before scene dispatch for every S0 packet, and the same
                    // order is used for S1 below.
                    Room.CurrInstance.DispatchPacket_Room(scriptPkt);

                    GSScriptMgr.Instance.DispatchPacket_Scene(scriptPkt);
                }
                else if (pkt.s1cheader != null && pkt.s1cbody != null) //S1格式
                {
                    S1ProtoHeader s1cheader = pkt.s1cheader as S1ProtoHeader;

                    // The body bytes are wrapped once and shared: the built-in handler unpacks
                    // from this buffer, then the scripts receive the same buffer.
                    ByteBuffer s1cbody = new ByteBuffer(pkt.s1cbody as Byte[]);

                    // Chain of protocol IDs that have a built-in handler; an ID not listed here
                    // goes straight to script dispatch.
                    if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoLoginReq)
                    {
                        ProcessS1Login(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoReLoginReq)
                    {
                        ProcessReLogin(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoLogoutReq)
                    {
                        ProcessLogout(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoHeartBeatReq)
                    {
                        ProcessHeartBeat(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoEnterRoomReq)
                    {
                        ProcessEnterRoom(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoLeaveRoomReq)
                    {
                        ProcessLeaveRoom(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSetTeamReq)
                    {
                        ProcessSetTeam(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSetTidReq)
                    {
                        ProcessSetTid(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSetReadyReq)
                    {
                        ProcessSetReady(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSetTokenReq)
                    {
                        ProcessSetToken(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSetSvrInfoReq)
                    {
                        ProcessSetSvrInfo(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoGMCommandReq)
                    {
                        ProcessGMCommandReq(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoSvrStateReq)
                    {
                        ProcessSvrStateReq(s1cheader, s1cbody);
                    }
                    else if (s1cheader.protoID == S1ProtoDef.ID_S1ProtoUserStateReq)
                    {
                        ProcessUserStateReq(s1cheader, s1cbody);
                    }
					// Unpacking in a handler advances the read position; resetting it lets the
					// scripts read the body from the start.
					s1cbody.resetPosition();

                    ToScript_S1Packet scriptPkt = new ToScript_S1Packet(m_data.m_uid, s1cheader.protoID, s1cheader.protoType, s1cheader.dataLen, s1cheader.sequenceID, s1cbody, GSScriptMgr.Instance.ToLua_ScriptMgr_TimeGetTime(), m_network_session);

                    Room.CurrInstance.DispatchPacket_Room(scriptPkt);

                    GSScriptMgr.Instance.DispatchPacket_Scene(scriptPkt);
                }
                else if (pkt.network_session == 0)
                {
                    String str = String.Format("User Process Packet network session is zero");
                    Shell.LogError_Debug(LogType.Log_Other, 0, str);
                }
                else
                {
                    String str = String.Format("User Process Packet is missing!! network session{0}", pkt.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, str);
                }
            }
        }
        catch (Exception ex)
        {
            String str = String.Format("User Process Packet exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
    }

    /// <summary>
    /// Each of the three timers is ticked with the service DeltaTime and checked in turn; a timer
    /// that has become active is released before its action runs.
    /// </summary>
    protected override void UpdateTimers()
    {
        try
        {
            //长时间没有操作踢掉
            m_timer_kill.Tick(NewGameService.CurrInstance.DeltaTime);
            // Room.StandUp runs first, while the session is still registered, then the timer is
            // released and the session kicked.
            if (m_timer_kill.isActive())
            {
                Room.CurrInstance.StandUp(this);

                m_timer_kill.Release();

                NewGameMgr.Instance.KickUser(m_network_session, true);
            }

            //长时间的SOCKET无活动
            m_timer_heart_beat.Tick(NewGameService.CurrInstance.DeltaTime);
            // Unlike the idle kick, the heartbeat kick does not call Room.StandUp.
            if (m_timer_heart_beat.isActive())
            {
                m_timer_heart_beat.Release();

                NewGameMgr.Instance.KickUser(m_network_session, true);
            }

            //延时发送重连通知
            m_timer_relogin_room_notify.Tick(NewGameService.CurrInstance.DeltaTime);
            // Armed only by ProcessReLogin for users restored into the room; it builds a full room
            // snapshot and broadcasts it to the whole room, not only to this user.
            if (m_timer_relogin_room_notify.isActive())
            {
                m_timer_relogin_room_notify.Release();

                S1ProtoReLoginRoomNotify e = new S1ProtoReLoginRoomNotify();
                e.self_uid = m_data.m_uid;
                e.self_tid = m_data.m_tid;
                e.self_teamId = m_data.m_team_id;
                e.self_seatIndex = m_data.m_seat_index;
                e.room_state = (int)Room.CurrInstance.m_curState;
                // Remaining state time comes from the state timer's m_tick_curr_value, truncated
                // to int.
                e.room_state_time_left = (int)Room.CurrInstance.m_timer_state.m_tick_curr_value;

                e.room_seat_islock = Common.g_lock_seat;
                // Fixed at 100, the same bound ProcessSetTeam places on team IDs (0 to 99).
                e.room_teams_count = 100;
                e.room_teams_player_max = Common.g_team_player_num;
                e.room_players_count = Room.CurrInstance.m_users.GetCountOfCurr();
                // One entry per room user is appended to each of the four lists in the same pass,
                // so index i in every list describes the same player.
                Room.CurrInstance.m_users.Loop((int k, User uu) =>
                {
                    e.players_uid.Add(uu.m_data.m_uid);
                    e.players_tid.Add(uu.m_data.m_tid);
                    e.players_teamId.Add(uu.m_data.m_team_id);
                    e.players_seatIndex.Add(uu.m_data.m_seat_index);
                });
                e.wifi_name = Common.g_wifi_name;
                e.wifi_password = Common.g_wifi_password;
                Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoReLoginRoomNotify, e);
            }
            // base.UpdateTimers runs last, inside the same try, so an exception in any of the
            // three checks above skips it.
            base.UpdateTimers();
        }
        catch (Exception ex)
        {
            String str = String.Format("User UpdateTimers exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
    }
    #region S0包处理
    //S0Login
    private void ProcessS0Login(Object header, Object body)
    {
        // Handles S0 login. ret codes: 0 rate-limited, -1 already logged in, -2 not at the gate,
        // -3 account shorter than 6 characters or gate leave failed; any value other than 1 is
        // logged in finally, and an exception leaves ret at 1 so only the exception is logged. No
        // S0 ack is sent on failure.
        ProtoClientHeader h = header as ProtoClientHeader;
        ClientLoginReq tmpbody = (body as ClientLoginReq);
        Int32 ret = 1;
        try
        {
            // Per-user throttle on this protocol id, with 1000 as the limit argument to
            // Common.DDOSCheck.
            if (Common.DDOSCheck(m_ddosLimit, h.protoid, 1000) == true)
            {
                ret = 0;
                return;
            }
            // m_login_time is -1 until a login succeeds, so a second login on the same connection
            // is refused.
            if (m_data.m_login_time != -1)
            {
                ret = -1;
                return;
            }
            // S0 login is only accepted while the user is still at the gate.
            if (m_data.m_curr_location != e_Role_Location.ecl_Gate)
            {
                ret = -2;
                return;
            }

            // The account is the UTF-8 client name with trailing NUL padding removed, and nickname
            // and password are both set to it. Example: the bytes of abc followed by three zero
            // bytes give abc, length 3, so ret becomes -3.
            String _account = System.Text.Encoding.UTF8.GetString(tmpbody.client_name).TrimEnd('\0');

            String _nickname = _account;
            String _password = _account;
            if (_account.Length < 6)
            {
                ret = -3;
                return;
            }

            UInt32 _version = tmpbody.client_version;
            // The client user_id is reused as the team and cast to SByte; in the default unchecked
            // context a value of 130 becomes -126.
            SByte teamid = (SByte)tmpbody.user_id;//临时使用用户ID作为TEAM

            // Every user already registered under this account is kicked before this user takes
            // the account.
            List<User> users = NewGameMgr.Instance.FindUser_ByAccount(_account);
            foreach (User item in users)
            {
                NewGameMgr.Instance.KickUser(item.m_network_session, true);
            }

            m_data.m_account = _account;
            m_data.m_nickname = _nickname;
            m_data.m_password = _password;
            m_data.m_uid = Common.BuildUID(_account);
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "login GetUID network_session = {0} location: {1} account:{2} uid:{3}", m_network_session, m_data.m_curr_location, _account, m_data.m_uid);
            m_data.m_tid = _version;
            // Setting m_login_time marks the user as logged in; the other handlers reject requests
            // while it is -1.
            m_data.m_login_time = Common.GetCurrTimeStamp(0);
            m_timer_kill.Release();

            // Gate leave is synchronous; on failure the account data above stays set, ret becomes
            // -3 and none of the timers below are scheduled.
            if (GSGate.Instance.Leave(this) == false)
            {
                ret = -3;
                return;
            }

            // The four one-shot timers at 0.1, 0.2, 0.3 and 0.4 run the moves in order: enter
            // hall, leave hall, enter room, then sit down with the team taken from user_id.
            NewGameMgr.Instance.AddTimer(-1, 0.1f, 1, (timerID, callcount) =>
            {
                GSHall.Instance.Enter(this);
                return 1;
            });

            NewGameMgr.Instance.AddTimer(-1, 0.2f, 1, (timerID, callcount) =>
            {
                GSHall.Instance.Leave(this);
                return 1;
            });

            NewGameMgr.Instance.AddTimer(-1, 0.3f, 1, (timerID, callcount) =>
            {
                Room.CurrInstance.Enter(this);
                return 1;
            });

            NewGameMgr.Instance.AddTimer(-1, 0.4f, 1, (timerID, callcount) =>
            {
                // Seat index -1 is passed to SitDown, and its result is not checked; the ready
                // state is then set to 1.
                Room.CurrInstance.SitDown(this, teamid, -1);
                m_data.m_ready_state = 1;

                ClientLoginAck loginAck = new ClientLoginAck();
                loginAck.result = 0;

                // The login ack and the service login event are only sent in this last step, after
                // seating, so the client hears of success after it has a seat.
                NewGameMgr.Instance.SendS0Proto(this, S0ProtoDef.LoginClientAck, loginAck);

                ToGameSvr_LoginEvent e1 = new ToGameSvr_LoginEvent();
                e1.resultID = 0;
                e1.user = this;
                NewGameService.CurrInstance.PostEvent(-1, e1);

                return 1;
            });
        }
        catch (Exception ex)
        {
            String str = String.Format("Process S0Login exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
        finally
        {
            if (ret != 1)
            {
                String str = String.Format("Process S0Login error {0}", ret);
                Shell.LogError_Debug(LogType.Log_Other, 0, str);
                Common._Trace(str);
            }
        }
    }
    
    //HeartBeat
    private void ProcessS0HeartBeat(Object header, Object body)
    {
        // Resets the heartbeat timer, posts a heartbeat event for the scripts and echoes the
        // client's clientid in ClientHeartBeatDataAck.
        try
        {
            ClientHeartBeatData tmpbody = body as ClientHeartBeatData;

            // Resetting here is what keeps UpdateTimers from kicking a connection that still sends
            // heartbeats.
            m_timer_heart_beat.Reset(true);

            ToScript_HeartBeat_Event e = new ToScript_HeartBeat_Event();
            e.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e);

            ClientHeartBeatDataAck clientHeartBeatDataAck = new ClientHeartBeatDataAck();
            clientHeartBeatDataAck.clientid = tmpbody.clientid;

            NewGameMgr.Instance.SendS0Proto(this, S0ProtoDef.ClientHeartBeatAck, clientHeartBeatDataAck);
        }
        catch (Exception ex)
        {
            String str = String.Format("Process S0HeartBeat exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
    }
    #endregion

    #region S1包处理
    /// <summary>
    /// Handles S1 login. The request is unpacked before the try, and finally always sends
    /// S1ProtoLoginAck with the final ret, the current uid and the shared GM token, posts
    /// ToGameSvr_LoginEvent and logs, whether the login succeeded, was refused or threw; an
    /// exception sets ret to elrt_未知错误.
    /// </summary>
    private void ProcessS1Login(Object header, Object buff)
    {
        S1ProtoHeader s1header = header as S1ProtoHeader;
        S1ProtoLoginReq loginReq = new S1ProtoLoginReq();
        loginReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        e_LoginAck_ResultType ret = e_LoginAck_ResultType.elrt_成功;
        Shell.LogWarning_Debug(LogType.Log_Other, 0, String.Format("[LOGIN] account:{0}", loginReq.account));

        try
        {
            // Two throttles: one in this user's map keyed by protocol id, and one in NewGameMgr's
            // shared map keyed by the hash of the string account_protoID cast to UInt32, so rapid
            // logins to the same account from different connections are limited together.
            if (Common.DDOSCheck(m_ddosLimit, s1header.protoID, 1000) == true)
            {
                ret = e_LoginAck_ResultType.elrt_操作太频繁;
                return;
            }

            String ipport_id = String.Format("{0}_{1}", loginReq.account, s1header.protoID);
            if (Common.DDOSCheck(NewGameMgr.Instance.m_ddosLimit, (UInt32)ipport_id.GetHashCode(), 1000) == true)
            {
                ret = e_LoginAck_ResultType.elrt_操作太频繁;
                return;
            }

            if (loginReq.account.Length < 6)
            {
                ret = e_LoginAck_ResultType.elrt_账号长度不符;
                return;
            }

            //踢出其他同源登录
            m_data.m_mark = loginReq.hash;
            // m_mark takes the request's hash before the account scan, so the comparisons below
            // use the new value.
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "login hash = {0} location: {1} account:{2}", loginReq.hash, m_data.m_curr_location, loginReq.account);
            List<User> users = NewGameMgr.Instance.FindUser_ByAccount(loginReq.account);
            // For each user on the same account: same hash on a different object means a second
            // connection from the same source, which is kicked. A different hash kicks the older
            // user, except for accounts containing s0unit_robot_, s0unit_device_ or
            // s0unit_client_, where this new connection is kicked after 0.2 and answered with
            // elrt_已经登录. This user always matches its own hash, so it never reaches the second
            // branch for itself.
            foreach (User item in users)
            {
                Boolean isSelf = item == this;
                if (item.m_data.m_mark == m_data.m_mark && !isSelf)
                {
                    NewGameMgr.Instance.KickUser(item.m_network_session, true);
                    Shell.LogInfo_Debug(LogType.Log_Other, 0, "踢出其他同源登录User hash:{0} networksession:{1}", m_data.m_mark, item.m_network_session); 
                }

                if (item.m_data.m_mark != m_data.m_mark)//防止客户端非法登录
                {
                    if (loginReq.account.Contains("s0unit_robot_") || loginReq.account.Contains("s0unit_device_") || loginReq.account.Contains("s0unit_client_"))
                    {
                        NewGameMgr.Instance.KickUser(m_network_session, true, 0.2f);
                        ret = e_LoginAck_ResultType.elrt_已经登录;
                        return;
                    }
                    NewGameMgr.Instance.KickUser(item.m_network_session, true);
                }
            }


            //S1登录用户账户初始化
            m_data.m_account = loginReq.account;
            m_data.m_nickname = loginReq.account;
            m_data.m_password = loginReq.password;
            m_data.m_uid = Common.BuildUID(loginReq.account);
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "login GetUID hash = {0} location: {1} account:{2} uid:{3}", loginReq.hash, m_data.m_curr_location, loginReq.account, m_data.m_uid);
            m_data.m_tid = loginReq.tid;
            // Team 99 is the starting team until SetTeam or SitDown changes it.
            m_data.m_team_id = 99;
            m_data.m_login_time = Common.GetCurrTimeStamp(0);
            m_timer_kill.Release();

            //机器人软件进入房间
            if (loginReq.account.IndexOf("s0unit") >= 0)
            {
                //进入房间
                if (m_data.m_curr_location == e_Role_Location.ecl_Gate)
                {
                    if (GSGate.Instance.Leave(this) == false)
                    {
                        ret = e_LoginAck_ResultType.elrt_离开前台失败;
                        return;
                    }

                    // Steps at 0, 0.1, 0.2 and 0.3 enter the room, then set team, tid and ready
                    // state by calling the normal handlers with null header and buffer and a
                    // prebuilt request as hack. The null header and buffer clear isNotify in those
                    // handlers, which passes over their validation checks.
                    NewGameMgr.Instance.AddTimer(-1, 0.00f, 1, (timerID, callcount) =>
                    {
                        Room.CurrInstance.Enter(this);
                        return 1;
                    });

                    NewGameMgr.Instance.AddTimer(-1, 0.1f, 1, (timerID, callcount) =>
                    {
                        S1ProtoSetTeamReq setTeamReq = new S1ProtoSetTeamReq();
                        setTeamReq.teamID = loginReq.teamid;
                        setTeamReq.seatIndex = -1;
                        ProcessSetTeam(null, null, setTeamReq);
                        return 1;
                    });


                    NewGameMgr.Instance.AddTimer(-1, 0.2f, 1, (timerID, callcount) =>
                    {
                        S1ProtoSetTidReq setTidReq = new S1ProtoSetTidReq();
                        setTidReq.tid = loginReq.tid;
                        ProcessSetTid(null, null, setTidReq);
                        return 1;
                    });


                    NewGameMgr.Instance.AddTimer(-1, 0.3f, 1, (timerID, callcount) =>
                    {
                        S1ProtoSetReadyReq setReadyReq = new S1ProtoSetReadyReq();
                        setReadyReq.state = 1;
                        ProcessSetReady(null, null, setReadyReq);
                        return 1;
                    });
                }
            }
            else//正式客户端进入房间
            {
                //进入大厅
                if (GSGate.Instance.Leave(this) == false)
                {
                    ret = e_LoginAck_ResultType.elrt_离开前台失败;
                    return;
                }

                NewGameMgr.Instance.AddTimer(-1, 0.00f, 1, (timerID, callcount) =>
                {
                    GSHall.Instance.Enter(this);
                    return 1;
                });
            }

            // The room script learns of the login synchronously, before the delayed moves above
            // have run.
            Room.CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Hall_Login, 
                new S1_LOGIN_USER_EVENT(m_data.m_uid, m_data.m_tid, m_data.m_team_id, Common.CSharpStr_to_LuaStr(m_data.m_nickname)));
        }
        catch (Exception ex)
        {
            ret = e_LoginAck_ResultType.elrt_未知错误;
            String str = String.Format("Process S1Login exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
        finally
        {
            S1ProtoLoginAck loginAck = new S1ProtoLoginAck();
            loginAck.resultID = ret;

            // On an early refusal uid is whatever m_data held before, since it is assigned only
            // after the checks pass.
            loginAck.uid = m_data.m_uid;
            loginAck.token = Common.g_token_for_gm;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoLoginAck, loginAck);

            ToGameSvr_LoginEvent e1 = new ToGameSvr_LoginEvent();
            e1.resultID = (Int32)ret;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            String str = String.Format("Process S1Login Result {0} account:{1} tid:{2} team:{3} hash:{4} location:{5}", ret, loginReq.account, loginReq.tid, loginReq.teamid, loginReq.hash, m_data.m_curr_location);

            Common._Trace(str);


            Shell.LogInfo_Debug(LogType.Log_Other, 0, str);
        }
    }

    /// <summary>
    /// Moves a reconnecting client onto the existing User of the same account. It needs exactly one
    /// user under the account, and that user must have logged in and left the gate; on a refusal
    /// finally sends S1ProtoReLoginAck with the error code to this connection.
    /// </summary>
    private void ProcessReLogin(Object header, Object buff)
    {
        S1ProtoReLoginReq loginReq = new S1ProtoReLoginReq();
        loginReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        e_LoginAck_ResultType ret = e_LoginAck_ResultType.elrt_成功;
        try
        {
            if (loginReq.account.Length < 6)
            {
                ret = e_LoginAck_ResultType.elrt_账号长度不符;
                return;
            }

            List<User> users = NewGameMgr.Instance.FindUser_ByAccount(loginReq.account);
            // Zero matches and several matches are both reported as elrt_之前并未在线.
            if (users.Count != 1)
            {
                ret = e_LoginAck_ResultType.elrt_之前并未在线;
                return;
            }
            User pUser = users[0];
            User pCurrentUser = this;

            // A user still at the gate, or never logged in, has no state worth restoring.
            if (pUser.m_data.m_login_time == -1 || (pUser.m_data.m_curr_location == e_Role_Location.ecl_Gate))
            {
                ret = e_LoginAck_ResultType.elrt_之前尚未登录;
                return;
            }

            // When the match is a different object, the two swap network sessions so the old User,
            // with its room and team state, answers on the new connection. Example: old user on
            // session 7, this connection on 12; afterwards the old user holds 12 and this object
            // holds 7, both ids are removed from the manager and the old user is added back.
            if (pUser != pCurrentUser)
            {
                int user_network_session = pUser.m_network_session;
                int current_network_session = pCurrentUser.m_network_session;

                pUser.m_network_session = current_network_session;
                pCurrentUser.m_network_session = user_network_session;

                NewGameMgr.Instance.RemoveUser(user_network_session);
                NewGameMgr.Instance.RemoveUser(current_network_session);

                NewGameMgr.Instance.AddUser(pUser);

                // This placeholder object is queued for removal from the gate under the id it
                // arrived with, 12 in the example.
                GSGate.Instance.m_users.m_Objs_Remove.Add(current_network_session, pCurrentUser);

                // Per location, the old user's container entry is queued for removal under the old
                // id and for re-adding under the new one.
                if (pUser.m_data.m_curr_location == e_Role_Location.ecl_Hall)
                {
                    GSHall.Instance.m_users.m_Objs_Remove.Add(user_network_session, pUser);
                    GSHall.Instance.m_users.m_Objs_New.Add(current_network_session, pUser);
                }
                else if (pUser.m_data.m_curr_location == e_Role_Location.ecl_Room)
                {
                    Room.CurrInstance.m_users.m_Objs_Remove.Add(user_network_session, pUser);
                    Room.CurrInstance.m_users.m_Objs_New.Add(current_network_session, pUser);
                    // Room users get the delayed snapshot broadcast from UpdateTimers; match users
                    // instead trigger ToScript_ReLogin_Event.
                    pUser.m_timer_relogin_room_notify.Init(USER_TIMER_STEP_ReLogin_Room_Notify, 1);
                }
                else if (pUser.m_data.m_curr_location == e_Role_Location.ecl_Match)
                {
                    Match.CurrInstance.m_users.m_Objs_Remove.Add(user_network_session, pUser);
                    Match.CurrInstance.m_users.m_Objs_New.Add(current_network_session, pUser);
                    ToScript_ReLogin_Event evt = new ToScript_ReLogin_Event();
                    evt.user = pUser;
                    NewGameService.CurrInstance.PostEvent(-1, evt);
                }

                // Asks the gate server to drop the old session, 7 in the example.
                ToGateSvr_RemoveSessionEvent ev = new ToGateSvr_RemoveSessionEvent();
                ev.network_session = user_network_session;
                NewGameService.CurrInstance.PostEvent(NewGameService.GATE_SVR_ID, ev);
            }

            // These run also when the reconnect lands on the same object: the idle timer is
            // released and the duplicate history cleared so the client's sequence IDs start fresh.
            pUser.m_timer_kill.Release();
            pUser.ClearCachePacket();

            S1ProtoReLoginAck reLoginAck = new S1ProtoReLoginAck();
            reLoginAck.resultID = e_LoginAck_ResultType.elrt_成功;

            reLoginAck.uid = pUser.m_data.m_uid;
            reLoginAck.token = Common.g_token_for_gm;

            reLoginAck.wifi_name = Common.g_wifi_name;
            reLoginAck.wifi_password = Common.g_wifi_password;
            // The ack goes to pUser, which now carries the reconnecting connection's session.
            NewGameMgr.Instance.SendS1Proto(pUser, S1ProtoDef.ID_S1ProtoReLoginAck, reLoginAck);

            ToGameSvr_ReLoginEvent e1 = new ToGameSvr_ReLoginEvent();
            e1.resultID = 1;
            e1.user = pUser;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            // Room scripts hear of the relogin after the ack and the service event.
            Room.CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Room_ReLogin, new S1_RELOGIN_USER_EVENT(pUser.m_data.m_uid));
        }
        catch (Exception ex)
        {
            String str = String.Format("Process ReLogin exception {0}", ex.Message);
            Shell.LogError_Debug(LogType.Log_Other, 0, str);
            Common._Trace(str);
        }
        finally
        {
            if (ret != e_LoginAck_ResultType.elrt_成功)
            {
                S1ProtoReLoginAck reLoginAck = new S1ProtoReLoginAck();
                reLoginAck.resultID = ret;

                reLoginAck.uid = m_data.m_uid;
                reLoginAck.token = Common.g_token_for_gm;

                reLoginAck.wifi_name = Common.g_wifi_name;
                reLoginAck.wifi_password = Common.g_wifi_password;
                NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoReLoginAck, reLoginAck);
                String str = String.Format("Process ReLogin error {0}", ret);
                Shell.LogError_Debug(LogType.Log_Other, 0, str);
                Common._Trace(str);
            }
        }
    }

    /// <summary>
    /// Requires a logged-in user naming its own account; codes are -1 not logged in, -3 account
    /// shorter than 6 and -2 another account. Refused requests get no ack and are only traced.
    /// </summary>
    private void ProcessLogout(Object header, Object buff)
    {
        S1ProtoLogoutReq logoutReq = new S1ProtoLogoutReq();
        logoutReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }

            if (logoutReq.account.Length < 6)
            {
                ret = -3;
                return;
            }

            if (logoutReq.account != m_data.m_account)
            {
                ret = -2;
                return;
            }

            // Stands the user up, acks, tells the room with reason ELN_Normal and posts the logout
            // event, all before any kick.
            Room.CurrInstance.StandUp(this);

            S1ProtoLogoutAck logoutAck = new S1ProtoLogoutAck();
            logoutAck.resultID = 1;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoLogoutAck, logoutAck);

            S1ProtoLogoutNotify logoutNotify = new S1ProtoLogoutNotify();
            logoutNotify.uid = m_data.m_uid;
            logoutNotify.reason = (SByte)e_Logout_Notify.ELN_Normal;
            Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoLogoutNotify, logoutNotify);

            ToGameSvr_LogoutEvent e1 = new ToGameSvr_LogoutEvent();
            e1.resultID = 1;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            // The kick waits 0.25 and then removes every user under the account, this one
            // included, so the ack and notify are sent before the session is kicked.
            NewGameMgr.Instance.AddTimer(-1, 0.25f, 1, (timerID, callcount) =>
            {
                List<User> users = NewGameMgr.Instance.FindUser_ByAccount(logoutReq.account);
                foreach (User item in users)
                {
                    NewGameMgr.Instance.KickUser(item.m_network_session, true);
                }

                return 1;
            });
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process Logout exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process Logout error {0}", ret));
            }
        }
    }

    /// <summary>
    /// S1 heartbeat: the request is unpacked only to consume the body; it resets the heartbeat
    /// timer and posts the script event but, unlike the S0 version, sends no ack.
    /// </summary>
    private void ProcessHeartBeat(Object header, Object buff)
    {
        S1ProtoHeartBeatReq heartBeatReq = new S1ProtoHeartBeatReq();
        heartBeatReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        m_timer_heart_beat.Reset(true);

        ToScript_HeartBeat_Event e = new ToScript_HeartBeat_Event();
        e.user = this;
        NewGameService.CurrInstance.PostEvent(-1, e);
    }

    /// <summary>
    /// Entry is allowed from the hall unless the room state is ers_max (-2, or -22 if leaving the
    /// hall fails), or from a match only while the room is ers_Playing (-3); from anywhere else ret
    /// is -4.
    /// </summary>
    private void ProcessEnterRoom(Object header, Object buff)
    {
        S1ProtoEnterRoomReq enterRoomReq = new S1ProtoEnterRoomReq();
        enterRoomReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }
            // Location is read from the hall and match containers by session id, not from m_data.
            if (GSHall.Instance.m_users.IsExistInCurr(m_network_session))
            {
                if (Room.CurrInstance.m_curState == e_Room_StateType.ers_max)
                {
                    ret = -2;
                    return;
                }

                if (GSHall.Instance.Leave(this) == false)
                {
                    ret = -22;
                    return;
                }
            }
            else if (Match.CurrInstance.m_users.IsExistInCurr(m_network_session))
            {
                if (Room.CurrInstance.m_curState != e_Room_StateType.ers_Playing)
                {
                    ret = -3;
                    return;
                }

                if (Match.CurrInstance.Leave(this) == false)
                {
                    ret = -3;
                    return;
                }
            }
            else
            {
                ret = -4;
                return;
            }


            // Room entry runs 0.5 later while the success ack is sent at once, so the client gets
            // the ack before it is in the room's user list.
            NewGameMgr.Instance.AddTimer(-1, 0.5f, 1, (timerID, callcount) =>
            {
                Room.CurrInstance.Enter(this);
                return 1;
            });

            S1ProtoEnterRoomAck enterRoomAck = new S1ProtoEnterRoomAck();
            enterRoomAck.resultID = e_EnterRoomAck_ResultType.eert_Success;

            enterRoomAck.uid = m_data.m_uid;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoEnterRoomAck, enterRoomAck);
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process EnterRoom exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process EnterRoom error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Only a logged-in user in the room may leave (-1, -2), never while the room is ers_Playing
    /// (-3), and -4 if Room.Leave fails. Refusals send no ack.
    /// </summary>
    private void ProcessLeaveRoom(Object header, Object buff)
    {
        S1ProtoLeaveRoomReq leaveRoomReq = new S1ProtoLeaveRoomReq();
        leaveRoomReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }

            if (Room.CurrInstance.m_users.IsExistInCurr(m_network_session) == false)
            {
                ret = -2;
                return;
            }

            if (Room.CurrInstance.m_curState == e_Room_StateType.ers_Playing)
            {
                ret = -3;
                return;
            }

            if (Room.CurrInstance.Leave(this) == false)
            {
                ret = -4;
                return;
            }

            // The intended next location is recorded before the hall entry scheduled 0.5 later;
            // the ack is sent right away.
            m_data.m_will_location = e_Role_Location.ecl_Hall;

            NewGameMgr.Instance.AddTimer(-1, 0.5f, 1, (timerID, callcount) =>
            {
                GSHall.Instance.Enter(this);
                return 1;
            });

            S1ProtoLeaveRoomAck leaveRoomAck = new S1ProtoLeaveRoomAck();
            leaveRoomAck.resultID = e_LeaveRoomAck_ResultType.elrt_Success;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoLeaveRoomAck, leaveRoomAck);
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process EnterRoom exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process EnterRoom error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Serves client requests and internal calls from ProcessS1Login. With hack set, the prebuilt
    /// request is used and nothing is unpacked.
    /// </summary>
    private void ProcessSetTeam(Object header, Object buff, Object hack = null)
    {
        S1ProtoSetTeamReq setTeamReq = null;
        if (hack != null)
        {
            setTeamReq = (S1ProtoSetTeamReq)hack;
        }
        else
        {
            setTeamReq = new S1ProtoSetTeamReq();
            setTeamReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);
        }

        Boolean isNotify = true;
        // With header or buff null, isNotify is false and every check below is passed over, so
        // internal calls always reach SitDown.
        if (header == null || buff == null)
        {
            isNotify = false;
        }

        Int32 ret = 1;
        SByte seat_index = -1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                if (isNotify)
                {
                    ret = -1;
                    return;
                }
            }

            if (Room.CurrInstance.m_users.IsExistInCurr(m_network_session) == false)
            {
                if (isNotify)
                {
                    ret = -2;
                    return;
                }
            }

            // Team changes are allowed only in ers_Wait and ers_CountDown1.
            if (Room.CurrInstance.m_curState != e_Room_StateType.ers_Wait && Room.CurrInstance.m_curState != e_Room_StateType.ers_CountDown1)
            {
                if (isNotify)
                {
                    ret = -22;
                    return;
                }
            }

            // Valid team IDs are 0 to 99 and seat indexes must be below 100, with negative seat
            // indexes passing. Example: teamID 100 gives -3, seatIndex 100 gives -4.
            if (setTeamReq.teamID < 0 || setTeamReq.teamID >= 100)
            {
                if (isNotify)
                {
                    ret = -3;
                    return;
                }
            }

            if (setTeamReq.seatIndex >= 100)
            {
                if (isNotify)
                {
                    ret = -4;
                    return;
                }
            }

            // A negative SitDown result becomes ret for client requests; for internal calls the
            // notify and events below still go out with that negative seat index.
            seat_index = Room.CurrInstance.SitDown(this, setTeamReq.teamID, setTeamReq.seatIndex);
            if (seat_index < 0)
            {
                if (isNotify)
                {
                    ret = seat_index;
                    return;
                }
            }

            S1ProtoSetTeamNotify setTeamNotify = new S1ProtoSetTeamNotify();
            setTeamNotify.uid = m_data.m_uid;
            setTeamNotify.teamID = setTeamReq.teamID;
            setTeamNotify.seatIndex = seat_index;
            Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetTeamNotify, setTeamNotify);

            ToGameSvr_SetTeamEvent e1 = new ToGameSvr_SetTeamEvent();
            e1.resultID = ret;
            e1.teamID = setTeamReq.teamID;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            // The script event reads m_data.m_team_id as it stands after SitDown, not the
            // requested team ID.
            Room.CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Room_SetTeam, new S1_SETTEAM_USER_EVENT(m_data.m_uid, m_data.m_team_id));

            Shell.LogSuc_Debug(LogType.Log_Other, 0, m_data.m_account + " Set Team " + setTeamReq.teamID + " Success");
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetTeam exception {0}", ex.Message));
        }
        finally
        {
            // The ack is sent from finally, so every call, refused, failed or internal, answers
            // this user with ret, the requested team and the seat index, which is -1 if SitDown
            // was not reached.
            S1ProtoSetTeamAck setTeamAck = new S1ProtoSetTeamAck();
            setTeamAck.resultID = ret;
            setTeamAck.teamID = setTeamReq.teamID;
            setTeamAck.seatIndex = seat_index;
            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSetTeamAck, setTeamAck);

            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetTeam error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Same hack and isNotify scheme as ProcessSetTeam. The ack is sent only on success from inside
    /// the try, so refused requests get no reply.
    /// </summary>
    private void ProcessSetTid(Object header, Object buff, Object hack = null)
    {
        S1ProtoSetTidReq setTidReq = null;
        if (hack != null)
        {
            setTidReq = (S1ProtoSetTidReq)hack;
        }
        else
        {
            setTidReq = new S1ProtoSetTidReq();
            setTidReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);
        }

        Boolean isNotify = true;
        if (header == null || buff == null)
        {
            isNotify = false;
        }

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                if (isNotify)
                {
                    ret = -1;
                    return;
                }
            }

            if (Room.CurrInstance.m_users.IsExistInCurr(m_network_session) == false)
            {
                if (isNotify)
                {
                    ret = -2;
                    return;
                }
            }

            if (Room.CurrInstance.m_curState != e_Room_StateType.ers_Wait && Room.CurrInstance.m_curState != e_Room_StateType.ers_CountDown1)
            {
                if (isNotify)
                {
                    ret = -22;
                    return;
                }
            }

            // When Common.g_lock_seat is above 0, client requests are refused with -222 while
            // internal calls still go through.
            if (Common.g_lock_seat > 0)
            {
                if (isNotify)
                {
                    ret = -222;
                    return;
                }
            }

            // The new tid is stored before the ack, broadcast and events, which all carry it.
            m_data.m_tid = setTidReq.tid;

            S1ProtoSetTidAck setTidAck = new S1ProtoSetTidAck();
            setTidAck.resultID = 1;
            setTidAck.tid = setTidReq.tid;
            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSetTidAck, setTidAck);

            S1ProtoSetTidNotify setTidNotify = new S1ProtoSetTidNotify();
            setTidNotify.uid = m_data.m_uid;
            setTidNotify.tid = setTidReq.tid;
            Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetTidNotify, setTidNotify);

            ToGameSvr_SetTidEvent e1 = new ToGameSvr_SetTidEvent();
            e1.resultID = 1;
            e1.m_tid = setTidReq.tid;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            Room.CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Room_SetTid, new S1_SETTID_USER_EVENT(m_data.m_uid, m_data.m_tid));

            Shell.LogSuc_Debug(LogType.Log_Other, 0, m_data.m_account + " Set Tid " + setTidReq.tid + " Success");
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetTid exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetTid error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Same hack and isNotify scheme again. On success the ready state is stored, acked, broadcast
    /// to the room, posted as an event and passed to the room script with the user's tid, team and
    /// nickname.
    /// </summary>
    private void ProcessSetReady(Object header, Object buff, Object hack = null)
    {
        S1ProtoSetReadyReq setReadyReq = null;
        if (hack != null)
        {
            setReadyReq = (S1ProtoSetReadyReq)hack;
        }
        else
        {
            setReadyReq = new S1ProtoSetReadyReq();
            setReadyReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);
        }

        Boolean isNotify = true;
        if (header == null || buff == null)
        {
            isNotify = false;
        }

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                if (isNotify)
                {
                    ret = -1;
                    return;
                }
            }

            if (Room.CurrInstance.m_users.IsExistInCurr(m_network_session) == false)
            {
                if (isNotify)
                {
                    ret = -2;
                    return;
                }
            }

            if (Room.CurrInstance.m_curState != e_Room_StateType.ers_Wait && Room.CurrInstance.m_curState != e_Room_StateType.ers_CountDown1)
            {
                if (isNotify)
                {
                    ret = -22;
                    return;
                }
            }

            // Only 0 and 1 are accepted as ready states from clients (-3 otherwise).
            if (setReadyReq.state != 0 && setReadyReq.state != 1)
            {
                if (isNotify)
                {
                    ret = -3;
                    return;
                }
            }

            m_data.m_ready_state = setReadyReq.state;

            S1ProtoSetReadyAck setReadyAck = new S1ProtoSetReadyAck();
            setReadyAck.resultID = 1;
            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSetReadyAck, setReadyAck);

            S1ProtoSetReadyNotify setReadyNotify = new S1ProtoSetReadyNotify();
            setReadyNotify.uid = m_data.m_uid;
            setReadyNotify.state = setReadyReq.state;
            Room.CurrInstance.BroadcastS1Proto(S1ProtoDef.ID_S1ProtoSetReadyNotify, setReadyNotify);

            ToGameSvr_SetReadyEvent e1 = new ToGameSvr_SetReadyEvent();
            e1.resultID = 1;
            e1.m_ready_state = setReadyReq.state;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);

            Room.CurrInstance.ProcessEvent_Room((int)e_Script_Event.Event_Room_SetReady,
                new S1_SETREADY_USER_EVENT(m_data.m_uid, m_data.m_tid, m_data.m_team_id, Common.CSharpStr_to_LuaStr(m_data.m_nickname), m_data.m_ready_state));

            Shell.LogSuc_Debug(LogType.Log_Other, 0, m_data.m_account + " Set Ready " + setReadyReq.state + " Success");
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetReady exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetReady error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Any logged-in user may set the token; refusals get no ack.
    /// </summary>
    private void ProcessSetToken(Object header, Object buff)
    {
        S1ProtoSetTokenReq setTokenReq = new S1ProtoSetTokenReq();
        setTokenReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }

            // Common.g_token_for_gm is shared by the whole process and is returned in every later
            // login and relogin ack, for all users.
            Common.g_token_for_gm = setTokenReq.token;

            S1ProtoSetTokenAck setTokenAck = new S1ProtoSetTokenAck();
            setTokenAck.resultID = 1;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSetTokenAck, setTokenAck);

            ToGameSvr_SetTokenEvent e1 = new ToGameSvr_SetTokenEvent();
            e1.resultID = 1;
            e1.token = setTokenReq.token;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetToken exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetToken error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Any logged-in user may set the server name; refusals get no ack.
    /// </summary>
    private void ProcessSetSvrInfo(Object header, Object buff)
    {
        S1ProtoSetSvrInfoReq setSvrInfoReq = new S1ProtoSetSvrInfoReq();
        setSvrInfoReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }

            Common.g_svr_name = setSvrInfoReq.svr_name;

            S1ProtoSetSvrInfoAck setSvrInfoAck = new S1ProtoSetSvrInfoAck();
            setSvrInfoAck.resultID = 1;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSetSvrInfoAck, setSvrInfoAck);


            ToGameSvr_SetSvrInfoEvent e1 = new ToGameSvr_SetSvrInfoEvent();
            // The name is stored in the shared Common.g_svr_name and carried in the event's
            // wifi_name field.
            e1.wifi_name = setSvrInfoReq.svr_name;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetSvrInfo exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetSvrInfo error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Routes a GM command to a service and object name by substring match, parses its parameters
    /// and posts both as ToGameSvr_GMCommandEvent. The ack is sent before the event is posted, so
    /// resultID 1 reports receipt, not the outcome of the command.
    /// </summary>
    private void ProcessGMCommandReq(Object header, Object buff)
    {
        S1ProtoGMCommandReq gmReq = new S1ProtoGMCommandReq();
        gmReq.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 ret = 1;
        try
        {
            if (m_data.m_login_time == -1)
            {
                ret = -1;
                return;
            }

            String svr_name = null;
            String obj_name = null;

            // Tests run in order and the first substring match wins: _test_ and _set_wifi_info_ go
            // to Global, the listed room commands to Room, and anything unmatched to Match.
            // Example: a command containing _GSRoom_CountDown_Set_ does not contain
            // _GSRoom_CountDown_1_, so it reaches its own branch.
            if (gmReq.command.Contains("_test_"))
            {
                svr_name = "GameSvr";
                obj_name = "Global";
            }
            else if (gmReq.command.Contains("_set_wifi_info_"))
            {
                svr_name = "GameSvr";
                obj_name = "Global";
            }
            else if (gmReq.command.Contains("_set_team_player_num_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_set_lock_seat_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_set_curr_match_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Wait_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_CountDown_1_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";

            }
            else if (gmReq.command.Contains("_GSRoom_CountDown_2_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_CountDown_3_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_CountDown_Set_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Start_Game_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_End_Game_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Auto_Battle_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Show_Win_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Exit_App_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Disconnect_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_ReLoad_Script_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Package_Lua_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Upload_Exception_Info"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_SendDefault_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else if (gmReq.command.Contains("_GSRoom_Perfetto_"))
            {
                svr_name = "GameSvr";
                obj_name = "Room";
            }
            else
            {
                svr_name = "GameSvr";
                obj_name = "Match";
            }

            if (svr_name == null || obj_name == null)
            {
                ret = -1;
                return;
            }

            // An empty parameter string is replaced by a default pair list so the parser below
            // always has input.
            if (gmReq.pars == "")
            {
                gmReq.pars = "a=1&b=2";
            }

            Dictionary<String, String> pars1 = new Dictionary<string, string>();

            // Parameters are pairs split on & and then on =; a key without = gets an empty value,
            // a repeated key keeps the last value, and only the text between the first and second
            // = is kept. Example: x=1&y&x=3 gives x mapped to 3 and y mapped to an empty string.
            String[] strs = gmReq.pars.Split('&');
            foreach (String kv in strs)
            {
                String[] s = kv.Split('=');
                pars1[s[0]] = s.Length > 1 ? s[1] : "";
            }

            S1ProtoGMCommandAck gmAck = new S1ProtoGMCommandAck();
            gmAck.resultID = 1;

            NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoGMCommandAck, gmAck);

            ToGameSvr_GMCommandEvent e1 = new ToGameSvr_GMCommandEvent();
            e1.svr_name = svr_name;
            e1.obj_name = obj_name;
            e1.command = gmReq.command;
            // The scripts receive both the raw string and the parsed dictionary.
            e1.pars0 = gmReq.pars;
            e1.pars1 = pars1;
            e1.user = this;
            NewGameService.CurrInstance.PostEvent(-1, e1);
        }
        catch (Exception ex)
        {
            Common._Trace(String.Format("Process SetTeamPlayerNumEvent exception {0}", ex.Message));
        }
        finally
        {
            if (ret != 1)
            {
                Common._Trace(String.Format("Process SetTeamPlayerNumEvent error {0}", ret));
            }
        }
    }

    /// <summary>
    /// Answers without a login check with the room state, a 1 or 0 pause flag and
    /// Common.g_curr_match.
    /// </summary>
    private void ProcessSvrStateReq(Object header, Object buff)
    {
        S1ProtoSvrStateReq req = new S1ProtoSvrStateReq();
        req.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        S1ProtoSvrStateAck ack = new S1ProtoSvrStateAck();
        ack.state = Room.CurrInstance.m_curState;
        // time_left here comes from m_tick_count, not from m_tick_curr_value used by the relogin
        // snapshot.
        ack.time_left = (Int32)Room.CurrInstance.m_timer_state.m_tick_count;
        ack.is_pause = Room.CurrInstance.m_timer_state.isPause() == true ? 1 : 0;
        ack.curr_match = Common.g_curr_match;
        NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoSvrStateAck, ack);
    }

    /// <summary>
    /// Reports the online state of any account, with no login check on the asking user.
    /// </summary>
    private void ProcessUserStateReq(Object header, Object buff)
    {
        S1ProtoUserStateReq req = new S1ProtoUserStateReq();
        req.UnPack(header as S1ProtoHeader, buff as ByteBuffer);

        Int32 online = 1;
        List<User> users = NewGameMgr.Instance.FindUser_ByAccount(req.account);
        // online is 1 only when exactly one user is registered under the account, and 0 for none
        // or for several.
        if (users.Count != 1)
        {
            online = 0;
        }

        S1ProtoUserStateAck ack = new S1ProtoUserStateAck();
        ack.online = online;

        NewGameMgr.Instance.SendS1Proto(this, S1ProtoDef.ID_S1ProtoUserStateAck, ack);
    }

    #endregion
}
