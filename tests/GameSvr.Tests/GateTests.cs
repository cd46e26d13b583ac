/*
 * Checks the gate on its own, with the game service's event queue read directly instead of running
 * the game loop. Each test connects raw TCP clients to the S1 or S0 listener and writes hand-built
 * frames, sometimes split or joined across writes. It then takes the events the gate posts to the
 * game, one at a time and in order, with Next. Events for the gate are posted through the game
 * service's PostEvent, and their effect is read back from the client sockets.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// The gate at the event level: a game service's queue is read directly, the gate runs on its own
/// thread with listeners on free ports of 127.0.0.1.
/// </summary>
[Collection("Services")]
public class GateTests : IDisposable
{
    NewGameService m_game;
    GateService m_gate;
    Thread m_gateThread;

    public GateTests()
    {
        m_game = TestServer.Game;
        // Drops events left by earlier tests so Next sees only this test's events.
        while (m_game.m_eventLoop.GetEvent() != null)
        {
        }
        // Ports 0 bind free ports, which S1Port and S0Port read back.
        m_gate = new GateService(IPAddress.Loopback, 0, 0);
        m_gate.Start();
        m_gateThread = new Thread(m_gate.Run);
        m_gateThread.Start();
    }

    public void Dispose()
    {
        // Stops the gate's Run loop, waiting up to 10 s for its thread.
        SelvaVel.Program.PostExitEvent();
        m_gateThread.Join(10000);
    }

    int S1Port { get { return ((IPEndPoint)m_gate.m_s1Listener.LocalAddress).Port; } }
    int S0Port { get { return ((IPEndPoint)m_gate.m_s0Listener.LocalAddress).Port; } }

    /// <summary>
    /// Waits up to 5 s for the next queued event and fails if it is not a T, so events must come in
    /// the order the test expects. A timeout throws with the type's name.
    /// </summary>
    T Next<T>() where T : BaseEvent
    {
        Stopwatch w = Stopwatch.StartNew();
        while (w.ElapsedMilliseconds < 5000)
        {
            BaseEvent ev = m_game.m_eventLoop.GetEvent();
            if (ev != null)
                return Assert.IsType<T>(ev);
            Thread.Sleep(5);
        }
        throw new TimeoutException(typeof(T).Name);
    }

    TcpClient Connect(int port, out int session)
    {
        TcpClient c = new TcpClient();
        c.Connect(IPAddress.Loopback, port);
        c.NoDelay = true;
        // Reads on this client fail after 5 s instead of hanging when an expected frame never
        // comes.
        c.GetStream().ReadTimeout = 5000;
        // Each accepted connection first posts an add-session event with a non-zero session id,
        // which later events and sends refer to.
        session = Next<ToGameSvr_AddSessionEvent>().network_session;
        Assert.NotEqual(0, session);
        return c;
    }

    static byte[] S1Frame(ushort protoID, uint seq, byte[] body)
    {
        ByteBuffer buf = new ByteBuffer();
        // Frames carry protoType 2 and the given sequence id; dataLen is the body length.
        new S1ProtoHeader { protoID = protoID, protoType = 2, sequenceID = seq, dataLen = (uint)body.Length }.Pack(buf);
        buf.WriteBytes(body);
        return buf.ToBytes();
    }

    static byte[] S0Frame(ushort protoid, byte[] body)
    {
        // An S0 frame is a ushort id, a ushort body length and then the body, in BitConverter byte
        // order.
        byte[] f = new byte[4 + body.Length];
        BitConverter.GetBytes(protoid).CopyTo(f, 0);
        BitConverter.GetBytes((ushort)body.Length).CopyTo(f, 2);
        body.CopyTo(f, 4);
        return f;
    }

    static byte[] ReadExactly(Stream s, int n)
    {
        byte[] b = new byte[n];
        // Read may return fewer bytes than asked for, so it loops. A 0 return means the peer
        // closed, which fails the test.
        for (int got = 0; got < n; )
        {
            int r = s.Read(b, got, n - got);
            Assert.True(r > 0, "connection closed");
            got += r;
        }
        return b;
    }

    [Fact]
    public void S1FramesSplitAndJoinedArriveWholeAndInOrder()
    {
        int session;
        using (TcpClient c = Connect(S1Port, out session))
        {
            NetworkStream s = c.GetStream();
            byte[] f1 = S1Frame(1001, 7, new byte[] { 1, 2, 3, 4, 5 });
            s.Write(f1, 0, 6);      // header split mid-way
            s.Flush();
            // The pause lets the gate read the partial header on its own before the rest arrives.
            Thread.Sleep(100);
            s.Write(f1, 6, f1.Length - 6);
            byte[] f2 = S1Frame(1002, 8, new byte[] { 9 });
            byte[] f3 = S1Frame(1003, 9, new byte[0]);
            byte[] joined = new byte[f2.Length + f3.Length];
            f2.CopyTo(joined, 0);
            f3.CopyTo(joined, f2.Length);
            // f2 and f3 go out in one write, so the gate has to split two frames out of one read;
            // f3 has an empty body.
            s.Write(joined, 0, joined.Length);

            ushort[] ids = { 1001, 1002, 1003 };
            byte[][] bodies = { new byte[] { 1, 2, 3, 4, 5 }, new byte[] { 9 }, new byte[0] };
            for (int i = 0; i < 3; i++)
            {
                ToGameSvr_RecvProtoEvent ev = Next<ToGameSvr_RecvProtoEvent>();
                S1ProtoHeader h = Assert.IsType<S1ProtoHeader>(ev.s1cheader);
                Assert.Equal(session, ev.network_session);
                Assert.Equal(ids[i], h.protoID);
                Assert.Equal(2, h.protoType);
                // Sequence ids 7, 8 and 9 come back unchanged, showing the frames kept their
                // order.
                Assert.Equal((uint)(7 + i), h.sequenceID);
                Assert.Equal((uint)bodies[i].Length, h.dataLen);
                Assert.Equal(bodies[i], Assert.IsType<byte[]>(ev.s1cbody));
                Assert.Null(ev.s0cheader);
            }
        }
    }

    [Fact]
    public void S0FramesArriveWithHeaderAndBody()
    {
        int session;
        using (TcpClient c = Connect(S0Port, out session))
        {
            NetworkStream s = c.GetStream();
            byte[] f1 = S0Frame(999, new byte[] { 4, 5, 6 });
            byte[] f2 = S0Frame((ushort)S0ProtoDef.LoginClientReq, new byte[22]);
            // Three bytes stop short of the 4-byte header.
            s.Write(f1, 0, 3);
            s.Flush();
            Thread.Sleep(100);
            byte[] rest = new byte[f1.Length - 3 + f2.Length];
            Buffer.BlockCopy(f1, 3, rest, 0, f1.Length - 3);
            f2.CopyTo(rest, f1.Length - 3);
            // The rest of f1 and all of f2 arrive in one write.
            s.Write(rest, 0, rest.Length);

            ToGameSvr_RecvProtoEvent ev = Next<ToGameSvr_RecvProtoEvent>();
            ProtoClientHeader h = Assert.IsType<ProtoClientHeader>(ev.s0cheader);
            Assert.Equal(session, ev.network_session);
            Assert.Equal(999, h.protoid);
            Assert.Equal(3, h.datalen);
            Assert.Equal(new byte[] { 4, 5, 6 }, Assert.IsType<byte[]>(ev.s0cbody));
            Assert.Null(ev.s1cheader);

            // LoginClientReq's body is a ClientLoginReq.
            ev = Next<ToGameSvr_RecvProtoEvent>();
            Assert.Equal(S0ProtoDef.LoginClientReq, ((ProtoClientHeader)ev.s0cheader).protoid);
            // ClientLoginReq is looked up by name in the gate's assembly; if there is no such
            // type, the body is expected raw as byte[].
            Type login = typeof(GateService).Assembly.GetType("ClientLoginReq") ?? typeof(byte[]);
            Assert.IsType(login, ev.s0cbody);
        }
    }

    [Fact]
    public void SendProtoEventWritesTheFrameToThatSession()
    {
        int s1, s0;
        using (TcpClient c1 = Connect(S1Port, out s1))
        using (TcpClient c0 = Connect(S0Port, out s0))
        {
            // Unknown session: skipped, the gate goes on.
            ToGateSvr_SendProtoEvent ev = new ToGateSvr_SendProtoEvent();
            ev.network_session = 123456789;
            ev.s1cheader = new S1ProtoHeader();
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);

            ev = new ToGateSvr_SendProtoEvent();
            ev.network_session = s1;
            ev.s1cheader = new S1ProtoHeader { protoID = 2001, protoType = 2, sequenceID = 5, dataLen = 3 };
            ev.s1cbody = new byte[] { 7, 8, 9 };
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);
            byte[] expect = S1Frame(2001, 5, new byte[] { 7, 8, 9 });
            // The frame on c1 matches one built locally from the same fields and body, so the gate
            // kept going after the unknown session.
            Assert.Equal(expect, ReadExactly(c1.GetStream(), expect.Length));

            // S0: a marshaled body, a byte[] body, and body flag 0 (header alone).
            ev = new ToGateSvr_SendProtoEvent();
            ev.network_session = s0;
            ev.s0cheader = new ProtoClientHeader { protoid = 61, datalen = 4 };
            ev.s0cbody = new ProtoClientHeader { protoid = 0x0201, datalen = 0x0403 };
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);
            ev = new ToGateSvr_SendProtoEvent();
            ev.network_session = s0;
            ev.s0cheader = new ProtoClientHeader { protoid = 62, datalen = 1 };
            ev.s0cbody = new byte[] { 0xAA };
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);
            ev = new ToGateSvr_SendProtoEvent();
            ev.network_session = s0;
            ev.s0cheader = new ProtoClientHeader { protoid = 63, datalen = 0 };
            ev.s0cbody = new byte[] { 0xBB };
            ev.s0cbodyflag = 0;
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);
            // 61,0,4,0 is the first header. The marshaled body gives 1,2,3,4, since protoid 0x0201
            // and datalen 0x0403 are written low byte first. 62,0,1,0 and 0xAA follow. The last
            // frame is only 63,0,0,0, its 0xBB body left out by flag 0.
            expect = new byte[] { 61, 0, 4, 0, 1, 2, 3, 4, 62, 0, 1, 0, 0xAA, 63, 0, 0, 0 };
            Assert.Equal(expect, ReadExactly(c0.GetStream(), expect.Length));
        }
    }

    [Fact]
    public void RemoveSessionClosesAndEitherSideClosingPostsRemoveSession()
    {
        int kicked, leaving;
        using (TcpClient c1 = Connect(S1Port, out kicked))
        using (TcpClient c2 = Connect(S0Port, out leaving))
        {
            ToGateSvr_RemoveSessionEvent ev = new ToGateSvr_RemoveSessionEvent();
            ev.network_session = kicked;
            m_game.PostEvent(NewGameService.GATE_SVR_ID, ev);
            // Read returning 0 means the gate closed the connection.
            Assert.Equal(0, c1.GetStream().Read(new byte[1], 0, 1));
            // The gate also reports the kicked session back to the game as removed.
            Assert.Equal(kicked, Next<ToGameSvr_RemoveSessionEvent>().network_session);

            // A client closing on its own posts the same event for its session.
            c2.Close();
            Assert.Equal(leaving, Next<ToGameSvr_RemoveSessionEvent>().network_session);
        }
    }

    [Fact]
    public void PostExitEventEndsTheGateAndClosesTheListeners()
    {
        int port = S1Port;
        SelvaVel.Program.PostExitEvent();
        Assert.True(m_gateThread.Join(10000));
        Assert.False(m_gate.m_s1Listener.Open);
        Assert.False(m_gate.m_s0Listener.Open);
        // With the listener closed, connecting to its old port is refused.
        Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
    }
}
