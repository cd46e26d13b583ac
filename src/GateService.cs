using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using DotNetty.Buffers;
using DotNetty.Codecs;
using DotNetty.Transport.Bootstrapping;
using DotNetty.Transport.Channels;
using DotNetty.Transport.Channels.Sockets;

/// <summary>
/// The gate, service 0: TCP listeners for S1 (Common.S1_TCP_PORT_CLIENT) and S0
/// (Common.S0_TCP_PORT_CLIENT) clients, turning connections and frames into events for the game
/// service and its send/remove events back into bytes on the connections.
///
/// To the game service (GAME_SVR_ID), in order per connection:
/// - ToGameSvr_AddSessionEvent on connect (network_session: a new id, never 0);
/// - ToGameSvr_RecvProtoEvent per whole frame: S1 -> s1cheader (S1ProtoHeader), s1cbody (byte[]);
///   S0 -> s0cheader (ProtoClientHeader), s0cbody (ClientLoginReq for LoginClientReq,
///   ClientHeartBeatData for ClientHeartBeat, else byte[]);
/// - ToGameSvr_RemoveSessionEvent once the connection is closed (by either side).
///
/// Send contract (ToGateSvr_SendProtoEvent, network_session set):
/// - s1cheader != null: writes s1cheader.Pack (11 bytes), then s1cbody (byte[]) if not null.
/// - else s0cheader != null: writes the marshaled ProtoClientHeader (4 bytes), then, unless
///   s0cbodyflag is 0 or s0cbody is null, the body: a byte[] as is, any other object marshaled
///   (ProtoManager.StructToBytes).
/// - The headers are written as given: the sender sets dataLen / datalen to the body's length.
/// - A frame goes only to a connection of its own protocol (S1 port / S0 port): the room broadcasts
///   S1 messages to its S0 users too, and those would break the S0 client's framing; they are skipped.
/// ToGateSvr_RemoveSessionEvent closes that session's connection (a RemoveSession follows as above).
/// An unknown session is logged and skipped.
/// </summary>
public class GateService : NewGameService
{
    public const int S1_MAX_BODY = 1 << 20;

    private static int s_lastSession = 0;

    // S0 bodies decoded to a struct, by protoid.
    public static Dictionary<int, Type> s_s0BodyTypes = new Dictionary<int, Type>
    {
        { S0ProtoDef.LoginClientReq, typeof(ClientLoginReq) },
        { S0ProtoDef.ClientHeartBeat, typeof(ClientHeartBeatData) },
    };

    public IPAddress m_listenIp;
    public int m_s1Port;
    public int m_s0Port;
    public IChannel m_s1Listener;
    public IChannel m_s0Listener;
    public ConcurrentDictionary<int, IChannel> m_sessions = new ConcurrentDictionary<int, IChannel>();

    private MultithreadEventLoopGroup m_bossGroup;
    private MultithreadEventLoopGroup m_workerGroup;

    /// <summary>
    /// Port 0 picks a free port (see m_s1Listener / m_s0Listener.LocalAddress after Start).
    /// </summary>
    public GateService(IPAddress listenIp = null, int s1Port = Common.S1_TCP_PORT_CLIENT, int s0Port = Common.S0_TCP_PORT_CLIENT)
        : base(GATE_SVR_ID)
    {
        m_listenIp = listenIp ?? IPAddress.Any;
        m_s1Port = s1Port;
        m_s0Port = s0Port;
        AddEvent(EventDef.ToGateSvr_SendProto, new Action<ToGateSvr_SendProtoEvent>(OnSendProto), false);
        AddEvent(EventDef.ToGateSvr_RemoveSession, new Action<ToGateSvr_RemoveSessionEvent>(OnRemoveSession), false);
    }

    /// <summary>
    /// Binds both listeners; returns once they accept connections.
    /// </summary>
    public void Start()
    {
        m_bossGroup = new MultithreadEventLoopGroup(1);
        m_workerGroup = new MultithreadEventLoopGroup();
        m_s1Listener = Listen(m_s1Port, false);
        m_s0Listener = Listen(m_s0Port, true);
        Shell.LogSuc_Debug(LogType.Log_Other, 0, "gate listening on {0} (S1) and {1} (S0)", m_s1Listener.LocalAddress, m_s0Listener.LocalAddress);
    }

    IChannel Listen(int port, bool s0)
    {
        ServerBootstrap b = new ServerBootstrap()
            .Group(m_bossGroup, m_workerGroup)
            .Channel<TcpServerSocketChannel>()
            .ChildOption(ChannelOption.TcpNodelay, true)
            .ChildHandler(new ActionChannelInitializer<ISocketChannel>(ch =>
            {
                // Length field: S1 dataLen (uint at 7), S0 datalen (ushort at 2), little-endian.
                if (s0)
                    ch.Pipeline.AddLast(new LengthFieldBasedFrameDecoder(ByteOrder.LittleEndian, 4 + ushort.MaxValue, 2, 2, 0, 0, true));
                else
                    ch.Pipeline.AddLast(new LengthFieldBasedFrameDecoder(ByteOrder.LittleEndian, S1ProtoHeader.HEADER_SIZE + S1_MAX_BODY, 7, 4, 0, 0, true));
                ch.Pipeline.AddLast(new GateSessionHandler(this, s0));
            }));
        return b.BindAsync(new IPEndPoint(m_listenIp, port)).Result;
    }

    public static int NewSession()
    {
        int id = Interlocked.Increment(ref s_lastSession);
        while (id == 0)
            id = Interlocked.Increment(ref s_lastSession);
        return id;
    }

    void OnSendProto(ToGateSvr_SendProtoEvent ev)
    {
        IChannel ch;
        if (!m_sessions.TryGetValue(ev.network_session, out ch))
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "gate send: unknown session {0}, skipped", ev.network_session);
            return;
        }
        bool s0Conn = ch.Parent == m_s0Listener;
        byte[] bytes;
        if (ev.s1cheader != null)
        {
            if (s0Conn)
                return;
            ByteBuffer buf = new ByteBuffer();
            ((S1ProtoHeader)ev.s1cheader).Pack(buf);
            if (ev.s1cbody != null)
                buf.WriteBytes((byte[])ev.s1cbody);
            bytes = buf.ToBytes();
        }
        else if (ev.s0cheader != null)
        {
            if (!s0Conn)
                return;
            byte[] head = ProtoManager.StructToBytes(ev.s0cheader);
            byte[] body = (ev.s0cbodyflag == 0 || ev.s0cbody == null) ? new byte[0] : ProtoManager.StructToBytes(ev.s0cbody);
            bytes = new byte[head.Length + body.Length];
            Buffer.BlockCopy(head, 0, bytes, 0, head.Length);
            Buffer.BlockCopy(body, 0, bytes, head.Length, body.Length);
        }
        else
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "gate send: no header, session {0}", ev.network_session);
            return;
        }
        ch.WriteAndFlushAsync(Unpooled.WrappedBuffer(bytes));
    }

    void OnRemoveSession(ToGateSvr_RemoveSessionEvent ev)
    {
        IChannel ch;
        if (!m_sessions.TryGetValue(ev.network_session, out ch))
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "gate remove: unknown session {0}, skipped", ev.network_session);
            return;
        }
        ch.CloseAsync();
    }

    protected override void OnStop()
    {
        if (m_s1Listener != null)
            m_s1Listener.CloseAsync().Wait(2000);
        if (m_s0Listener != null)
            m_s0Listener.CloseAsync().Wait(2000);
        foreach (IChannel ch in m_sessions.Values)
            ch.CloseAsync();
        if (m_bossGroup != null)
            System.Threading.Tasks.Task.WaitAll(new[] {
                m_bossGroup.ShutdownGracefullyAsync(TimeSpan.Zero, TimeSpan.FromSeconds(1)),
                m_workerGroup.ShutdownGracefullyAsync(TimeSpan.Zero, TimeSpan.FromSeconds(1)) }, 3000);
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "gate listeners closed");
    }

    /// <summary>
    /// One per connection; DotNetty calls it on the connection's own thread, so its events are
    /// posted in order.
    /// </summary>
    class GateSessionHandler : ChannelHandlerAdapter
    {
        GateService m_gate;
        bool m_s0;
        int m_session;

        public GateSessionHandler(GateService gate, bool s0)
        {
            m_gate = gate;
            m_s0 = s0;
        }

        public override void ChannelActive(IChannelHandlerContext ctx)
        {
            m_session = NewSession();
            m_gate.m_sessions[m_session] = ctx.Channel;
            ToGameSvr_AddSessionEvent ev = new ToGameSvr_AddSessionEvent();
            ev.network_session = m_session;
            m_gate.PostEvent(GAME_SVR_ID, ev);
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "gate: {0} session {1} from {2}", m_s0 ? "S0" : "S1", m_session, ctx.Channel.RemoteAddress);
            base.ChannelActive(ctx);
        }

        public override void ChannelInactive(IChannelHandlerContext ctx)
        {
            IChannel ch;
            if (m_session != 0 && m_gate.m_sessions.TryRemove(m_session, out ch))
            {
                ToGameSvr_RemoveSessionEvent ev = new ToGameSvr_RemoveSessionEvent();
                ev.network_session = m_session;
                m_gate.PostEvent(GAME_SVR_ID, ev);
                Shell.LogInfo_Debug(LogType.Log_Other, 0, "gate: session {0} closed", m_session);
            }
            base.ChannelInactive(ctx);
        }

        public override void ChannelRead(IChannelHandlerContext ctx, object msg)
        {
            IByteBuffer frame = (IByteBuffer)msg;
            byte[] bytes = new byte[frame.ReadableBytes];
            frame.ReadBytes(bytes);
            frame.Release();

            ToGameSvr_RecvProtoEvent ev = new ToGameSvr_RecvProtoEvent();
            ev.network_session = m_session;
            if (m_s0)
            {
                ProtoClientHeader h = (ProtoClientHeader)ProtoManager.BytesToStruct(bytes, 0, typeof(ProtoClientHeader));
                int hsize = ProtoManager.GetPCHeaderLen();
                object body = null;
                Type t;
                if (s_s0BodyTypes.TryGetValue(h.protoid, out t))
                    body = ProtoManager.BytesToStruct(bytes, hsize, t);
                if (body == null)
                {
                    byte[] raw = new byte[bytes.Length - hsize];
                    Buffer.BlockCopy(bytes, hsize, raw, 0, raw.Length);
                    body = raw;
                }
                ev.s0cheader = h;
                ev.s0cbody = body;
            }
            else
            {
                ByteBuffer buf = new ByteBuffer(bytes);
                ev.s1cheader = new S1ProtoHeader().UnPack(buf);
                ev.s1cbody = buf.ReadBytes(bytes.Length - S1ProtoHeader.HEADER_SIZE);
            }
            m_gate.PostEvent(GAME_SVR_ID, ev);
        }

        public override void ExceptionCaught(IChannelHandlerContext ctx, Exception ex)
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "gate: session {0} error {1}, closing", m_session, ex.Message);
            ctx.CloseAsync();
        }
    }
}
