/*
 * Holds the game side's state: users by network session and a TimerMgr that Update advances.
 * Outgoing messages become ToGateSvr_SendProto events, with the header's length set to the body's
 * byte count. Init must run after the game service exists, because it hooks received packets and
 * GM commands through NewGameService.CurrInstance. A received packet goes to its session's user
 * queue. A GM command is routed by obj_name to the room, the match script or global settings.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The game side's users by network session, its timers, the sending of S1 and S0 messages to the
/// gate, and the routing of received packets and GM commands.
/// </summary>
public class NewGameMgr
{
    private static NewGameMgr s_instance;
    /// <summary>
    /// Created on first access.
    /// </summary>
    public static NewGameMgr Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new NewGameMgr();
            return s_instance;
        }
    }

    /// <summary>
    /// Keyed by network session. AddUser overwrites an existing entry for the same session.
    /// </summary>
    public Dictionary<int, User> m_users = new Dictionary<int, User>();
    public Dictionary<long, long> m_ddosLimit = new Dictionary<long, long>();
    public HttpHandler m_http_handler;
    private TimerMgr m_timers = new TimerMgr();

    private NewGameMgr()
    {
    }

    public void Init()
    {
        NewGameService.CurrInstance.AddEvent(EventDef.ToGameSvr_RecvProto, new Action<ToGameSvr_RecvProtoEvent>(OnRecvProto), false);
        NewGameService.CurrInstance.AddEvent(EventDef.ToGameSvr_GMCommand, new Action<ToGameSvr_GMCommandEvent>(OnGMCommand), false);
    }

    public void Update()
    {
        m_timers.Update();
    }

    public void AddTimer(int timerID, float delay, long callcount, Delegate callback)
    {
        m_timers.AddTimer(timerID, delay, callcount, callback);
    }

    public void AddTimer(int timerID, float delay, long callcount, TimerCallBack callback)
    {
        m_timers.AddTimer(timerID, delay, callcount, callback);
    }

    public void AddUser(User u)
    {
        m_users[u.m_network_session] = u;
    }

    public void RemoveUser(int network_session)
    {
        m_users.Remove(network_session);
    }

    public User FindUser_ByNetworkSession(int network_session)
    {
        User u;
        m_users.TryGetValue(network_session, out u);
        return u;
    }

    public List<User> FindUser_ByAccount(string account)
    {
        List<User> users = new List<User>();
        foreach (User u in m_users.Values)
        {
            if (u.m_data.m_account == account)
                users.Add(u);
        }
        return users;
    }

    /// <summary>
    /// Takes the user out of wherever it is and forgets it; with closeSession the gate is asked to
    /// close the session after the delay.
    /// </summary>
    public void KickUser(int network_session, bool closeSession, float delay = 0)
    {
        // Even with no user for the session, a close request is still sent when closeSession is
        // set.
        User u = FindUser_ByNetworkSession(network_session);
        if (u != null)
        {
            // Leaves the container named by the user's current location. Other locations only drop
            // the user from m_users.
            switch (u.m_data.m_curr_location)
            {
                case e_Role_Location.ecl_Gate: GSGate.Instance.Leave(u); break;
                case e_Role_Location.ecl_Hall: GSHall.Instance.Leave(u); break;
                case e_Role_Location.ecl_Room: Room.CurrInstance.Leave(u); break;
                case e_Role_Location.ecl_Match: Match.CurrInstance.Leave(u); break;
            }
            RemoveUser(network_session);
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "KickUser account = {0} session: {1}", u.m_data.m_account, network_session);
        }
        if (!closeSession)
            return;
        ToGateSvr_RemoveSessionEvent ev = new ToGateSvr_RemoveSessionEvent();
        ev.network_session = network_session;
        if (delay <= 0)
        {
            NewGameService.CurrInstance.PostEvent(NewGameService.GATE_SVR_ID, ev);
            return;
        }
        // This is a one-shot timer (callcount 1). The event is built now and posted to the gate
        // when the delay ends.
        AddTimer(-1, delay, 1, (timerID, callcount) =>
        {
            NewGameService.CurrInstance.PostEvent(NewGameService.GATE_SVR_ID, ev);
            return 1;
        });
    }

    public void KickAllUser(bool closeSession)
    {
        // Iterates a copy of the keys, because KickUser removes entries and a Dictionary cannot
        // change during enumeration.
        foreach (int network_session in new List<int>(m_users.Keys))
            KickUser(network_session, closeSession);
    }

    public void SendS1Proto(User u, int protoID, S1ProtoBase proto)
    {
        ByteBuffer body = new ByteBuffer();
        proto.Pack(body);
        byte[] bytes = body.ToBytes();
        S1ProtoHeader header = new S1ProtoHeader();
        // Narrowed to ushort, so protoID 65536 is sent as 0. The gate writes this header, then the
        // body bytes.
        header.protoID = (ushort)protoID;
        header.dataLen = (uint)bytes.Length;

        ToGateSvr_SendProtoEvent ev = new ToGateSvr_SendProtoEvent();
        ev.network_session = u.m_network_session;
        ev.s1cheader = header;
        ev.s1cbody = bytes;
        NewGameService.CurrInstance.PostEvent(NewGameService.GATE_SVR_ID, ev);
    }

    /// <summary>
    /// The body is a marshaled struct, or bytes as they are.
    /// </summary>
    public void SendS0Proto(User u, int protoID, object proto, byte bodyflag = 1)
    {
        // Any body is marshaled to bytes here. The gate writes a byte[] body as it is.
        byte[] bytes = ProtoManager.StructToBytes(proto);
        ProtoClientHeader header = new ProtoClientHeader();
        header.protoid = (ushort)protoID;
        // datalen is a ushort, so a 70000-byte body would be recorded as 4464.
        header.datalen = (ushort)bytes.Length;

        ToGateSvr_SendProtoEvent ev = new ToGateSvr_SendProtoEvent();
        ev.network_session = u.m_network_session;
        ev.s0cheader = header;
        ev.s0cbody = bytes;
        // With bodyflag 0, the gate writes only the header.
        ev.s0cbodyflag = bodyflag;
        NewGameService.CurrInstance.PostEvent(NewGameService.GATE_SVR_ID, ev);
    }

    void OnRecvProto(ToGameSvr_RecvProtoEvent ev)
    {
        User u = FindUser_ByNetworkSession(ev.network_session);
        if (u == null)
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "RecvProto: no user for session {0}", ev.network_session);
            return;
        }
        // Packets are queued on the user rather than handled here.
        u.EnqueuePacket(ev);
    }

    void OnGMCommand(ToGameSvr_GMCommandEvent ev)
    {
        if (ev.obj_name == "Room")
        {
            // Room commands wait in the room's own queue.
            Room.CurrInstance.m_commands.Enqueue(ev);
        }
        else if (ev.obj_name == "Match")
        {
            ToScript_GMCommand_Event e = new ToScript_GMCommand_Event();
            e.command = ev.command;
            // Only pars0 is passed to the script. pars1 is read only for the Global wifi command.
            e.pars = ev.pars0;
            e.user = ev.user;
            NewGameService.CurrInstance.PostEvent(-1, e);
        }
        else if (ev.obj_name == "Global")
        {
            // Commands are matched by substring, so any command containing "_set_wifi_info_" sets
            // the wifi values.
            if (ev.command.Contains("_set_wifi_info_"))
            {
                Common.g_wifi_name = ev.pars1["wifi_name"];
                Common.g_wifi_password = ev.pars1["wifi_password"];
                // The new wifi values are also posted to the game service itself, together with
                // the requesting user.
                ToGameSvr_SetWifiInfoEvent e = new ToGameSvr_SetWifiInfoEvent();
                e.wifi_name = Common.g_wifi_name;
                e.wifi_password = Common.g_wifi_password;
                e.user = ev.user;
                NewGameService.CurrInstance.PostEvent(-1, e);
            }
            else if (ev.command.Contains("_test_"))
            {
                m_http_handler.Test_PBToJson();
            }
        }
    }
}
