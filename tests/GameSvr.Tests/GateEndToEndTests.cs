/*
 * Drives whole client sessions through the gate and the shared game service. Each test opens TCP
 * connections, sends S1 or S0 frames built with the protocol's own pack code, and pumps the game
 * loop while polling the sockets until the expected replies arrive. Replies are decoded from
 * everything a connection has received so far, so later checks see earlier messages too. Accounts
 * get a per-process counter suffix so tests do not meet each other's users. Dispose kicks those
 * users and stops the gate, so the next test starts without them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// The server's jobs through the real program: the started game service (TestServer.Game, run on the
/// test thread), a GateService on free ports of 127.0.0.1 on its own thread, and TCP clients.
/// </summary>
[Collection("Services")]
public class GateEndToEndTests : IDisposable
{
    /// <summary>
    /// Shared by all instances and bumped with Interlocked, so each account name is new within the
    /// process.
    /// </summary>
    static int s_account = 0;

    GateService m_gate;
    Thread m_gateThread;
    /// <summary>
    /// Every connection opened here is closed in Dispose, and every account made is kicked there.
    /// </summary>
    List<Conn> m_conns = new List<Conn>();
    List<string> m_accounts = new List<string>();

    public GateEndToEndTests()
    {
        NewGameService game = TestServer.Game;
        // Discards events left in the game's queue by earlier tests so they are not handled during
        // this one.
        while (game.m_eventLoop.GetEvent() != null)
        {
        }
        // Ports 0 let the system pick free ports; Open reads the real ones back from the
        // listeners.
        m_gate = new GateService(IPAddress.Loopback, 0, 0);
        m_gate.Start();
        // Run blocks, so the gate gets its own thread while the game loop stays on the test thread
        // through Pump.
        m_gateThread = new Thread(m_gate.Run);
        m_gateThread.Start();
    }

    /// <summary>
    /// Kicks this test's users (so the room holds none of them), then ends the gate.
    /// </summary>
    public void Dispose()
    {
        // Users are looked up by account, so this also finds one whose connection already closed
        // and who is only waiting on its kill timer.
        foreach (string account in m_accounts)
            foreach (User u in NewGameMgr.Instance.FindUser_ByAccount(account))
            {
                Room.CurrInstance.StandUp(u);
                NewGameMgr.Instance.KickUser(u.m_network_session, true);
            }
        TestServer.Run(0.1);
        foreach (Conn c in m_conns)
            c.m_tcp.Close();
        // Ends the gate's Run loop; the join waits at most 10 s for its thread.
        SelvaVel.Program.PostExitEvent();
        m_gateThread.Join(10000);
        TestServer.Game.RunOnce();
    }

    /// <summary>
    /// One client connection; Poll reads what has arrived without blocking.
    /// </summary>
    class Conn
    {
        public TcpClient m_tcp = new TcpClient();
        public List<byte> m_bytes = new List<byte>();
        public bool m_closed;

        public void Send(byte[] frame)
        {
            m_tcp.GetStream().Write(frame, 0, frame.Length);
        }

        public void Poll()
        {
            byte[] b = new byte[4096];
            try
            {
                // Poll with a zero timeout returns at once, so the loop reads only what has
                // already arrived and never blocks the pump.
                while (!m_closed && m_tcp.Client.Poll(0, SelectMode.SelectRead))
                {
                    int n = m_tcp.Client.Receive(b);
                    // A readable socket that returns 0 bytes has been closed by the other side;
                    // m_closed then stops further reads.
                    if (n == 0)
                        m_closed = true;
                    for (int i = 0; i < n; i++)
                        m_bytes.Add(b[i]);
                }
            }
            catch (SocketException)
            {
                // A reset connection counts as closed too.
                m_closed = true;
            }
        }

        /// <summary>
        /// The S1 messages of one id received so far, unpacked.
        /// </summary>
        public List<T> S1<T>(int protoID) where T : S1ProtoBase, new()
        {
            List<T> found = new List<T>();
            byte[] all = m_bytes.ToArray();
            ByteBuffer buf = new ByteBuffer(all);
            // Re-parses from the first byte on each call. at tracks the offset of the next header,
            // so a trailing partial header or body is left for a later call.
            for (int at = 0; all.Length - at >= S1ProtoHeader.HEADER_SIZE; )
            {
                S1ProtoHeader h = new S1ProtoHeader().UnPack(buf);
                // Stops at a frame whose body has not fully arrived yet.
                if (all.Length - at - S1ProtoHeader.HEADER_SIZE < h.dataLen)
                    break;
                byte[] body = buf.ReadBytes((int)h.dataLen);
                if (h.protoID == protoID)
                    found.Add((T)new T().UnPack(h, new ByteBuffer(body)));
                at += S1ProtoHeader.HEADER_SIZE + body.Length;
            }
            return found;
        }

        /// <summary>
        /// The S0 frames received so far: protoid and body.
        /// </summary>
        public List<KeyValuePair<int, byte[]>> S0()
        {
            List<KeyValuePair<int, byte[]>> found = new List<KeyValuePair<int, byte[]>>();
            byte[] all = m_bytes.ToArray();
            int at = 0;
            // Each S0 frame starts with two ushorts, the id and then the body length. For example,
            // bytes 61,0,4,0 give id 61 and a 4-byte body.
            while (all.Length - at >= 4)
            {
                int id = BitConverter.ToUInt16(all, at);
                int len = BitConverter.ToUInt16(all, at + 2);
                if (all.Length - at - 4 < len)
                    break;
                byte[] body = new byte[len];
                Buffer.BlockCopy(all, at + 4, body, 0, len);
                found.Add(new KeyValuePair<int, byte[]>(id, body));
                at += 4 + len;
            }
            return found;
        }
    }

    Conn Open(bool s0)
    {
        Conn c = new Conn();
        // Picks the S0 or S1 listener and connects to the port it actually bound.
        c.m_tcp.Connect(IPAddress.Loopback, ((IPEndPoint)(s0 ? m_gate.m_s0Listener : m_gate.m_s1Listener).LocalAddress).Port);
        // NoDelay sends each small frame at once instead of holding it back to join with later
        // writes.
        c.m_tcp.NoDelay = true;
        m_conns.Add(c);
        return c;
    }

    /// <summary>
    /// Runs the game loop and reads every client until done holds (5 s at most).
    /// </summary>
    void Pump(Func<bool> done)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (w.ElapsedMilliseconds < 5000)
        {
            // Each pass runs one step of the game loop and then drains every client, so replies
            // caused by that step are seen before done is asked.
            TestServer.Game.RunOnce();
            foreach (Conn c in m_conns)
                c.Poll();
            if (done())
                return;
            Thread.Sleep(5);
        }
        // After 5 s the condition is asked once more, and a false result fails the test.
        Assert.True(done(), "timed out");
    }

    static byte[] S1Frame(int protoID, S1ProtoBase msg)
    {
        ByteBuffer body = new ByteBuffer();
        // The body is packed first because the header's dataLen must hold its length.
        msg.Pack(body);
        byte[] b = body.ToBytes();
        ByteBuffer buf = new ByteBuffer();
        new S1ProtoHeader { protoID = (ushort)protoID, dataLen = (uint)b.Length }.Pack(buf);
        buf.WriteBytes(b);
        return buf.ToBytes();
    }

    static byte[] S0Frame(int protoid, object body)
    {
        // Header and body are marshaled separately and joined header first; datalen is the
        // marshaled body's size.
        byte[] b = ProtoManager.StructToBytes(body);
        byte[] head = ProtoManager.StructToBytes(new ProtoClientHeader { protoid = (ushort)protoid, datalen = (ushort)b.Length });
        byte[] f = new byte[head.Length + b.Length];
        head.CopyTo(f, 0);
        b.CopyTo(f, head.Length);
        return f;
    }

    string NewAccount(string kind)
    {
        string account = kind + "e2e" + Interlocked.Increment(ref s_account);
        m_accounts.Add(account);
        return account;
    }

    /// <summary>
    /// A robot's S1 login in one frame; returns once its set ready is acked.
    /// </summary>
    Conn LoginRobot(string account, sbyte team, uint tid)
    {
        Conn c = Open(false);
        c.Send(S1Frame(S1ProtoDef.ID_S1ProtoLoginReq, new S1ProtoLoginReq { account = account, password = "pw", hash = 1, tid = tid, teamid = team }));
        Pump(() => c.S1<S1ProtoSetReadyAck>(S1ProtoDef.ID_S1ProtoSetReadyAck).Count > 0);
        return c;
    }

    static User OnlyUser(string account)
    {
        // Assert.Single fails if the account has no user or more than one.
        return Assert.Single(NewGameMgr.Instance.FindUser_ByAccount(account));
    }

    [Fact]
    public void RobotLoginIsAckedAndSeatedReadyInTheRoomAndOthersSeeTheNotifies()
    {
        // This client logs in first so that it is in the room to receive the notifies about the
        // second robot.
        Conn other = LoginRobot(NewAccount("s0unit_robot_"), 1, 11);
        string account = NewAccount("s0unit_robot_");
        // The ack check below expects the server's uid to equal BuildUID of the account.
        ulong uid = Common.BuildUID(account);

        Conn robot = LoginRobot(account, 2, 7);
        // Waits for other's ready notify about the robot before the remaining replies are read.
        Pump(() => other.S1<S1ProtoSetReadyNotify>(S1ProtoDef.ID_S1ProtoSetReadyNotify).Exists(n => n.uid == uid));

        S1ProtoLoginAck ack = Assert.Single(robot.S1<S1ProtoLoginAck>(S1ProtoDef.ID_S1ProtoLoginAck));
        Assert.Equal(e_LoginAck_ResultType.elrt_成功, ack.resultID);
        Assert.Equal(uid, ack.uid);
        S1ProtoSetTeamAck team = Assert.Single(robot.S1<S1ProtoSetTeamAck>(S1ProtoDef.ID_S1ProtoSetTeamAck));
        Assert.True(team.seatIndex >= 0);

        User u = OnlyUser(account);
        Assert.Contains(u, Room.CurrInstance.GetUsers());
        Assert.Equal(e_Role_Location.ecl_Room, u.m_data.m_curr_location);
        // Team 2 and tid 7 come from the login request and the seat from the team ack. Ready state
        // 1 was set although only a login frame was sent.
        Assert.Equal(new object[] { (sbyte)2, team.seatIndex, 7u, (byte)1 },
                     new object[] { u.m_data.m_team_id, u.m_data.m_seat_index, u.m_data.m_tid, u.m_data.m_ready_state });

        Assert.Contains(other.S1<S1ProtoEnterRoomNotify>(S1ProtoDef.ID_S1ProtoEnterRoomNotify), n => n.uid == uid);
        Assert.Contains(other.S1<S1ProtoSetTeamNotify>(S1ProtoDef.ID_S1ProtoSetTeamNotify), n => n.uid == uid && n.teamID == 2 && n.seatIndex == team.seatIndex);
        Assert.Contains(other.S1<S1ProtoSetTidNotify>(S1ProtoDef.ID_S1ProtoSetTidNotify), n => n.uid == uid && n.tid == 7);
        Assert.Contains(other.S1<S1ProtoSetReadyNotify>(S1ProtoDef.ID_S1ProtoSetReadyNotify), n => n.uid == uid && n.state == 1);
    }

    [Fact]
    public void S0LoginAndHeartBeatAreAnswered()
    {
        string account = NewAccount("s0pc_");
        Conn c = Open(true);
        // The 16-byte client_name holds the account in UTF-8, padded with zeros. client_version 3
        // and user_id 5 come back as the user's tid and team id, as checked at the end.
        ClientLoginReq login = new ClientLoginReq { client_name = new byte[16], client_version = 3, user_id = 5 };
        Encoding.UTF8.GetBytes(account).CopyTo(login.client_name, 0);
        c.Send(S0Frame(S0ProtoDef.LoginClientReq, login));
        // The heartbeat is answered with the clientid echoed as a one-byte body.
        c.Send(S0Frame(S0ProtoDef.ClientHeartBeat, new ClientHeartBeatData { clientid = 42 }));

        // Waits only for the login ack; the heartbeat ack is looked up afterwards in the same
        // received bytes.
        Pump(() => c.S0().Exists(f => f.Key == S0ProtoDef.LoginClientAck));

        List<KeyValuePair<int, byte[]>> frames = c.S0();
        Assert.Contains(frames, f => f.Key == S0ProtoDef.ClientHeartBeatAck && f.Value.Length == 1 && f.Value[0] == 42);
        byte[] ack = frames.Find(f => f.Key == S0ProtoDef.LoginClientAck).Value;
        // The ack body is unmarshaled into ClientLoginAck, and its result must be 0.
        Assert.Equal(0u, ((ClientLoginAck)ProtoManager.BytesToStruct(ack, 0, typeof(ClientLoginAck))).result);
        User u = OnlyUser(account);
        Assert.Equal(e_Role_Location.ecl_Room, u.m_data.m_curr_location);
        Assert.Equal(new object[] { (sbyte)5, 3u }, new object[] { u.m_data.m_team_id, u.m_data.m_tid });
    }

    [Fact]
    public void DisconnectArmsTheKillTimerAndAGMKickClosesTheConnection()
    {
        // A logged-in client that leaves stays known, its kill timer armed for 3600 s.
        string leaving = NewAccount("s0unit_robot_");
        Conn left = LoginRobot(leaving, 3, 1);
        User lu = OnlyUser(leaving);
        // The kill timer is not armed while the client is connected.
        Assert.False(lu.m_timer_kill.isInit());
        left.m_tcp.Close();
        // Removed so Pump stops polling it and Dispose does not close it again.
        m_conns.Remove(left);
        // Pumps until the server has seen the disconnect and armed the timer.
        Pump(() => lu.m_timer_kill.isInit());
        Assert.Equal(new object[] { 3600f, 1L }, new object[] { lu.m_timer_kill.m_tick_value, lu.m_timer_kill.m_tick_count });
        // The user is kept, and it is the same object as before the disconnect.
        Assert.Same(lu, OnlyUser(leaving));

        // GM commands from another client: none before its login; by uid only notifies; by team
        // and index kicks.
        string account = NewAccount("s0unit_robot_");
        ulong uid = Common.BuildUID(account);
        Conn robot = LoginRobot(account, 4, 1);
        sbyte seat = Assert.Single(robot.S1<S1ProtoSetTeamAck>(S1ProtoDef.ID_S1ProtoSetTeamAck)).seatIndex;
        Conn gm = Open(false);
        // Sent before gm has logged in; the robot is still open at the uid check below, so this
        // command kicked no one.
        gm.Send(S1Frame(S1ProtoDef.ID_S1ProtoGMCommandReq, new S1ProtoGMCommandReq { command = "_GSRoom_Disconnect_By_Index_", pars = "team=4&index=" + seat }));
        // gm then logs in under an ordinary client account.
        gm.Send(S1Frame(S1ProtoDef.ID_S1ProtoLoginReq, new S1ProtoLoginReq { account = NewAccount("client_"), password = "pw", hash = 1 }));
        Pump(() => gm.S1<S1ProtoLoginAck>(S1ProtoDef.ID_S1ProtoLoginAck).Count > 0);
        gm.Send(S1Frame(S1ProtoDef.ID_S1ProtoGMCommandReq, new S1ProtoGMCommandReq { command = "_GSRoom_Disconnect_", pars = "target=" + uid + "&value=1" }));
        Pump(() => robot.S1<S1ProtoPlayerCommand_Disconnect_Notify>(S1ProtoDef.ID_S1ProtoPlayerCommand_Disconnect_Notify).Exists(n => n.uid == uid && n.value == 1));
        // The uid command only notified, so the robot's connection is still open.
        Assert.False(robot.m_closed);

        gm.Send(S1Frame(S1ProtoDef.ID_S1ProtoGMCommandReq, new S1ProtoGMCommandReq { command = "_GSRoom_Disconnect_By_Index_", pars = "team=4&index=" + seat }));
        Pump(() => robot.m_closed);

        // Of the three commands sent, two acks carry result 1: the uid command and the index
        // command sent after login.
        Assert.Equal(2, gm.S1<S1ProtoGMCommandAck>(S1ProtoDef.ID_S1ProtoGMCommandAck).FindAll(a => a.resultID == 1).Count);
        // Before its connection closes, the kicked client gets a logout notify with reason
        // CLIENT_KICKOUT.
        Assert.Contains(robot.S1<S1ProtoLogoutNotify>(S1ProtoDef.ID_S1ProtoLogoutNotify), n => n.uid == uid && n.reason == (short)NetworkStatusCode.CLIENT_KICKOUT);
        // Unlike the plain disconnect above, a kick removes the user at once.
        Assert.Empty(NewGameMgr.Instance.FindUser_ByAccount(account));
        // Only the target is closed; the GM's connection stays open.
        Assert.False(gm.m_closed);
    }
}
