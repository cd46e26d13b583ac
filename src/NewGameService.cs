using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// A service: an EventLoop of its own and a loop that processes the queued events, updates what is
/// registered with it, then sleeps Common.g_sleep_factor microseconds (at least 1 ms), until a
/// ToAll_Exit_Event.
/// Services are found by id: 0 is the gate, GAME_SVR_ID the game service.
/// </summary>
public class NewGameService
{
    public const int GATE_SVR_ID = 0;
    public const int GAME_SVR_ID = 1;

    private static ConcurrentDictionary<int, NewGameService> s_services = new ConcurrentDictionary<int, NewGameService>();

    /// <summary>
    /// The game service, which the game code posts to and hooks its events on.
    /// </summary>
    public static NewGameService CurrInstance;

    public int m_svrId;
    public EventLoop m_eventLoop = new EventLoop();
    public UpdateLoop m_updateLoop = new UpdateLoop();
    public event Action OnUpdate;
    public volatile bool m_running = false;

    private Stopwatch m_watch = new Stopwatch();
    private double m_lastTime = 0;
    private float m_deltaTime = 0;

    public float DeltaTime
    {
        get { return m_deltaTime; }
    }

    public NewGameService(int svrId)
    {
        m_svrId = svrId;
        m_eventLoop.m_SvrID = svrId;
        s_services[svrId] = this;
        if (svrId == GAME_SVR_ID)
            CurrInstance = this;
        AddEvent(EventDef.ToAll_Exit, new Action<ToAll_Exit_Event>(OnExit), false);
    }

    public static NewGameService Find(int svrId)
    {
        NewGameService svc;
        s_services.TryGetValue(svrId, out svc);
        return svc;
    }

    public static NewGameService[] All()
    {
        return new System.Collections.Generic.List<NewGameService>(s_services.Values).ToArray();
    }

    public void AddEvent(int id, Delegate del, bool flag)
    {
        m_eventLoop.AddEvent(id, del);
    }

    public void RemoveEvent(int id, Delegate del)
    {
        m_eventLoop.RemoveEvent(id, del);
    }

    /// <summary>
    /// svrId -1 is this service; an id no service has drops the event with a log line.
    /// </summary>
    public void PostEvent(int svrId, BaseEvent ev)
    {
        NewGameService svc = svrId == -1 ? this : Find(svrId);
        if (svc == null)
        {
            Shell.LogWarning_Debug(LogType.Log_Other, 0, "PostEvent: no service {0}, event {1} dropped", svrId, ev.id);
            return;
        }
        svc.m_eventLoop.PostEvent(ev);
    }

    public void ProcessEvents()
    {
        int count = m_eventLoop.GetEventCount();
        for (int i = 0; i < count; i++)
        {
            BaseEvent ev = m_eventLoop.GetEvent();
            if (ev == null)
                break;
            try
            {
                m_eventLoop.ProcessEvent(ev);
            }
            catch (Exception ex)
            {
                Utility.PrintException(ex.InnerException ?? ex);
            }
        }
    }

    /// <summary>
    /// One pass: events, then the update, with DeltaTime the seconds since the previous pass.
    /// </summary>
    public void RunOnce()
    {
        if (!m_watch.IsRunning)
            m_watch.Start();
        double now = m_watch.Elapsed.TotalSeconds;
        m_deltaTime = (float)(now - m_lastTime);
        m_lastTime = now;

        ProcessEvents();
        try
        {
            m_updateLoop.Update();
            if (OnUpdate != null)
                OnUpdate();
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    public void Run()
    {
        m_running = true;
        while (m_running)
        {
            RunOnce();
            if (m_running)
                Thread.Sleep(Math.Max(1, Common.g_sleep_factor / 1000));
        }
        OnStop();
    }

    protected virtual void OnStop()
    {
    }

    void OnExit(ToAll_Exit_Event ev)
    {
        Shell.LogInfo_Debug(LogType.Log_Other, 0, "service {0} exit", m_svrId);
        m_running = false;
    }
}
