/*
 * Provides helpers driven once per frame. ObjectsMgr stages additions and removals of keyed
 * objects and applies them only in Update. TimeAxis walks keyframe times one segment at a time.
 * Timerr counts down a period a set number of times. TimerMgr owns timers by ID, ticks them with
 * the service's frame time, resets each expired one and lets its callbacks' int results decide
 * whether it stays. TimerMgrExclusive limits AddTimer, RemoveTimer and Update to the thread that
 * ran Init, and TimerMgrShared serializes them under one lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// Callers change only the pending dictionaries, so m_Objs_Curr stays fixed between Update calls,
/// for instance while Loop walks it.
/// </summary>
public class ObjectsMgr<K, T>
{
    #region Member Functions
    /// <summary>
    /// Removals are applied before additions, and each object is wrapped by a before and an after
    /// callback. DynamicInvoke passes an e_Object_Action and then the object, so the delegates must
    /// accept exactly those two arguments.
    /// </summary>
    public virtual void Update()
    {
        // 先把要移除的去掉(移除)
        foreach (KeyValuePair<K, T> item in this.m_Objs_Remove)
        {
            if (m_RemoveCallBack != null)
                m_RemoveCallBack.DynamicInvoke(e_Object_Action.eoa_remove_befor, item.Value);
            this.m_Objs_Curr.Remove(item.Key);
            if (m_RemoveCallBack != null)
                m_RemoveCallBack.DynamicInvoke(e_Object_Action.eoa_remove_after, item.Value);
        }
        this.m_Objs_Remove.Clear();
        // 然后再把新增的更新一下(新增)
        foreach (KeyValuePair<K, T> item in this.m_Objs_New)
        {
            if (m_AddCallBack != null)
                m_AddCallBack.DynamicInvoke(e_Object_Action.eoa_add_befor, item.Value);
            this.m_Objs_Curr.Add(item.Key, item.Value);
            if (m_AddCallBack != null)
                m_AddCallBack.DynamicInvoke(e_Object_Action.eoa_add_after, item.Value);
        }
        this.m_Objs_New.Clear();
    }

    /// <summary>
    /// The callback receives each current key and object. It must not add to or remove from
    /// m_Objs_Curr, because changing a Dictionary during foreach makes the enumerator throw.
    /// Calling AddObject or RemoveObject is fine, since they only touch the pending sets.
    /// </summary>
    public void Loop(Delegate callback)
    {
        foreach (KeyValuePair<K, T> item in this.m_Objs_Curr)
        {
            callback.DynamicInvoke(item.Key, item.Value);
        }
    }

    public int GetCountOfNew()
    {
        return this.m_Objs_New.Count;
    }

    public int GetCountOfCurr()
    {
        return this.m_Objs_Curr.Count;
    }

    public int GetCountOfRemove()
    {
        return this.m_Objs_Remove.Count;
    }

    public bool IsExistInNew(K key)
    {
        return this.m_Objs_New.ContainsKey(key);
    }

    public bool IsExistInCurr(K key)
    {
        return this.m_Objs_Curr.ContainsKey(key);
    }

    public bool IsExistInRemove(K key)
    {
        return this.m_Objs_Remove.ContainsKey(key);
    }

    public T GetObjectFromNew(K key)
    {
        if (IsExistInNew(key))
            return this.m_Objs_New[key];
        return default(T);
    }

    public T GetObjectFromCurr(K key)
    {
        if (IsExistInCurr(key))
            return this.m_Objs_Curr[key];
        return default(T);
    }

    public T GetObjectFromRemove(K key)
    {
        if (IsExistInRemove(key))
            return this.m_Objs_Remove[key];
        return default(T);
    }

    /// <summary>
    /// A key that is current or already pending addition is refused. A key pending removal stays in
    /// m_Objs_Curr until Update, so it is refused too and cannot be added back before then.
    /// </summary>
    public bool AddObject(K key, T obj)
    {
        if (IsExistInCurr(key))
            return false;
        if (IsExistInNew(key))
            return false;
        this.m_Objs_New.Add(key, obj);
        if (IsExistInRemove(key))
            this.m_Objs_Remove.Remove(key);
        return true;
    }

    /// <summary>
    /// Only a current key can be removed. The current object is stored so that Update can pass it
    /// to the remove callbacks after taking it out of m_Objs_Curr.
    /// </summary>
    public bool RemoveObject(K key)
    {
        if (!IsExistInCurr(key))
            return false;
        if (IsExistInRemove(key))
            return false;
        this.m_Objs_Remove.Add(key, GetObjectFromCurr(key));
        if (IsExistInNew(key))
            this.m_Objs_New.Remove(key);
        return true;
    }
    #endregion Member Functions

    #region Member Variables
	/// <summary>
	/// AddObject and RemoveObject keep a key from being in m_Objs_Curr and m_Objs_New at once.
	/// Update depends on this, because Dictionary.Add throws on a duplicate key.
	/// </summary>
	public Dictionary<K, T> m_Objs_New = new Dictionary<K, T>();
	public Dictionary<K, T> m_Objs_Curr = new Dictionary<K, T>();
	public Dictionary<K, T> m_Objs_Remove = new Dictionary<K, T>();
	public Delegate m_AddCallBack;
	public Delegate m_RemoveCallBack;
    #endregion Member Variables
}; // ObjectsMgr

// 时间轴
//

public class TimeAxis
{
    #region Member Functions
    /// <summary>
    /// Seeds a keyframe at time 0, so appending one more keyframe to m_keyframes gives a first
    /// segment. Tick reads Item1 as the time.
    /// </summary>
    public TimeAxis()
    {
        this.m_keyframes = new List<Tuple<float, float>>();
        this.m_keyframes.Add(new Tuple<float, float>(0, 0));
        this.m_tatal_progress = 0;
        this.m_curr_progress = 0;
        this.m_curr_keyframe_index = 0;
        this.m_state = 0;
    }

    /// <summary>
    /// Plays one segment per pass. State 0 loads the segment length and falls straight into state 1
    /// in the same call, and state 1 subtracts the step. Leftover time is dropped when a segment
    /// ends. Example: keyframes at 0, 2 and 5 with steps of 0.5 take 4 ticks and then 6 ticks,
    /// after which the state is 2 and further ticks do nothing.
    /// </summary>
    public void Tick(float timeStep)
    {
        if (this.m_keyframes.Count < 2)
            return;

        if (this.m_state == 0)
        {
            int i0 = this.m_curr_keyframe_index + 0;
            int i1 = this.m_curr_keyframe_index + 1;
            Trace.WriteLine(string.Format("step from {0}({1}) to {2}({3}) start", i0, this.m_keyframes[i0].Item1, i1, this.m_keyframes[i1].Item1));

            // A segment whose length is zero or negative finishes on its first tick, because the
            // subtraction leaves the counter at or below 0.
            this.m_tatal_progress = this.m_curr_progress = this.m_keyframes[i1].Item1 - this.m_keyframes[i0].Item1;

            this.m_state = 1;
        }
        if (this.m_state == 1)
        {
            int i0 = this.m_curr_keyframe_index + 0;
            int i1 = this.m_curr_keyframe_index + 1;

            this.m_curr_progress -= timeStep;
            if (this.m_curr_progress < 0)
                this.m_curr_progress = 0;
            if (this.m_curr_progress <= 0)
            {
                Trace.WriteLine(string.Format("step from {0}({1}) to {2}({3}) done\n", i0, this.m_keyframes[i0].Item1, i1, this.m_keyframes[i1].Item1));
                ++this.m_curr_keyframe_index;
                // The last keyframe has no following segment, so reaching index Count - 1 ends the
                // axis.
                if (this.m_curr_keyframe_index >= this.m_keyframes.Count - 1)
                {
                    this.m_state = 2;
                }
                else
                {
                    this.m_state = 0;
                }
            }
        }
    }
    #endregion Member Functions

    #region Member Variables
    public List<Tuple<float, float>> m_keyframes;
    private float m_tatal_progress;
    private float m_curr_progress;
    private int m_curr_keyframe_index; // current
    private int m_state; // 0 : waitting, 1 : moving, 2 : end
    #endregion Member Variables
};

//
// 定时器

public class Timerr
{
    #region Member Functions
    public Timerr()
    {
        m_tick_value = 0;
        m_tick_curr_value = 0;
        m_tick_count = 0;
        m_left_time = 0;
        m_active = false;
        m_pause = false;
    }

    // Funcs
    public void Init(float tick_value, Int64 tick_count)
    {
        // Re-initializing runs Release first, so the callback sees Release before Init.
        // m_left_time holds the whole span, for example 0.5 times 4 gives 2.0. A tick_count of 0
        // leaves isInit false, so that timer never ticks.
        if (this.isInit())
            Release();

        this.m_tick_value = tick_value;
        this.m_tick_curr_value = this.m_tick_value;
        this.m_tick_count = tick_count;
        this.m_left_time = tick_value * tick_count;
        this.m_active = false;
        this.m_pause = false;

        if (m_call_back != null)
            m_call_back.DynamicInvoke("Init", this);
    }

    public void Release()
    {
        m_tick_value = 0;
        m_tick_curr_value = 0;
        m_tick_count = 0;
        m_left_time = 0;
        m_active = false;
        m_pause = false;

        if (m_call_back != null)
            m_call_back.DynamicInvoke("Release", this);
    }

    /// <summary>
    /// The timer expires only when the value drops below zero, not at exactly zero. From then on
    /// m_active stays true and the Tick callback fires on every call until Reset.
    /// </summary>
    public void Tick(float timeStep)
    {
        if (!this.isInit())
            return;
        if (this.isPause())
            return;
        this.m_tick_curr_value -= timeStep;
        this.m_left_time -= timeStep;
        if (this.m_tick_curr_value < 0)
        {
            this.m_active = true;
            if (m_call_back != null)
                m_call_back.DynamicInvoke("Tick", this);
        }
    }

    public void SetPause(bool value)
    {
        m_pause = value;
    }

    /// <summary>
    /// With zero false, the period is added back and any overshoot carries over: a period of 1.0
    /// and a value of -0.2 give 0.8. With zero true, the value restarts at the full period. Each
    /// reset uses one count and clears any pause. Reaching 0 makes isInit false, while a negative
    /// count never reaches 0.
    /// </summary>
    public void Reset(bool zero = false)
    {
        if (!this.isInit())
            return;

        if (zero == false)
            this.m_tick_curr_value += this.m_tick_value;
	    if (zero == true)
	        this.m_tick_curr_value = this.m_tick_value;

        this.m_tick_count--;
        this.m_active = false;
        this.m_pause = false;

        if (m_call_back != null)
            m_call_back.DynamicInvoke("Reset", this);
    }

    // IFs
    public bool isActive()
    {
        if (!this.isInit())
            return false;
        return this.m_active;
    }

    public bool isInit()
    {
        return (this.m_tick_count != 0);
    }

    public bool isPause()
    {
        return this.m_pause;
    }
    #endregion Member Functions

    #region Member Variables
    public float m_tick_value;
    public float m_tick_curr_value;
    public Int64 m_tick_count;
    public float m_left_time;
    public bool m_active;
    public bool m_pause;

    /// <summary>
    /// Called with an operation name and this timer, so it must accept a string and a Timerr.
    /// </summary>
    public Delegate m_call_back;
    #endregion Member Variables
};


/// <summary>
/// Each callback receives the timer ID and the remaining count, and its result is cast to int, so
/// it must return an int. A callback that is not set counts as returning 0.
/// </summary>
class TimerItem
{
    public Timerr timer;
    public Delegate callback1;
    public event TimerCallBack callback2;
    public int InvokeCallback1(int timerID, Int64 callcount)
    {
        if (this.callback1 != null)
            return (int)this.callback1.DynamicInvoke(timerID, callcount);
        return 0;
    }
    public int InvokeCallback2(int timerID, Int64 callcount)
    {
        if (this.callback2 != null)
            return (int)this.callback2.DynamicInvoke(timerID, callcount);
        return 0;
    }
}

public class TimerMgr
{
    #region Member Functions
    public TimerMgr()
    {
        this.m_timerID_Auto = 0;
    }

    public virtual void Init()
    {
    }

    /// <summary>
    /// An ID of -1 takes the next automatic ID. An ID that is already present keeps the existing
    /// timer and silently drops the new one, and the caller gets no ID back.
    /// </summary>
    public virtual void AddTimer(int timerID, float delay, Int64 callcount, System.Delegate callback)
    {
        if (timerID == -1)
            timerID = ++this.m_timerID_Auto;
        if (this.m_timers.ContainsKey(timerID))
            return;

        Timerr tmr = new Timerr();
        tmr.Init(delay, callcount);
        TimerItem item = new TimerItem();
        item.timer = tmr;
        item.callback1 = callback;
        this.m_timers.Add(timerID, item);
    }

    public virtual void AddTimer(int timerID, float delay, Int64 callcount, TimerCallBack callback)
    {
        if (timerID == -1)
            timerID = ++this.m_timerID_Auto;
        if (this.m_timers.ContainsKey(timerID))
            return;

        Timerr tmr = new Timerr();
        tmr.Init(delay, callcount);
        TimerItem item = new TimerItem();
        item.timer = tmr;
        item.callback2 += callback;
        this.m_timers.Add(timerID, item);
    }

    public virtual void RemoveTimer(int timerID)
    {
        if (!this.m_timers.ContainsKey(timerID))
            return;

        this.m_timers.Remove(timerID);
    }

    /// <summary>
    /// An expired timer is reset before its callbacks run, so they see the count already lowered:
    /// with callcount 3 they get 2, 1 and 0, and the timer is dropped after the third call. A timer
    /// is also dropped once both callbacks return 0, so a timer with a single callback stays only
    /// while that callback returns non-zero. IDs are removed after the loop because the loop walks
    /// m_timers by index.
    /// </summary>
    public virtual void Update()
    {
        var remove_timerIDs = new List<int>();
        for (int i = 0; i < this.m_timers.Count; i++)
        {
            var item = this.m_timers.ElementAt(i);
            var tmr = item.Value;
            tmr.timer.Tick(NewGameService.CurrInstance.DeltaTime);
            if (tmr.timer.isActive())
            {
                tmr.timer.Reset();

                var ret1 = tmr.InvokeCallback1(item.Key, tmr.timer.m_tick_count);
                var ret2 = tmr.InvokeCallback2(item.Key, tmr.timer.m_tick_count);

                if (!tmr.timer.isInit())
                    remove_timerIDs.Add(item.Key);
                else if (ret1 == 0 && ret2 == 0)
                    remove_timerIDs.Add(item.Key);
            }
        }
        foreach (var item in remove_timerIDs)
        {
            this.m_timers.Remove(item);
        }
    }
    #endregion Member Functions

    #region Member Variables
    int m_timerID_Auto;
    Dictionary<int, TimerItem> m_timers = new Dictionary<int, TimerItem>();
    #endregion Member Variables
};


// 独占TimerMgr
//  AddTimer RemoveTimer Update必须在同一个线程
public class TimerMgrExclusive : TimerMgr
{
    #region Member Functions
    /// <summary>
    /// Until Init runs, m_threadId is -1, which matches no managed thread ID, so every guarded call
    /// is ignored. After Init, calls from other threads return without effect or error.
    /// </summary>
    public override void Init()
    {
        this.m_threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        base.Init();
    }
    public override void AddTimer(int timerID, float delay, Int64 callcount, System.Delegate callback)
    {
        if (this.m_threadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
            return;
        base.AddTimer(timerID, delay, callcount, callback);
    }
    public override void AddTimer(int timerID, float delay, Int64 callcount, TimerCallBack callback)
    {
        if (this.m_threadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
            return;
        base.AddTimer(timerID, delay, callcount, callback);
    }
    public override void RemoveTimer(int timerID)
    {
        if (this.m_threadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
            return;
        base.RemoveTimer(timerID);
    }
    public override void Update()
    {
        if (this.m_threadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
            return;
        base.Update();
    }
    #endregion Member Functions

    #region Member Variables
    long m_threadId = -1;
    #endregion Member Variables
};

// 共享TimerMgr
//   AddTimer RemoveTimer Update可以在不同线程
public class TimerMgrShared : TimerMgr
{
    #region Member Functions
    public override void Init()
    {
        base.Init();
    }

    public override void AddTimer(int timerID, float delay, Int64 callcount, System.Delegate callback)
    {
        lock (this.m_lockTimerMgr)
        {
            base.AddTimer(timerID, delay, callcount, callback);
        }
    }
    public override void AddTimer(int timerID, float delay, Int64 callcount, TimerCallBack callback)
    {
        lock (this.m_lockTimerMgr)
        {
            base.AddTimer(timerID, delay, callcount, callback);
        }
    }

    public override void RemoveTimer(int timerID)
    {
        lock (this.m_lockTimerMgr)
        {
            base.RemoveTimer(timerID);
        }
    }

    /// <summary>
    /// Callbacks run while the lock is held. Because lock is reentrant on one thread, a callback
    /// may call AddTimer or RemoveTimer, and other threads wait until Update finishes.
    /// </summary>
    public override void Update()
    {
        lock (this.m_lockTimerMgr)
        {
            base.Update();
        }
    }
    #endregion Member Functions

    #region Member Variables
    object m_lockTimerMgr = new object();
    #endregion Member Variables
}; // TimerMgrShared
