/*
 * Provides the shared harness for the core tests and covers the client flows: S1 login, relogin,
 * logout, heartbeat, entering and leaving the room, seats, tid and ready state, server info, S0
 * login, and the room's own countdown and broadcasts. LuaRecorder collects the calls a replaced
 * Lua function receives. CoreTestBase opens sessions through TestServer, logs accounts in,
 * advances time with Run and RunUntil, and reads outbound gate traffic through Drain. Tests call
 * Drain to clear traffic before the step they check and again to read what that step sent. On
 * Dispose, CoreTestBase kicks the test's sessions, writes back each global it captured at
 * construction, returns the room to Wait and reloads its Main.lua.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// What the room or match script was handed: each call of the recorded Lua function as (id, data).
/// </summary>
public class LuaRecorder
{
    /// <summary>
    /// Kept in call order, so tests that care about order, such as the pause/resume pair, can
    /// compare sequences.
    /// </summary>
    public List<KeyValuePair<long, object>> Calls = new List<KeyValuePair<long, object>>();

    public void Add(long id, object data)
    {
        // Record registers this method by name through GetMethod("Add"), so renaming it breaks
        // every recorder. Lua's arguments arrive converted to long and object.
        Calls.Add(new KeyValuePair<long, object>(id, data));
    }

    public List<T> Of<T>(long id)
    {
        // Filters on both the id and the runtime type: a wrong T gives an empty list instead of a
        // cast exception.
        return Calls.Where(c => c.Key == id && c.Value is T).Select(c => (T)c.Value).ToList();
    }
}

/// <summary>
/// Shared by the core tests: a gate stand-in, fresh sessions, accounts and teams, and the restore of
/// every global a test may change. Each test's sessions are kicked and the room set back to waiting
/// with the plain room script when it ends.
/// </summary>
public abstract class CoreTestBase : IDisposable
{
    /// <summary>
    /// Shared by all test classes. It numbers accounts so no two tests log in the same account.
    /// </summary>
    static int s_next;
    /// <summary>
    /// Starts at 20, so the first team handed out is 21. Every test gets teams whose seats no
    /// earlier test took.
    /// </summary>
    static int s_team = 20;

    /// <summary>
    /// Collects what the server sends toward the gate. Drain reads it, and the Sent helpers filter
    /// by session and protocol.
    /// </summary>
    protected readonly NewGameService m_gate;
    /// <summary>
    /// Every session this test opened through Connect. Dispose kicks them all.
    /// </summary>
    readonly List<int> m_sessions = new List<int>();

    /// <summary>
    /// These initializers run before the constructor body and the test. They capture the globals as
    /// the previous test left them, for Dispose to write back.
    /// </summary>
    readonly string m_wifi_name = Common.g_wifi_name, m_wifi_password = Common.g_wifi_password;
    readonly byte m_lock_seat = Common.g_lock_seat, m_team_player_num = Common.g_team_player_num;
    readonly string m_curr_match = Common.g_curr_match, m_token_for_gm = Common.g_token_for_gm, m_svr_name = Common.g_svr_name;
    readonly long m_cd1 = Common.Room_CountDown_1, m_cd2 = Common.Room_CountDown_2, m_cd3 = Common.Room_CountDown_3;
    readonly string m_gtoken = GameSystemManagerConfig.GToken;
    readonly HttpHandler m_http;

    protected CoreTestBase()
    {
        TestServer.Run(0.02);
        // Captured so a test that swaps the HTTP handler gets the original back in Dispose.
        m_http = NewGameMgr.Instance.m_http_handler;
        m_gate = TestServer.NewGateSink();
        // Only a room left outside Wait gets the extra Wait command and its 0.05 s run.
        if (Room.CurrInstance.m_curState != e_Room_StateType.ers_Wait)
            SetWait();
    }

    public virtual void Dispose()
    {
        foreach (int s in m_sessions)
            NewGameMgr.Instance.KickUser(s, false);
        Common.g_wifi_name = m_wifi_name;
        Common.g_wifi_password = m_wifi_password;
        Common.g_lock_seat = m_lock_seat;
        Common.g_team_player_num = m_team_player_num;
        Common.g_curr_match = m_curr_match;
        Common.g_token_for_gm = m_token_for_gm;
        Common.g_svr_name = m_svr_name;
        Common.Room_CountDown_1 = m_cd1;
        Common.Room_CountDown_2 = m_cd2;
        Common.Room_CountDown_3 = m_cd3;
        GameSystemManagerConfig.GToken = m_gtoken;
        NewGameMgr.Instance.m_http_handler = m_http;
        // After Wait, the room's Main.lua is run again in the same Lua state. This overwrites
        // handlers replaced by Record and functions replaced by ReLoad_Script.
        SetWait();
        Room.CurrInstance.m_rooom.m_lua.DoString(File.ReadAllText("lua/S0Scene0/Main.lua"));
    }

    static void SetWait()
    {
        ToGameSvr_GMCommandEvent wait = new ToGameSvr_GMCommandEvent();
        wait.command = "_GSRoom_Wait_";
        // The command is queued on the room directly, with no session or client message, and 0.05
        // s of updates lets the room process it.
        Room.CurrInstance.m_commands.Enqueue(wait);
        TestServer.Run(0.05);
    }

    protected static string NewAccount(string prefix)
    {
        // For example, the first call overall with "client_" gives "client_t5_1". Interlocked
        // keeps numbers unique if tests run on several threads.
        return prefix + "t5_" + Interlocked.Increment(ref s_next);
    }

    /// <summary>
    /// A team no other test sat in, so its seats are free.
    /// </summary>
    protected static sbyte NewTeam()
    {
        return (sbyte)Interlocked.Increment(ref s_team);
    }

    protected int Connect()
    {
        // Registered so Dispose kicks the session even if the test fails early.
        int s = TestServer.Connect();
        m_sessions.Add(s);
        return s;
    }

    protected static User UserOf(int session)
    {
        // Null once the session has no user, which the logout and heartbeat tests wait for.
        return NewGameMgr.Instance.FindUser_ByNetworkSession(session);
    }

    protected List<BaseEvent> Drain()
    {
        return TestServer.Drain(m_gate);
    }

    protected static void Send(int session, int protoID, S1ProtoBase msg)
    {
        TestServer.SendS1(session, protoID, msg);
        // 0.05 s of updates lets the handler run before the caller asserts on its effects.
        TestServer.Run(0.05);
    }

    protected int SendLogin(string account, sbyte team = 0, uint tid = 0)
    {
        int s = Connect();
        // Clients log in with team 0 and tid 0. The password and hash are fixed for every test
        // login.
        Send(s, S1ProtoDef.ID_S1ProtoLoginReq, new S1ProtoLoginReq { account = account, password = "pw", hash = 1, teamid = team, tid = tid });
        return s;
    }

    /// <summary>
    /// A client account, logged in and in the hall.
    /// </summary>
    protected int LoginClient(string account = null)
    {
        int s = SendLogin(account ?? NewAccount("client_"));
        // Login finishes over later updates, so this waits until the user reaches the hall.
        Assert.True(TestServer.RunUntil(() => UserOf(s).m_data.m_curr_location == e_Role_Location.ecl_Hall));
        return s;
    }

    /// <summary>
    /// An s0unit account, logged in, seated in the team and ready in the room.
    /// </summary>
    protected int LoginRobot(sbyte team, uint tid = 1, string account = null)
    {
        int s = SendLogin(account ?? NewAccount("s0unit_robot_"), team, tid);
        // Unlike LoginClient, this waits until the user is both ready and in the room, the state
        // the server reaches after this login.
        Assert.True(TestServer.RunUntil(() => UserOf(s).m_data.m_ready_state == 1 && UserOf(s).m_data.m_curr_location == e_Role_Location.ecl_Room));
        return s;
    }

    /// <summary>
    /// A GM command as a client sends it; the room runs it within the following updates.
    /// </summary>
    protected static void Gm(int session, string command, string pars = "")
    {
        TestServer.SendS1(session, S1ProtoDef.ID_S1ProtoGMCommandReq, new S1ProtoGMCommandReq { command = command, pars = pars });
        // Twice Send's run time, so commands that the room queues and processes on its next update
        // have finished by the time Gm returns.
        TestServer.Run(0.1);
    }

    /// <summary>
    /// Replaces the script's function (id, data) with one that records its calls.
    /// </summary>
    protected static LuaRecorder Record(ScriptObject script, string function = "Room_ProcessEvent")
    {
        LuaRecorder rec = new LuaRecorder();
        // The recorder is exposed to Lua as t5_record. The function is then redefined to forward
        // its two arguments, replacing the script's own handler until Main.lua is reloaded.
        script.m_lua.RegisterFunction("t5_record", rec, typeof(LuaRecorder).GetMethod("Add"));
        script.m_lua.DoString("function " + function + "(id, data) t5_record(id, data) end");
        return rec;
    }

    protected static List<T> Sent<T>(List<BaseEvent> events, int session, int protoID) where T : S1ProtoBase, new()
    {
        return TestServer.S1Sent<T>(events, session, protoID);
    }

    protected static bool RemoveSent(List<BaseEvent> events, int session)
    {
        // True if the server told the gate to close this session.
        return events.OfType<ToGateSvr_RemoveSessionEvent>().Any(e => e.network_session == session);
    }
}

public class ServerCoreTests : CoreTestBase
{
    [Fact]
    public void S1Login_ClientGoesToHall_ScriptGetsEvent10002()
    {
        // Recording starts before the login so the 10002 event is captured.
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        string client = NewAccount("client_");
        int c = LoginClient(client);
        // The Drain also returns the constructor's and login's other traffic. Filtering by session
        // and protocol picks out the one ack.
        S1ProtoLoginAck ack = Sent<S1ProtoLoginAck>(Drain(), c, S1ProtoDef.ID_S1ProtoLoginAck).Single();
        Assert.Equal(e_LoginAck_ResultType.elrt_成功, ack.resultID);
        // The uid is derived from the account name by Common.BuildUID.
        Assert.Equal(Common.BuildUID(client), ack.uid);
        Assert.Equal(e_Role_Location.ecl_Hall, UserOf(c).m_data.m_curr_location);
        Assert.Equal(new[] { ack.uid }, rec.Of<S1_LOGIN_USER_EVENT>(10002).Select(e => e.uid));
    }

    [Fact]
    public void S1Login_ShortAccountAndSecondLoginWithinASecond_Refused()
    {
        int s = SendLogin("abc");
        Assert.Equal(e_LoginAck_ResultType.elrt_账号长度不符, Sent<S1ProtoLoginAck>(Drain(), s, S1ProtoDef.ID_S1ProtoLoginAck).Single().resultID);
        // m_login_time stays -1 for every refused login.
        Assert.Equal(-1, UserOf(s).m_data.m_login_time);

        // Again on the same session, then the same account on another session.
        string account = NewAccount("client_");
        int t = SendLogin(account);
        // A second login on the same session within a second, even for another account, gets the
        // second result. The session keeps its first account.
        Send(t, S1ProtoDef.ID_S1ProtoLoginReq, new S1ProtoLoginReq { account = NewAccount("client_"), hash = 1 });
        // The same account from a new session within the same second gets that result too, and the
        // new session stays logged out.
        int u = SendLogin(account);
        List<BaseEvent> sent = Drain();
        Assert.Equal(new[] { e_LoginAck_ResultType.elrt_成功, e_LoginAck_ResultType.elrt_操作太频繁 },
            Sent<S1ProtoLoginAck>(sent, t, S1ProtoDef.ID_S1ProtoLoginAck).Select(a => a.resultID).ToArray());
        Assert.Equal(e_LoginAck_ResultType.elrt_操作太频繁, Sent<S1ProtoLoginAck>(sent, u, S1ProtoDef.ID_S1ProtoLoginAck).Single().resultID);
        Assert.Equal(account, UserOf(t).m_data.m_account);
        Assert.Equal(-1, UserOf(u).m_data.m_login_time);
    }

    [Fact]
    public void ReLogin_MovesTheRoomUserToTheNewSession_UnknownOrShortAccountRefused()
    {
        sbyte team = NewTeam();
        string account = NewAccount("s0unit_robot_");
        // The robot is first in a fresh team, so it sits in seat 0.
        int old = LoginRobot(team, 1, account);
        User u = UserOf(old);
        int now = Connect();
        Drain();

        Send(now, S1ProtoDef.ID_S1ProtoReLoginReq, new S1ProtoReLoginReq { account = account });
        // Extra time so the relogin's room notify has gone out before draining.
        TestServer.Run(0.6);
        List<BaseEvent> sent = Drain();
        S1ProtoReLoginAck ack = Sent<S1ProtoReLoginAck>(sent, now, S1ProtoDef.ID_S1ProtoReLoginAck).Single();
        Assert.Equal(e_LoginAck_ResultType.elrt_成功, ack.resultID);
        Assert.Equal(u.m_data.m_uid, ack.uid);
        Assert.Equal(Common.g_wifi_name, ack.wifi_name);
        // The same User object now belongs to the new session. The old session has no user, has
        // left the room list, and the gate is told to close it.
        Assert.Same(u, UserOf(now));
        Assert.Null(UserOf(old));
        Assert.True(Room.CurrInstance.m_users.IsExistInCurr(now));
        Assert.False(Room.CurrInstance.m_users.IsExistInCurr(old));
        Assert.True(RemoveSent(sent, old));
        S1ProtoReLoginRoomNotify notify = Sent<S1ProtoReLoginRoomNotify>(sent, now, S1ProtoDef.ID_S1ProtoReLoginRoomNotify).Single();
        Assert.Equal(u.m_data.m_uid, notify.self_uid);
        Assert.Equal(team, notify.self_teamId);
        Assert.Equal(0, notify.self_seatIndex);
        Assert.Contains(u.m_data.m_uid, notify.players_uid);

        int x = Connect();
        Send(x, S1ProtoDef.ID_S1ProtoReLoginReq, new S1ProtoReLoginReq { account = NewAccount("client_") });
        Send(x, S1ProtoDef.ID_S1ProtoReLoginReq, new S1ProtoReLoginReq { account = "abc" });
        // An account that never logged in and a too-short account get the two results, in that
        // order.
        Assert.Equal(new[] { e_LoginAck_ResultType.elrt_之前并未在线, e_LoginAck_ResultType.elrt_账号长度不符 },
            Sent<S1ProtoReLoginAck>(Drain(), x, S1ProtoDef.ID_S1ProtoReLoginAck).Select(a => a.resultID).ToArray());
    }

    [Fact]
    public void Logout_AcksNotifiesStandsUpAndClosesTheSession_NotBeforeLoginNorForAnotherAccount()
    {
        int s = Connect();
        Send(s, S1ProtoDef.ID_S1ProtoLogoutReq, new S1ProtoLogoutReq { account = NewAccount("client_") });
        // Logging out without having logged in gets no ack.
        Assert.Empty(Sent<S1ProtoLogoutAck>(Drain(), s, S1ProtoDef.ID_S1ProtoLogoutAck));

        string account = NewAccount("s0unit_robot_");
        int r = LoginRobot(NewTeam(), 1, account);
        ulong uid = UserOf(r).m_data.m_uid;
        int c = LoginClient();
        Send(c, S1ProtoDef.ID_S1ProtoLogoutReq, new S1ProtoLogoutReq { account = account });
        TestServer.Run(0.3);
        // A logout naming another user's account gets no ack even after 0.3 s.
        Assert.Empty(Sent<S1ProtoLogoutAck>(Drain(), c, S1ProtoDef.ID_S1ProtoLogoutAck));
        Send(r, S1ProtoDef.ID_S1ProtoLogoutReq, new S1ProtoLogoutReq { account = account });
        List<BaseEvent> sent = Drain();
        Assert.Equal(1, Sent<S1ProtoLogoutAck>(sent, r, S1ProtoDef.ID_S1ProtoLogoutAck).Single().resultID);
        Assert.Equal(uid, Sent<S1ProtoLogoutNotify>(sent, r, S1ProtoDef.ID_S1ProtoLogoutNotify).Single().uid);
        // The owner's logout is acked and notified with the uid, and the user is stood up at once
        // (team -1). Removal and session close come over later updates.
        Assert.Equal(-1, UserOf(r).m_data.m_team_id);

        Assert.True(TestServer.RunUntil(() => UserOf(r) == null));
        Assert.True(RemoveSent(Drain(), r));
    }

    [Fact]
    public void HeartBeat_RestartsItsTimer_RemovedSessionArmsTheKillTimer_WhichKicks()
    {
        int s = LoginClient();
        User u = UserOf(s);
        // Ticking 100 moves the heartbeat timer away from its start. A heartbeat must bring its
        // value back above USER_TIMER_STEP_HEART_BEAT - 1.
        u.m_timer_heart_beat.Tick(100);
        Send(s, S1ProtoDef.ID_S1ProtoHeartBeatReq, new S1ProtoHeartBeatReq());
        Assert.True(u.m_timer_heart_beat.m_tick_curr_value > User.USER_TIMER_STEP_HEART_BEAT - 1);

        ToGameSvr_RemoveSessionEvent removed = new ToGameSvr_RemoveSessionEvent();
        removed.network_session = s;
        // The gate's remove-session event is posted straight to the game service.
        TestServer.Game.PostEvent(-1, removed);
        TestServer.Run(0.05);
        // Losing the session starts the kill timer and does not kick the user at once.
        Assert.True(u.m_timer_kill.isInit());

        // Run the hour out at once: the user is kicked and the gate told to close the session.
        Drain();
        u.m_timer_kill.Tick(3600f);
        Assert.True(TestServer.RunUntil(() => UserOf(s) == null));
        Assert.True(RemoveSent(Drain(), s));
    }

    [Fact]
    public void EnterAndLeaveRoom_MoveTheUserBetweenHallAndRoom_RefusedWhenNotLoggedInOrNotThere()
    {
        int n = Connect();
        Send(n, S1ProtoDef.ID_S1ProtoEnterRoomReq, new S1ProtoEnterRoomReq());
        // Not logged in: no ack.
        Assert.Empty(Sent<S1ProtoEnterRoomAck>(Drain(), n, S1ProtoDef.ID_S1ProtoEnterRoomAck));

        int s = LoginClient();
        ulong uid = UserOf(s).m_data.m_uid;
        Send(s, S1ProtoDef.ID_S1ProtoEnterRoomReq, new S1ProtoEnterRoomReq());
        Assert.True(TestServer.RunUntil(() => UserOf(s).m_data.m_curr_location == e_Role_Location.ecl_Room));
        TestServer.Run(0.05);
        List<BaseEvent> sent = Drain();
        S1ProtoEnterRoomAck enter = Sent<S1ProtoEnterRoomAck>(sent, s, S1ProtoDef.ID_S1ProtoEnterRoomAck).Single();
        Assert.Equal(e_EnterRoomAck_ResultType.eert_Success, enter.resultID);
        Assert.Equal(uid, enter.uid);
        Assert.Contains(uid, Sent<S1ProtoEnterRoomNotify>(sent, s, S1ProtoDef.ID_S1ProtoEnterRoomNotify).Select(e => e.uid));
        // Entering the room takes the user off the hall list.
        Assert.False(GSHall.Instance.m_users.IsExistInCurr(s));

        // A second user in the room receives the leave notify.
        int other = LoginRobot(NewTeam());
        Drain();
        Send(s, S1ProtoDef.ID_S1ProtoLeaveRoomReq, new S1ProtoLeaveRoomReq());
        Assert.True(TestServer.RunUntil(() => UserOf(s).m_data.m_curr_location == e_Role_Location.ecl_Hall));
        sent = Drain();
        Assert.Equal(e_LeaveRoomAck_ResultType.elrt_Success, Sent<S1ProtoLeaveRoomAck>(sent, s, S1ProtoDef.ID_S1ProtoLeaveRoomAck).Single().resultID);
        S1ProtoLeaveRoomNotify left = Sent<S1ProtoLeaveRoomNotify>(sent, other, S1ProtoDef.ID_S1ProtoLeaveRoomNotify).Single();
        Assert.Equal(uid, left.uid);
        // The notify tells the others where the leaving user went.
        Assert.Equal(e_Role_Location.ecl_Hall, left.willgo);

        Send(s, S1ProtoDef.ID_S1ProtoLeaveRoomReq, new S1ProtoLeaveRoomReq());
        // Leaving again from the hall gets no ack.
        Assert.Empty(Sent<S1ProtoLeaveRoomAck>(Drain(), s, S1ProtoDef.ID_S1ProtoLeaveRoomAck));
    }

    [Fact]
    public void SetTeam_SeatsTheUser_TakenSeatFullTeamLockedSeatAndBadTeamRefused()
    {
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        // team and other are two fresh teams, and b sits in a third one.
        sbyte team = NewTeam(), other = NewTeam();
        int a = LoginRobot(team);
        int b = LoginRobot(NewTeam());
        ulong uid = UserOf(a).m_data.m_uid;
        Drain();

        Send(a, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = other, seatIndex = 2 });
        List<BaseEvent> sent = Drain();
        S1ProtoSetTeamAck ack = Sent<S1ProtoSetTeamAck>(sent, a, S1ProtoDef.ID_S1ProtoSetTeamAck).Single();
        Assert.Equal(new object[] { 1, other, (sbyte)2 }, new object[] { ack.resultID, ack.teamID, ack.seatIndex });
        S1ProtoSetTeamNotify notify = Sent<S1ProtoSetTeamNotify>(sent, b, S1ProtoDef.ID_S1ProtoSetTeamNotify).Single();
        Assert.Equal(new object[] { uid, other, (sbyte)2 }, new object[] { notify.uid, notify.teamID, notify.seatIndex });
        // The seat table is indexed [team, seat] and holds the uid, with 0 for an empty seat, so
        // a's old seat is freed.
        Assert.Equal(uid, Room.CurrInstance.m_seats[other, 2]);
        Assert.Equal(0ul, Room.CurrInstance.m_seats[team, 0]);
        Assert.Contains(rec.Of<S1_SETTEAM_USER_EVENT>(10004), e => e.uid == uid && e.team_id == other);

        // Seat 2 of other belongs to a, which gives -15.
        Send(b, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = other, seatIndex = 2 });
        Common.g_team_player_num = 1;
        // With one player per team and a already in other, b's request gives -13.
        Send(b, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = other, seatIndex = -1 });
        // a can still move within the full team, because it is its only member.
        Send(a, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = other, seatIndex = 3 });
        Common.g_team_player_num = 4;
        Common.g_lock_seat = 1;
        // Locked seats give -11. The limit goes back to 4 first so the lock is the only reason.
        Send(b, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = other, seatIndex = -1 });
        Common.g_lock_seat = 0;
        // Team 100 is out of range and gives -3.
        Send(b, S1ProtoDef.ID_S1ProtoSetTeamReq, new S1ProtoSetTeamReq { teamID = 100, seatIndex = -1 });
        sent = Drain();
        // SetTeam answers refusals with negative result codes. SetTid and SetReady below send no
        // ack at all.
        Assert.Equal(new[] { -15, -13, -11, -3 }, Sent<S1ProtoSetTeamAck>(sent, b, S1ProtoDef.ID_S1ProtoSetTeamAck).Select(x => x.resultID));
        // The only user of the full team moves to another of its seats.
        ack = Sent<S1ProtoSetTeamAck>(sent, a, S1ProtoDef.ID_S1ProtoSetTeamAck).Single();
        Assert.Equal(new object[] { 1, (sbyte)3 }, new object[] { ack.resultID, ack.seatIndex });
        Assert.NotEqual(other, UserOf(b).m_data.m_team_id);
    }

    [Fact]
    public void SetTidAndSetReady_UpdateAndNotify_RefusedOutOfRoomLockedOrBadState()
    {
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        int a = LoginRobot(NewTeam());
        ulong uid = UserOf(a).m_data.m_uid;
        Drain();

        Send(a, S1ProtoDef.ID_S1ProtoSetTidReq, new S1ProtoSetTidReq { tid = 77 });
        Send(a, S1ProtoDef.ID_S1ProtoSetReadyReq, new S1ProtoSetReadyReq { state = 0 });
        List<BaseEvent> sent = Drain();
        S1ProtoSetTidAck tid = Sent<S1ProtoSetTidAck>(sent, a, S1ProtoDef.ID_S1ProtoSetTidAck).Single();
        Assert.Equal(new object[] { 1, 77u }, new object[] { tid.resultID, tid.tid });
        S1ProtoSetTidNotify tidNotify = Sent<S1ProtoSetTidNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetTidNotify).Single();
        Assert.Equal(new object[] { uid, 77u }, new object[] { tidNotify.uid, tidNotify.tid });
        Assert.Equal(1, Sent<S1ProtoSetReadyAck>(sent, a, S1ProtoDef.ID_S1ProtoSetReadyAck).Single().resultID);
        S1ProtoSetReadyNotify readyNotify = Sent<S1ProtoSetReadyNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetReadyNotify).Single();
        Assert.Equal(new object[] { uid, (byte)0 }, new object[] { readyNotify.uid, readyNotify.state });
        Assert.Equal(77u, UserOf(a).m_data.m_tid);
        Assert.Equal(0, UserOf(a).m_data.m_ready_state);
        Assert.Contains(rec.Of<S1_SETTID_USER_EVENT>(10005), e => e.uid == uid && e.tid == 77);
        Assert.Contains(rec.Of<S1_SETREADY_USER_EVENT>(10006), e => e.uid == uid && e.ready_state == 0);

        // A ready state other than 0 or 1, a tid while the seats are locked, and a tid from the hall.
        Send(a, S1ProtoDef.ID_S1ProtoSetReadyReq, new S1ProtoSetReadyReq { state = 2 });
        Common.g_lock_seat = 1;
        // A tid change while seats are locked is dropped.
        Send(a, S1ProtoDef.ID_S1ProtoSetTidReq, new S1ProtoSetTidReq { tid = 78 });
        Common.g_lock_seat = 0;
        int h = LoginClient();
        // A tid sent from the hall is dropped.
        Send(h, S1ProtoDef.ID_S1ProtoSetTidReq, new S1ProtoSetTidReq { tid = 79 });
        sent = Drain();
        Assert.Empty(Sent<S1ProtoSetReadyAck>(sent, a, S1ProtoDef.ID_S1ProtoSetReadyAck));
        Assert.Empty(Sent<S1ProtoSetTidAck>(sent, a, S1ProtoDef.ID_S1ProtoSetTidAck));
        Assert.Empty(Sent<S1ProtoSetTidAck>(sent, h, S1ProtoDef.ID_S1ProtoSetTidAck));
        Assert.Equal(77u, UserOf(a).m_data.m_tid);
        Assert.Equal(0, UserOf(a).m_data.m_ready_state);
    }

    [Fact]
    public void SetTokenSetSvrInfo_AckAfterLogin_SvrStateAndUserState_Answer()
    {
        int n = Connect();
        Send(n, S1ProtoDef.ID_S1ProtoSetTokenReq, new S1ProtoSetTokenReq { token = "t5-token" });
        Send(n, S1ProtoDef.ID_S1ProtoSvrStateReq, new S1ProtoSvrStateReq());
        List<BaseEvent> sent = Drain();
        Assert.Empty(Sent<S1ProtoSetTokenAck>(sent, n, S1ProtoDef.ID_S1ProtoSetTokenAck));
        // Before login, SetToken gets no ack and changes nothing, while SvrState still answers.
        Assert.NotEqual("t5-token", Common.g_token_for_gm);
        S1ProtoSvrStateAck state = Sent<S1ProtoSvrStateAck>(sent, n, S1ProtoDef.ID_S1ProtoSvrStateAck).Single();
        Assert.Equal(e_Room_StateType.ers_Wait, state.state);
        Assert.Equal(0, state.is_pause);
        Assert.Equal(Common.g_curr_match, state.curr_match);

        string account = NewAccount("client_");
        int s = LoginClient(account);
        Send(s, S1ProtoDef.ID_S1ProtoSetTokenReq, new S1ProtoSetTokenReq { token = "t5-token" });
        Send(s, S1ProtoDef.ID_S1ProtoSetSvrInfoReq, new S1ProtoSetSvrInfoReq { svr_name = "t5-server" });
        Send(s, S1ProtoDef.ID_S1ProtoUserStateReq, new S1ProtoUserStateReq { account = account });
        Send(s, S1ProtoDef.ID_S1ProtoUserStateReq, new S1ProtoUserStateReq { account = NewAccount("client_") });
        sent = Drain();
        Assert.Equal(1, Sent<S1ProtoSetTokenAck>(sent, s, S1ProtoDef.ID_S1ProtoSetTokenAck).Single().resultID);
        Assert.Equal("t5-token", Common.g_token_for_gm);
        Assert.Equal(1, Sent<S1ProtoSetSvrInfoAck>(sent, s, S1ProtoDef.ID_S1ProtoSetSvrInfoAck).Single().resultID);
        Assert.Equal("t5-server", Common.g_svr_name);
        // online is 1 for the logged-in account and 0 for an account never seen.
        Assert.Equal(new[] { 1, 0 }, Sent<S1ProtoUserStateAck>(sent, s, S1ProtoDef.ID_S1ProtoUserStateAck).Select(a => a.online));
    }

    [Fact]
    public void S0Login_ShortNameRefused()
    {
        int t = Connect();
        // client_name is a fixed 16-byte field, so "abc" is copied in and the rest stays zero.
        byte[] name = new byte[16];
        Encoding.UTF8.GetBytes("abc").CopyTo(name, 0);
        TestServer.SendS0(t, S0ProtoDef.LoginClientReq, new ClientLoginReq { client_name = name, user_id = (byte)NewTeam() });
        TestServer.Run(0.6);
        Assert.Empty(TestServer.S0Sent<ClientLoginAck>(Drain(), t, S0ProtoDef.LoginClientAck));
        // The short name gets no ack after 0.6 s and the user stays at the gate.
        Assert.Equal(e_Role_Location.ecl_Gate, UserOf(t).m_data.m_curr_location);
    }

    [Fact]
    public void Room_CountDown1To2To3_ThenPostsTheStartCommand()
    {
        int a = LoginRobot(NewTeam());
        int gm = LoginClient();
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        // Short countdowns (2, 1 and 1) let the whole run finish within the limit of 8 passed to
        // RunUntil.
        Common.Room_CountDown_1 = 2;
        Common.Room_CountDown_2 = 1;
        Common.Room_CountDown_3 = 1;
        Drain();

        Gm(gm, "_GSRoom_CountDown_1_");
        List<e_Room_StateType> states = new List<e_Room_StateType> { Room.CurrInstance.m_curState };
        Assert.True(TestServer.RunUntil(() =>
        {
            // Only changes are appended, so the list is the sequence of distinct states seen while
            // polling.
            if (states.Last() != Room.CurrInstance.m_curState)
                states.Add(Room.CurrInstance.m_curState);
            return Room.CurrInstance.m_curState == e_Room_StateType.ers_Playing;
        }, 8));
        // No state is skipped on the way from CountDown1 to Playing.
        Assert.Equal(new[] { e_Room_StateType.ers_CountDown1, e_Room_StateType.ers_CountDown2, e_Room_StateType.ers_CountDown3, e_Room_StateType.ers_Playing }, states.ToArray());
        // Each second of the countdown: 1 while in CountDown1, then 0.
        Assert.Equal(new byte[] { 1, 0, 0, 0 },
            Sent<S1ProtoPlayerCommand_UserInput_Notify>(Drain(), a, S1ProtoDef.ID_S1ProtoPlayerCommand_UserInput_Notify).Select(n => n.value));
        // At the end of CountDown3 the room starts the game by posting _GSRoom_Start_Game_ as a GM
        // command, which its script sees as event 10011.
        Assert.Contains(rec.Of<EventGMCommand>(10011), e => e.command == Common.CSharpStr_to_LuaStr("_GSRoom_Start_Game_"));
    }

    [Fact]
    public void Room_BroadcastsWifiAndStateOnceASecond_WifiOnlyWhenNamed()
    {
        int a = LoginRobot(NewTeam());
        Common.g_wifi_name = "t5-wifi";
        Common.g_wifi_password = "t5-pass";
        TestServer.Run(1.0);
        // The first second is discarded so the 2.2 s window starts part way into the cycle. That
        // window holds 2 or 3 broadcasts.
        Drain();
        TestServer.Run(2.2);
        List<BaseEvent> sent = Drain();
        List<S1ProtoSetWifiInfoNotify> wifi = Sent<S1ProtoSetWifiInfoNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetWifiInfoNotify);
        List<S1ProtoRoomStateNotify> state = Sent<S1ProtoRoomStateNotify>(sent, a, S1ProtoDef.ID_S1ProtoRoomStateNotify);
        Assert.InRange(wifi.Count, 2, 3);
        Assert.All(wifi, w => Assert.Equal(new[] { "t5-wifi", "t5-pass" }, new[] { w.wifi_name, w.wifi_password }));
        // Each wifi notify is paired with a room state notify.
        Assert.Equal(wifi.Count, state.Count);
        Assert.All(state, r => Assert.Equal(e_Room_StateType.ers_Wait, r.state));

        Common.g_wifi_name = "";
        TestServer.Run(1.2);
        sent = Drain();
        // An empty wifi name stops the wifi notify, while the state notify goes on.
        Assert.Empty(Sent<S1ProtoSetWifiInfoNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetWifiInfoNotify));
        Assert.NotEmpty(Sent<S1ProtoRoomStateNotify>(sent, a, S1ProtoDef.ID_S1ProtoRoomStateNotify));
    }
}
