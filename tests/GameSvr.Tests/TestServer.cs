using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as Program.Start joins it, started once for all tests, with a plain service standing
/// in for the gate (service 0) so that what the game sends can be read.
/// </summary>
public static class TestServer
{
    private static NewGameService s_game;
    private static int s_session = 1000;

    public static NewGameService Game
    {
        get
        {
            if (s_game == null)
                s_game = SelvaVel.Program.Start();
            return s_game;
        }
    }

    /// <summary>
    /// A fresh gate stand-in that collects what the game posts to service 0.
    /// </summary>
    public static NewGameService NewGateSink()
    {
        return new NewGameService(NewGameService.GATE_SVR_ID);
    }

    public static void Run(double seconds)
    {
        NewGameService game = Game;
        Stopwatch watch = Stopwatch.StartNew();
        do
        {
            game.RunOnce();
            Thread.Sleep(5);
        } while (watch.Elapsed.TotalSeconds < seconds);
    }

    /// <summary>
    /// Runs the game loop until the condition holds or the time is up; tells whether it holds.
    /// </summary>
    public static bool RunUntil(Func<bool> condition, double maxSeconds = 3)
    {
        NewGameService game = Game;
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.Elapsed.TotalSeconds > maxSeconds)
                return false;
            game.RunOnce();
            Thread.Sleep(5);
        }
        return true;
    }

    public static int Connect()
    {
        ToGameSvr_AddSessionEvent ev = new ToGameSvr_AddSessionEvent();
        ev.network_session = Interlocked.Increment(ref s_session);
        Game.PostEvent(-1, ev);
        Run(0.05);
        return ev.network_session;
    }

    public static void SendS1(int session, int protoID, S1ProtoBase msg, uint sequenceID = 0)
    {
        ByteBuffer body = new ByteBuffer();
        msg.Pack(body);
        byte[] bytes = body.ToBytes();
        S1ProtoHeader header = new S1ProtoHeader();
        header.protoID = (ushort)protoID;
        header.sequenceID = sequenceID;
        header.dataLen = (uint)bytes.Length;
        ToGameSvr_RecvProtoEvent ev = new ToGameSvr_RecvProtoEvent();
        ev.network_session = session;
        ev.s1cheader = header;
        ev.s1cbody = bytes;
        Game.PostEvent(-1, ev);
    }

    public static void SendS0(int session, int protoID, object body)
    {
        ProtoClientHeader header = new ProtoClientHeader();
        header.protoid = (ushort)protoID;
        ToGameSvr_RecvProtoEvent ev = new ToGameSvr_RecvProtoEvent();
        ev.network_session = session;
        ev.s0cheader = header;
        ev.s0cbody = body;
        Game.PostEvent(-1, ev);
    }

    /// <summary>
    /// Every event the game posted to the gate stand-in so far.
    /// </summary>
    public static List<BaseEvent> Drain(NewGameService gate)
    {
        List<BaseEvent> events = new List<BaseEvent>();
        BaseEvent ev;
        while ((ev = gate.m_eventLoop.GetEvent()) != null)
            events.Add(ev);
        return events;
    }

    /// <summary>
    /// The S1 messages of one id sent to one session, unpacked.
    /// </summary>
    public static List<T> S1Sent<T>(List<BaseEvent> events, int session, int protoID) where T : S1ProtoBase, new()
    {
        List<T> found = new List<T>();
        foreach (BaseEvent e in events)
        {
            ToGateSvr_SendProtoEvent send = e as ToGateSvr_SendProtoEvent;
            S1ProtoHeader header = send == null ? null : send.s1cheader as S1ProtoHeader;
            if (header == null || send.network_session != session || header.protoID != protoID)
                continue;
            T msg = new T();
            msg.UnPack(header, new ByteBuffer((byte[])send.s1cbody));
            found.Add(msg);
        }
        return found;
    }

    /// <summary>
    /// The S0 messages of one id sent to one session, their marshaled bodies read back.
    /// </summary>
    public static List<T> S0Sent<T>(List<BaseEvent> events, int session, int protoID) where T : class
    {
        List<T> found = new List<T>();
        foreach (BaseEvent e in events)
        {
            ToGateSvr_SendProtoEvent send = e as ToGateSvr_SendProtoEvent;
            ProtoClientHeader header = send == null ? null : send.s0cheader as ProtoClientHeader;
            if (header == null || send.network_session != session || header.protoid != protoID)
                continue;
            found.Add((T)ProtoManager.BytesToStruct((byte[])send.s0cbody, 0, typeof(T)));
        }
        return found;
    }
}
