/*
 * Tests the server's building blocks with xUnit: the XML config loader and its token write-back,
 * the event queue's ordering, overflow and dispatch, the staged object manager, the keyframe time
 * axis, the countdown timer and three timer managers, the two-key dictionary and the update loop.
 * The config tests share one temp file per test and reload the shipped config on dispose, because
 * the settings are static. The timer-manager tests first step the game service so that DeltaTime
 * is not zero. The time-axis tests capture the axis's progress by listening to Trace output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

/// <summary>
/// GameSystemManagerConfig on temp files; each test ends by loading the shipped config again.
/// </summary>
public class ConfigTests : IDisposable
{
    /// <summary>
    /// Path.GetTempFileName creates an empty file; xUnit builds a new instance for each test, so
    /// each test gets its own file.
    /// </summary>
    readonly string m_file = Path.GetTempFileName();

    public void Dispose()
    {
        File.Delete(m_file);
        // Every test here changes the static config, so the shipped settings are restored
        // afterwards.
        GameSystemManagerConfig.LoadConfig("GameSystemManagerConfig.xml");
    }

    void Load(string tags)
    {
        // Wraps the tags in a root element, so each test writes only the settings it needs.
        File.WriteAllText(m_file, "<config>" + tags + "</config>");
        GameSystemManagerConfig.LoadConfig(m_file);
    }

    [Fact]
    public void LoadConfig_ReadsTheTags_AndAMissingFileOrTagKeepsTheValues()
    {
        // The token appears twice, nested under x first and then at the top level; together with
        // the mixed-case TRUE, this pins how lookup and bool parsing behave.
        Load("<gameSystem value=\"http://127.0.0.1:1/gs\" /><scene value=\"S0Scene3\" /><sleep_factor value=\"250\" />" +
             "<lua_encrypted value=\"TRUE\" /><hms_ip value=\"127.0.0.1:8080\" /><x><token value=\"deep\" /></x><token value=\"top\" />");
        Assert.Equal("http://127.0.0.1:1/gs", GameSystemManagerConfig.GSUrl);
        Assert.Equal("S0Scene3", GameSystemManagerConfig.Scene);
        Assert.Equal(250, GameSystemManagerConfig.SleepFactor);
        Assert.True(GameSystemManagerConfig.LuaEncrypted);
        Assert.Equal("127.0.0.1:8080", GameSystemManagerConfig.HmsIP);
        Assert.Equal("deep", GameSystemManagerConfig.GToken);   // the first match in the whole document

        // A missing file is expected not to throw and to leave every setting as the last load set
        // it.
        GameSystemManagerConfig.LoadConfig(m_file + ".missing");
        Assert.Equal("S0Scene3", GameSystemManagerConfig.Scene);
        Assert.Equal("http://127.0.0.1:1/gs", GameSystemManagerConfig.GSUrl);

        // a tag without value clears its setting, an absent tag keeps it, a bad hms_ip clears it
        Load("<gameSystem /><hms_ip value=\"127.0.0.1:99999\" />");
        // Cleared means the empty string, not null.
        Assert.Equal("", GameSystemManagerConfig.GSUrl);
        Assert.Equal("S0Scene3", GameSystemManagerConfig.Scene);
        // 99999 is above the 65535 port limit checked in the next test, so the address is
        // rejected.
        Assert.Equal("", GameSystemManagerConfig.HmsIP);
    }

    [Fact]
    public void LoadConfig_ABadSleepFactorThrows_AndTheLaterSettingsAreNotApplied()
    {
        // Scene is expected to be applied but lua_encrypted is not, even though it comes first in
        // the file: the loader applies scene before sleep_factor fails and lua_encrypted only
        // after it.
        Assert.Throws<FormatException>(() => Load("<lua_encrypted value=\"true\" /><scene value=\"S0Scene4\" /><sleep_factor value=\"fast\" />"));
        Assert.Equal("S0Scene4", GameSystemManagerConfig.Scene);
        Assert.False(GameSystemManagerConfig.LuaEncrypted);
        // An empty value is expected to be rejected with FormatException, not read as false.
        Assert.Throws<FormatException>(() => Load("<lua_encrypted value=\"\" />"));
    }

    [Fact]
    public void IsValidIpWithPort_TakesAnIPv4AddressWithAnOptionalPortUpTo65535()
    {
        Assert.True(GameSystemManagerConfig.IsValidIpWithPort("192.168.1.20"));
        Assert.True(GameSystemManagerConfig.IsValidIpWithPort("192.168.1.20:65535"));
        // 65535 passes and 65536 fails, so the port bound is inclusive; a trailing colon with no
        // port, three octets and a host name all fail.
        Assert.False(GameSystemManagerConfig.IsValidIpWithPort("192.168.1.20:65536"));
        Assert.False(GameSystemManagerConfig.IsValidIpWithPort("192.168.1.256"));
        Assert.False(GameSystemManagerConfig.IsValidIpWithPort("192.168.1:80"));
        Assert.False(GameSystemManagerConfig.IsValidIpWithPort("192.168.1.20:"));
        Assert.False(GameSystemManagerConfig.IsValidIpWithPort("host:80"));
    }

    [Fact]
    public void SetGameTokenConfig_WritesTheTokenBackIntoTheFile()
    {
        Load("<scene value=\"S0Scene5\" /><token value=\"old\" />");
        // A 32-character token is expected to take effect in memory at once and also to be written
        // into the file.
        GameSystemManagerConfig.SetGameTokenConfig(m_file, "0123456789abcdefghijklmnopqrstuv");
        Assert.Equal("0123456789abcdefghijklmnopqrstuv", GameSystemManagerConfig.GToken);
        // Clearing the token first proves that the reload reads it from the file and not from
        // memory; the scene tag must survive the rewrite.
        GameSystemManagerConfig.GToken = "";
        GameSystemManagerConfig.LoadConfig(m_file);
        Assert.Equal("0123456789abcdefghijklmnopqrstuv", GameSystemManagerConfig.GToken);
        Assert.Equal("S0Scene5", GameSystemManagerConfig.Scene);
    }

    [Fact]
    public void SetGameTokenConfig_ChangesOnlyTheTokenInMemory_WhenTheFileIsMissingHasNoTokenOrIsBroken()
    {
        // The write-back must not create a missing file.
        GameSystemManagerConfig.SetGameTokenConfig(m_file + ".missing", "t1");
        Assert.Equal("t1", GameSystemManagerConfig.GToken);
        Assert.False(File.Exists(m_file + ".missing"));

        // One file has no token element and the other is not well-formed XML; in both cases the
        // file must stay unchanged and no exception may escape.
        foreach (string text in new[] { "<config><scene value=\"S0Scene0\" /></config>", "<config><token value=\"x\">" })
        {
            File.WriteAllText(m_file, text);
            GameSystemManagerConfig.SetGameTokenConfig(m_file, "t2");
            Assert.Equal("t2", GameSystemManagerConfig.GToken);
            Assert.Equal(text, File.ReadAllText(m_file));
        }
    }
}

public class EventLoopTests
{
    /// <summary>
    /// Records the SendRedisEvent call that ProcessEvent makes, so its place after the handlers can
    /// be checked.
    /// </summary>
    class RedisEvent : BaseEvent
    {
        public List<string> log;
        public RedisEvent(List<string> l) : base(7) { log = l; }
        public override void SendRedisEvent() { log.Add("redis"); }
    }

    [Fact]
    public void PostAndPostAtHead_HeadPostsComeFirstNewestFirst_ThenNormalPostsInOrder()
    {
        EventLoop loop = new EventLoop();
        loop.PostEvent(new BaseEvent(1));
        loop.PostEvent(new BaseEvent(2));
        // Head posts go in front of the queue and in front of each other, so 4, posted last, is
        // taken first.
        loop.PostEventAtHead(new BaseEvent(3));
        loop.PostEventAtHead(new BaseEvent(4));
        Assert.Equal(4, loop.GetEventCount());
        Assert.Equal(4, loop.TryPeekEvent().id);
        List<int> ids = new List<int>();
        BaseEvent ev;
        while ((ev = loop.GetEvent()) != null)
            ids.Add(ev.id);
        Assert.Equal(new[] { 4, 3, 1, 2 }, ids);
    }

    [Fact]
    public void FullQueue_DropsTheOldestNormalEvent_ThenTheNewestHeadEvent_OrTheNewNormalEvent()
    {
        EventLoop loop = new EventLoop();
        // This is the oldest normal event, so it is the one expected to be dropped when the queue
        // overflows.
        loop.PostEvent(new ToGameSvr_AddSessionEvent());
        for (int i = 1; i < EventLoop.MAX_QUE_EVENT_NUM; i++)
            loop.PostEvent(new BaseEvent(1));
        // The queue is at MAX, so posting 2 drops AddSession and posting 3 at the head drops the
        // oldest 1; that leaves MAX-2 ones plus 2 and 3.
        loop.PostEvent(new BaseEvent(2));
        loop.PostEventAtHead(new BaseEvent(3));
        Assert.Equal(EventLoop.MAX_QUE_EVENT_NUM, loop.GetEventCount());
        Dictionary<int, int> counts = loop.Dump();
        Assert.False(counts.ContainsKey(EventDef.ToGameSvr_AddSession));
        Assert.Equal(EventLoop.MAX_QUE_EVENT_NUM - 2, counts[1]);

        loop = new EventLoop();
        for (int i = 0; i < EventLoop.MAX_QUE_EVENT_NUM; i++)
            loop.PostEventAtHead(new BaseEvent(i));
        // No normal event is queued that could be dropped, so the new normal event -1 is
        // discarded.
        loop.PostEvent(new BaseEvent(-1));
        // The newest head event, MAX-1, makes room for -2, so MAX-2 is taken right after -2.
        loop.PostEventAtHead(new BaseEvent(-2));
        Assert.Equal(EventLoop.MAX_QUE_EVENT_NUM, loop.GetEventCount());
        Assert.Equal(-2, loop.GetEvent().id);
        Assert.Equal(EventLoop.MAX_QUE_EVENT_NUM - 2, loop.GetEvent().id);
        Assert.False(loop.Dump().ContainsKey(-1));
    }

    [Fact]
    public void ProcessEvent_RunsTheHandlersInOrderThenSendRedisEvent_AndSkipsNullOrUnhookedEvents()
    {
        EventLoop loop = new EventLoop();
        List<string> log = new List<string>();
        Action<RedisEvent> a = e => e.log.Add("a");
        Action<RedisEvent> b = e => e.log.Add("b");
        loop.AddEvent(7, a);
        loop.AddEvent(7, b);
        // Handlers run in the order they were added, and SendRedisEvent runs after them.
        loop.ProcessEvent(new RedisEvent(log));
        Assert.Equal(new[] { "a", "b", "redis" }, log);

        log.Clear();
        loop.RemoveEvent(7, a);
        loop.ProcessEvent(new RedisEvent(log));
        Assert.Equal(new[] { "b", "redis" }, log);

        log.Clear();
        loop.RemoveEvent(7, b);
        Assert.Empty(loop.GetAllDelegates());
        // With no handlers left for id 7, and for a null event, nothing runs, not even
        // SendRedisEvent.
        loop.ProcessEvent(new RedisEvent(log));
        loop.ProcessEvent(null);
        Assert.Empty(log);

        loop.AddEvent(8, new Action<BaseEvent>(e => { throw new InvalidOperationException(); }));
        // A handler's exception arrives wrapped in TargetInvocationException, so catch sites must
        // look at InnerException.
        Exception ex = Assert.Throws<TargetInvocationException>(() => loop.ProcessEvent(new BaseEvent(8)));
        Assert.IsType<InvalidOperationException>(ex.InnerException);
    }

    [Fact]
    public void Dump_CountsThePendingEventsPerIdInBothStores_WithoutTakingThem()
    {
        EventLoop loop = new EventLoop();
        loop.PostEvent(new BaseEvent(1));
        loop.PostEvent(new BaseEvent(1));
        loop.PostEventAtHead(new BaseEvent(1));
        loop.PostEventAtHead(new BaseEvent(2));
        Dictionary<int, int> counts = loop.Dump(2);
        Assert.Equal(2, counts.Count);
        // Id 1 counts two normal posts and one head post, and Dump leaves all four events queued.
        Assert.Equal(3, counts[1]);
        Assert.Equal(1, counts[2]);
        Assert.Equal(4, loop.GetEventCount());
    }
}

public class ObjectsMgrTests
{
    [Fact]
    public void AddAndRemoveAreStaged_AndUpdateAppliesRemovalsBeforeAdditionsWithCallbacks()
    {
        ObjectsMgr<string, int> mgr = new ObjectsMgr<string, int>();
        List<string> log = new List<string>();
        // Each record notes the action, the value and whether the key is already current, which
        // shows when each stage is applied.
        mgr.m_AddCallBack = new Action<e_Object_Action, int>((t, v) => log.Add(t + ":" + v + ":" + mgr.IsExistInCurr("k" + v)));
        mgr.m_RemoveCallBack = mgr.m_AddCallBack;

        Assert.True(mgr.AddObject("k1", 1));
        // A key already staged for adding is refused, and a staged key cannot be removed before
        // Update commits it.
        Assert.False(mgr.AddObject("k1", 1));
        Assert.False(mgr.IsExistInCurr("k1"));
        Assert.False(mgr.RemoveObject("k1"));
        mgr.Update();
        Assert.Equal(new[] { "eoa_add_befor:1:False", "eoa_add_after:1:True" }, log);
        // The key is still refused once it is current.
        Assert.False(mgr.AddObject("k1", 1));

        log.Clear();
        Assert.True(mgr.AddObject("k2", 2));
        // Removal is staged as well: Loop still visits k1 and does not see the staged k2.
        Assert.True(mgr.RemoveObject("k1"));
        Assert.False(mgr.RemoveObject("k1"));
        List<string> visited = new List<string>();
        mgr.Loop(new Action<string, int>((k, v) => visited.Add(k)));
        Assert.Equal(new[] { "k1" }, visited);
        mgr.Update();
        // Removals are applied before additions, and each one gets a before and an after callback.
        Assert.Equal(new[] { "eoa_remove_befor:1:True", "eoa_remove_after:1:False", "eoa_add_befor:2:False", "eoa_add_after:2:True" }, log);
        Assert.Equal(1, mgr.GetCountOfCurr());
        Assert.Equal(0, mgr.GetCountOfNew() + mgr.GetCountOfRemove());
    }

    [Fact]
    public void CallbacksMayQueueIntoAnotherStage_ButQueuingIntoTheStageBeingWalkedThrows()
    {
        ObjectsMgr<int, int> mgr = new ObjectsMgr<int, int>();
        mgr.AddObject(1, 1);
        mgr.AddObject(2, 2);
        mgr.Update();
        // Removing keys from inside Loop only stages them, so it is allowed.
        mgr.Loop(new Action<int, int>((k, v) => mgr.RemoveObject(k)));
        // During the removal stage the callback queues 11 and 12 for adding, and the same Update
        // applies them.
        mgr.m_RemoveCallBack = new Action<e_Object_Action, int>((t, v) => mgr.AddObject(v + 10, v + 10));
        mgr.Update();
        Assert.True(mgr.IsExistInCurr(11) && mgr.IsExistInCurr(12) && mgr.GetCountOfCurr() == 2);

        // This callback queues another addition into the add stage while Update is walking it,
        // which is expected to throw.
        mgr.m_AddCallBack = new Action<e_Object_Action, int>((t, v) => mgr.AddObject(v + 100, v));
        mgr.AddObject(3, 3);
        Assert.Throws<InvalidOperationException>(() => mgr.Update());
    }
}

/// <summary>
/// The test class is its own TraceListener, so it can collect the axis's "step from" lines.
/// </summary>
public class TimeAxisTests : TraceListener
{
    readonly List<string> m_steps = new List<string>();
    public override void Write(string message) { }
    public override void WriteLine(string message)
    {
        if (message.StartsWith("step from"))
            m_steps.Add(message.Trim());
    }

    List<string> Run(TimeAxis axis, params float[] steps)
    {
        // The listener is registered only for this run and removed in finally, so no other traces
        // are captured.
        Trace.Listeners.Add(this);
        try
        {
            m_steps.Clear();
            foreach (float s in steps)
                axis.Tick(s);
            return new List<string>(m_steps);
        }
        finally
        {
            Trace.Listeners.Remove(this);
        }
    }

    [Fact]
    public void TimeAxis_WalksEachSegmentForItsLength_AndStopsAfterTheLast()
    {
        TimeAxis axis = new TimeAxis();
        Assert.Empty(Run(axis, 1));   // only the seeded keyframe
        axis.m_keyframes.Add(Tuple.Create(2f, 0f));
        axis.m_keyframes.Add(Tuple.Create(5f, 0f));
        // Segment 0 to 1 lasts 2: a tick of 1.5 only starts it and the next 0.5 reaches 2 and
        // completes it; segment 1 to 2 lasts 3 and is covered by 2.5 + 0.5.
        Assert.Equal(new[] { "step from 0(0) to 1(2) start" }, Run(axis, 1.5f));
        Assert.Equal(new[] { "step from 0(0) to 1(2) done" }, Run(axis, 0.5f));
        Assert.Equal(new[] { "step from 1(2) to 2(5) start" }, Run(axis, 2.5f));
        Assert.Equal(new[] { "step from 1(2) to 2(5) done" }, Run(axis, 0.5f));
        axis.m_keyframes.Add(Tuple.Create(6f, 0f));
        // A keyframe added after the last segment has finished produces no further steps.
        Assert.Empty(Run(axis, 1, 1));
    }

    [Fact]
    public void TimeAxis_DropsTheOvershoot_AndAPairThatDoesNotRiseEndsOnItsFirstTick()
    {
        TimeAxis axis = new TimeAxis();
        axis.m_keyframes.Add(Tuple.Create(0.5f, 0f));
        axis.m_keyframes.Add(Tuple.Create(1.5f, 0f));
        axis.m_keyframes.Add(Tuple.Create(1.5f, 0f));
        Assert.Equal(2, Run(axis, 2).Count);                // segment 0 done, 1.5 lost
        Assert.Single(Run(axis, 0.5f));                     // segment 1 only started
        // Segment 1 lasts 1, so the second 0.5 finishes it; segment 2 runs from 1.5 to 1.5, does
        // not rise, and starts and ends on the zero tick.
        Assert.Equal(new[] { "step from 1(0.5) to 2(1.5) done", "step from 2(1.5) to 3(1.5) start", "step from 2(1.5) to 3(1.5) done" },
            Run(axis, 0.5f, 0));
    }
}

public class TimerTests
{
    [Fact]
    public void Timerr_FiresWhenItsCountdownGoesBelowZero_AndResetCarriesTheOvershootUntilTheCountRunsOut()
    {
        Timerr t = new Timerr();
        List<string> log = new List<string>();
        t.m_call_back = new Action<string, Timerr>((what, tm) => log.Add(what));
        // The time left is the interval times the count: 0.5 × 4 = 2.
        t.Init(0.5f, 4);
        Assert.Equal(2f, t.m_left_time);
        // Initialising a timer that is already initialised reports Release before the new Init.
        t.Init(1f, 2);
        Assert.Equal(new[] { "Init", "Release", "Init" }, log);

        log.Clear();
        // With interval 1, a tick of exactly 1 brings the countdown to zero, which does not fire.
        t.Tick(1f);
        Assert.False(t.isActive());   // at zero, not below
        t.Tick(0.25f);
        // 0.25 + 0.25 takes the countdown to -0.5, so the timer fires.
        t.Tick(0.25f);
        Assert.True(t.isActive());
        Assert.Equal(new[] { "Tick", "Tick" }, log);
        t.Reset();
        // Reset carries the overshoot: interval 1 minus the 0.5 past zero leaves 0.5, and one of
        // the two counts is used up.
        Assert.Equal(0.5f, t.m_tick_curr_value);
        Assert.False(t.isActive());
        Assert.Equal(1, t.m_tick_count);

        // While paused, ticks leave the countdown untouched.
        t.SetPause(true);
        t.Tick(5f);
        Assert.Equal(0.5f, t.m_tick_curr_value);
        t.SetPause(false);
        t.Tick(5f);
        // Reset(true) restores the full interval and uninitialises the timer; after that, ticks
        // and resets make no callbacks.
        t.Reset(true);
        Assert.Equal(1f, t.m_tick_curr_value);
        Assert.False(t.isInit());
        log.Clear();
        t.Tick(5f);
        t.Reset();
        Assert.Empty(log);
    }

    [Fact]
    public void Timerr_ACountOfZeroLeavesItUnset_AndANegativeCountNeverRunsOut()
    {
        Timerr t = new Timerr();
        // A count of zero leaves the timer uninitialised, so ticks do nothing.
        t.Init(1f, 0);
        t.Tick(5f);
        Assert.False(t.isInit() || t.isActive());
        t.Init(1f, -1);
        t.Reset();
        Assert.True(t.isInit());
        // A negative count moves away from zero on Reset, from -1 to -2, so the timer stays
        // initialised.
        Assert.Equal(-2, t.m_tick_count);
    }

    /// <summary>
    /// Two runs 20 ms apart make the service's DeltaTime at least 0.02 seconds, and the timer
    /// managers advance by that delta.
    /// </summary>
    static float Step()
    {
        TestServer.Game.RunOnce();
        Thread.Sleep(20);
        TestServer.Game.RunOnce();
        return NewGameService.CurrInstance.DeltaTime;
    }

    [Fact]
    public void TimerMgr_FiresOnceItsDelayHasPassedInDeltaTime_AtMostOncePerUpdate_WithTheRemainingCount()
    {
        TimerMgr mgr = new TimerMgr();
        float d = Step();
        Assert.True(d >= 0.02f);
        List<string> calls = new List<string>();
        // Id -1 gets id 1 assigned; with a delay of 1.5 deltas, the first Update falls short, and
        // later Updates fire once each with the remaining count 2, 1, 0.
        mgr.AddTimer(-1, 1.5f * d, 3, (TimerCallBack)((id, count) => { calls.Add(id + ":" + count); return 1; }));
        mgr.Update();
        Assert.Empty(calls);
        for (int i = 0; i < 8; i++)
            mgr.Update();
        Assert.Equal(new[] { "1:2", "1:1", "1:0" }, calls);

        mgr.AddTimer(1, 0f, 1, (TimerCallBack)((id, count) => { calls.Add("again"); return 1; }));   // id 1 was freed
        mgr.Update();
        Assert.Equal("again", calls[3]);
    }

    [Fact]
    public void TimerMgr_DropsATimerWhenItsCallbacksReturnZero_KeepsUsedIds_AndLetsCallbacksChangeTheTimers()
    {
        TimerMgr mgr = new TimerMgr();
        Step();
        List<string> calls = new List<string>();
        Func<string, int, TimerCallBack> cb = (name, ret) => (id, count) => { calls.Add(name); return ret; };
        mgr.AddTimer(1, 0f, 5, cb("zero", 0));
        // A plain Func of the callback's shape is accepted like a TimerCallBack.
        mgr.AddTimer(2, 0f, 5, new Func<int, long, int>((id, count) => { calls.Add("delegate"); return 1; }));
        // Id 2 is already taken, so this timer is refused.
        mgr.AddTimer(2, 0f, 5, cb("dup", 1));
        mgr.AddTimer(3, 0f, 5, (Delegate)null);
        // A count of zero never fires, but it still holds id 4.
        mgr.AddTimer(4, 0f, 0, cb("never", 1));
        mgr.Update();
        mgr.Update();
        calls.Sort();
        Assert.Equal(new[] { "delegate", "delegate", "zero" }, calls);

        calls.Clear();
        mgr.AddTimer(1, 0f, 1, cb("one", 1));    // 1 and 3 were dropped; 2 and 4 stay
        mgr.AddTimer(3, 0f, 1, cb("three", 1));
        mgr.AddTimer(4, 0f, 1, cb("four", 1));
        // Removing 2 stops it before this Update; id 4 is still held, so the four added above was
        // refused.
        mgr.RemoveTimer(2);
        mgr.Update();
        calls.Sort();
        Assert.Equal(new[] { "one", "three" }, calls);
        calls.Clear();
        // Once 4 is removed, its id is free again.
        mgr.RemoveTimer(4);
        mgr.AddTimer(4, 0f, 1, cb("four", 1));
        mgr.Update();
        Assert.Equal(new[] { "four" }, calls);

        calls.Clear();
        mgr.AddTimer(5, 0f, 1, new Func<int, long, int>((id, count) =>
        {
            calls.Add("five");
            // The callback removes its own timer and adds a new one, which fires on the next
            // Update.
            mgr.RemoveTimer(5);
            mgr.AddTimer(6, 0f, 1, cb("six", 1));
            return 1;
        }));
        mgr.Update();
        mgr.Update();
        Assert.Equal(new[] { "five", "six" }, calls);
    }

    [Fact]
    public void TimerMgrExclusive_TakesCallsOnlyFromTheThreadThatCalledInit()
    {
        TimerMgrExclusive mgr = new TimerMgrExclusive();
        Step();
        int calls = 0;
        TimerCallBack cb = (id, count) => ++calls;
        mgr.AddTimer(1, 0f, 1, cb);
        // Init comes after the first AddTimer, and that timer never fires, so timers added before
        // Init are ignored.
        mgr.Init();
        mgr.Update();
        Assert.Equal(0, calls);

        // An AddTimer call from another thread is dropped.
        Thread other = new Thread(() => { mgr.AddTimer(2, 0f, 1, cb); });
        other.Start();
        other.Join();
        mgr.Update();
        Assert.Equal(0, calls);

        mgr.AddTimer(3, 0f, 1, cb);
        // Update from another thread does nothing; timer 3 fires only when the Init thread calls
        // Update.
        other = new Thread(() => mgr.Update());
        other.Start();
        other.Join();
        Assert.Equal(0, calls);
        mgr.Update();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void TimerMgrShared_TakesTimersFromAnyThread_AndItsCallbacksMayAddTimers()
    {
        TimerMgrShared mgr = new TimerMgrShared();
        mgr.Init();
        Step();
        List<int> fired = new List<int>();
        // Added from another thread, its callback adds timer 2 during Update, and timer 2 fires on
        // the following Update.
        Thread other = new Thread(() => mgr.AddTimer(1, 0f, 1, (TimerCallBack)((id, count) =>
        {
            fired.Add(id);
            mgr.AddTimer(2, 0f, 1, (TimerCallBack)((id2, c2) => { fired.Add(id2); return 1; }));
            return 1;
        })));
        other.Start();
        other.Join();
        mgr.Update();
        mgr.Update();
        Assert.Equal(new[] { 1, 2 }, fired);
    }
}

public class TwoKeyDictionaryTests
{
    [Fact]
    public void TwoKeyDictionary_KeepsBothKeysUniqueAndInStep()
    {
        TwoKeyDictionary<int, string, string> dict = new TwoKeyDictionary<int, string, string>();
        Assert.True(dict.AddVal(1, "a", "one"));
        Assert.True(dict.AddVal(2, "b", "two"));
        // A duplicate of either key refuses the whole entry.
        Assert.False(dict.AddVal(1, "c", "dup key1"));
        Assert.False(dict.AddVal(3, "a", "dup key2"));
        Assert.Equal("one", dict["a"]);

        List<string> seen = new List<string>();
        // Loop passes key2 and the value.
        dict.Loop(new Action<object, string>((k, v) => seen.Add(k + "=" + v)));
        Assert.Equal(new[] { "a=one", "b=two" }, seen);

        Assert.True(dict.RemoveByKey2("a"));
        Assert.False(dict.RemoveByKey2("a"));
        Assert.True(dict.AddVal(1, "a2", "one again"));   // key1 1 was freed too
        Assert.True(dict.RemoveByKey1(2));
        Assert.False(dict.RemoveByKey1(2));
        // Removing by key1 also freed key2 "b".
        Assert.True(dict.AddVal(4, "b", "four"));
        Assert.Equal(2, dict.Count);
    }
}

public class UpdateLoopTests
{
    class Counted : ServiceObject
    {
        public int starts, updates;
        public override void Start() { starts++; }
        public override void Update() { updates++; }
    }

    [Fact]
    public void UpdateLoop_StartsEachObjectOnce_AndUpdatesOnlyEnabledLiveOnes()
    {
        UpdateLoop loop = new UpdateLoop();
        // Disabled and destroyed objects are still started once but are never updated.
        Counted live = new Counted(), off = new Counted { m_enable = false }, dead = new Counted { m_destroyed = true };
        loop.RegisterGameObject(live);
        loop.RegisterGameObject(off);
        int id = loop.RegisterGameObject(dead);
        Assert.Same(dead, loop.GetObject(id));
        loop.Update();
        loop.Update();
        Assert.Equal(new[] { 1, 1, 1 }, new[] { live.starts, off.starts, dead.starts });
        Assert.Equal(new[] { 2, 0, 0 }, new[] { live.updates, off.updates, dead.updates });

        // Removal takes effect at once: the next Update skips the object and GetObject returns
        // null.
        loop.RemoveGameObject(live);
        off.m_enable = true;
        loop.Update();
        Assert.Equal(new[] { 2, 1 }, new[] { live.updates, off.updates });
        Assert.Null(loop.GetObject(live.InnerID));
    }
}
