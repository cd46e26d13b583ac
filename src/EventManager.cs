/*
 * Provides a thread-safe event hub. Producers post BaseEvent objects into a FIFO normal queue or a
 * LIFO priority stack. A consumer takes them with GetEvent, which drains the priority stack first,
 * and passes each one to ProcessEvent. ProcessEvent invokes the delegate chain registered for the
 * event's id through AddEvent. Both containers share one capacity of MAX_QUE_EVENT_NUM; when it is
 * reached, posting evicts an older event or drops the new one, and logs which.
 */
using DotNetty.Common;
using DotNetty.Transport.Channels;
using System;
using System.Collections.Concurrent;


/// <summary>
/// Base type for queued events; id selects the handler chain, and userid stays 0 when the
/// one-argument constructor is used.
/// </summary>
public class BaseEvent
{
    public readonly int id;
    public readonly int userid;

    public BaseEvent(int _id)
    {
        id = _id;
    }

    public BaseEvent(int _id, int _userid)
    {
        id = _id;
        userid = _userid;
    }

    /// <summary>
    /// Hook that ProcessEvent runs after the handlers, and only when a handler is registered; the
    /// base version does nothing.
    /// </summary>
    public virtual void SendRedisEvent()
    { }
}

public class EventLoop
{
    public ConcurrentQueue<BaseEvent> m_normalEvents = new ConcurrentQueue<BaseEvent>();
    /// <summary>
    /// A stack, so events posted at the head come out newest first.
    /// </summary>
    public ConcurrentStack<BaseEvent> m_priorityEvents = new ConcurrentStack<BaseEvent>();

    /// <summary>
    /// Maps an event id to a multicast delegate combining every handler added for it.
    /// </summary>
    private ConcurrentDictionary<int, Delegate> m_funs = new ConcurrentDictionary<int, Delegate>();

    public int m_SvrID;

    public int[] GetAllDelegates()
    {
        System.Collections.Generic.List<int> keys = new System.Collections.Generic.List<int>();

        foreach (var kv in m_funs)
        {
            keys.Add(kv.Key);
        }

        return keys.ToArray();
    }

    public EventLoop()
    {
    }

    public const int MAX_QUE_EVENT_NUM = 10240;

    //给事件挂钩子
    public void AddEvent(int id, Delegate del)
    {
        // A new id stores the delegate as is; an existing one appends it to the chain, so adding
        // the same handler twice makes it run twice.
        m_funs.AddOrUpdate(id, del, (k, old) => System.Delegate.Combine(old, del));
    }
    //对事件取消挂钩子
    public void RemoveEvent(int id, Delegate del)
    {
        if (m_funs.ContainsKey(id))
        {
            // Delegate.Remove drops the last matching entry in the chain; when nothing is left it
            // returns null, and the id is then removed from the map.
            m_funs[id] = System.Delegate.Remove(m_funs[id], del);
            if ((m_funs[id] == null))
            {
                Delegate ret;
                m_funs.TryRemove(id, out ret);
            }
        }
    }

    public void RemoveAllEvent(int id)
    {
        if (m_funs.ContainsKey(id))
        {
            m_funs[id] = null;

            Delegate ret;
            m_funs.TryRemove(id, out ret);
        }
    }


    /// <summary>
    /// Appends to the normal queue. At capacity the oldest normal event is dropped to make room; if
    /// the normal queue is empty, meaning every slot holds a priority event, the new event is
    /// dropped instead. Dropped session add/remove events get an extra log line with their session.
    /// </summary>
    public void PostEvent(BaseEvent ev)
    {
        if (GetEventCount() >= MAX_QUE_EVENT_NUM)
        {
            BaseEvent ret;
            if (m_normalEvents.TryDequeue(out ret))
            {
                string disp = string.Format("Queue is Full, throw normal ev, svrid:{0} count:{1} throw_evid:{2}"
                    , m_SvrID, GetEventCount(), ret.id);
                Shell.LogError_Debug(LogType.Log_Other, 0, disp);

                if (ret.id == (int)ServerEvent.ToGame_AddSession)
                {
                    ToGameSvr_AddSessionEvent tmp_ev = ret as ToGameSvr_AddSessionEvent;
                    string disp_addsession = string.Format("ToGameSvr_AddSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_addsession);
                }
                else if (ret.id == (int)ServerEvent.ToGame_RemoveSession)
                {
                    ToGameSvr_RemoveSessionEvent tmp_ev = ret as ToGameSvr_RemoveSessionEvent;
                    string disp_removesession = string.Format("ToGameSvr_RemoveSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_removesession);
                }
            }
            else
            {
                string disp = string.Format("Queue is Full, cannot discard normal ev, svrid:{0} count:{1} new_evid:{2}"
                    , m_SvrID, GetEventCount(), ev.id);
                Shell.LogError_Debug(LogType.Log_Other, 0, disp);
                return;//放弃掉当前这个新的事件
            }
        }
        m_normalEvents.Enqueue(ev);
    }

    /// <summary>
    /// Pushes onto the priority stack. At capacity it evicts the oldest normal event, otherwise the
    /// most recently pushed priority event, and drops the new one only when neither can be taken.
    /// </summary>
    public void PostEventAtHead(BaseEvent ev)
    {
        if (GetEventCount() >= MAX_QUE_EVENT_NUM)
        {
            BaseEvent ret;
            if (m_normalEvents.TryDequeue(out ret))
            {
                string disp = string.Format("Queue is Full, throw normal ev for priority insert, svrid:{0} count:{1} throw_evid:{2}"
                    , m_SvrID, GetEventCount(), ret.id);
                Shell.LogError_Debug(LogType.Log_Other, 0, disp);

                if (ret.id == (int)ServerEvent.ToGame_AddSession)
                {
                    ToGameSvr_AddSessionEvent tmp_ev = ret as ToGameSvr_AddSessionEvent;
                    string disp_addsession = string.Format("ToGameSvr_AddSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_addsession);
                }
                else if (ret.id == (int)ServerEvent.ToGame_RemoveSession)
                {
                    ToGameSvr_RemoveSessionEvent tmp_ev = ret as ToGameSvr_RemoveSessionEvent;
                    string disp_removesession = string.Format("ToGameSvr_RemoveSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_removesession);
                }
            }
            else if (m_priorityEvents.TryPop(out ret))
            {
                string disp = string.Format("Queue is Full, throw priority ev, svrid:{0} count:{1} throw_evid:{2}"
                    , m_SvrID, GetEventCount(), ret.id);
                Shell.LogError_Debug(LogType.Log_Other, 0, disp);

                if (ret.id == (int)ServerEvent.ToGame_AddSession)
                {
                    ToGameSvr_AddSessionEvent tmp_ev = ret as ToGameSvr_AddSessionEvent;
                    string disp_addsession = string.Format("ToGameSvr_AddSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_addsession);
                }
                else if (ret.id == (int)ServerEvent.ToGame_RemoveSession)
                {
                    ToGameSvr_RemoveSessionEvent tmp_ev = ret as ToGameSvr_RemoveSessionEvent;
                    string disp_removesession = string.Format("ToGameSvr_RemoveSessionEvent abandon, svrid:{0} count:{1} evid:{2} session:{3}"
                        , m_SvrID, GetEventCount(), tmp_ev.id, tmp_ev.network_session);
                    Shell.LogError_Debug(LogType.Log_Other, 0, disp_removesession);
                }
            }
            else
            {
                string disp = string.Format("Queue is Full, cannot discard any ev, svrid:{0} count:{1} new_evid:{2}"
                    , m_SvrID, GetEventCount(), ev.id);
                Shell.LogError_Debug(LogType.Log_Other, 0, disp);
                return;
            }
        }
        m_priorityEvents.Push(ev);

    }

    /// <summary>
    /// Priority events always win: the normal queue is read only once the stack is empty; null
    /// means both are empty.
    /// </summary>
    public BaseEvent GetEvent()
    {
        BaseEvent ret;
        if (m_priorityEvents.TryPop(out ret))
        {
            return ret;
        }

        if (m_normalEvents.TryDequeue(out ret))
        {
            return ret;
        }

        return null;
    }

    /// <summary>
    /// Same order as GetEvent, without removing anything.
    /// </summary>
    public BaseEvent TryPeekEvent()
    {
        BaseEvent ret;
        if (m_priorityEvents.TryPeek(out ret))
        {
            return ret;
        }

        if (m_normalEvents.TryPeek(out ret))
        {
            return ret;
        }

        return null;
    }

    public int GetEventCount()
    {
        // Sum of two separate counts, so under concurrent posting it is a snapshot rather than an
        // exact value.
        return m_normalEvents.Count + m_priorityEvents.Count;
    }


    /// <summary>
    /// Events with no registered handler are dropped silently. DynamicInvoke passes ev as the
    /// single argument, so each handler must take one parameter that the event's runtime type can
    /// bind to, such as Action&lt;ToGameSvr_AddSessionEvent&gt;. An exception thrown by a handler
    /// is not caught here; it surfaces wrapped in TargetInvocationException, and SendRedisEvent is
    /// skipped.
    /// </summary>
    public void ProcessEvent(BaseEvent ev)
    {
        Delegate del = null;
        if (ev == null)
        {
            return;
        }
        // Only the lookup is guarded; on failure the id is logged and the event is discarded.
        try
        {
            if (m_funs.ContainsKey(ev.id))
            {
                del = m_funs[ev.id];
            }
        }
        catch (System.Exception ex)
        {
            Shell.LogError_Debug(LogType.Log_Other, 0, "事件ID : " + ev.id.ToString());
            Utility.PrintException(ex);

            return;
        }

        if (del != null)
        {
            del.DynamicInvoke(ev);
            ev.SendRedisEvent();
        }

    }

    /// <summary>
    /// Counts queued events per id from copies of both containers. It logs each id whose count
    /// reaches threshold (100 by default) and returns every count, e.g. 150 queued events of one id
    /// are logged, while 20 of another are only returned.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, int> Dump(int threshold = 100)
    {
        System.Collections.Generic.Dictionary<int, int> result = new System.Collections.Generic.Dictionary<int, int>();
        System.Collections.Generic.List<BaseEvent> priority_queue = new System.Collections.Generic.List<BaseEvent>(m_priorityEvents);
        foreach (var ev in priority_queue)
        {
            if (!result.ContainsKey(ev.id))
            {
                result.Add(ev.id, 0);
            }
            result[ev.id] += 1;
        }

        System.Collections.Generic.List<BaseEvent> normal_queue = new System.Collections.Generic.List<BaseEvent>(m_normalEvents);
        foreach (var ev in normal_queue)
        {
            if (!result.ContainsKey(ev.id))
            {
                result.Add(ev.id, 0);
            }
            result[ev.id] += 1;
        }

        foreach (var kv in result)
        {
            if (kv.Value >= threshold)
            {
                Shell.LogWarning_Debug(LogType.Log_Other, 0, "SvrID:{0} eventid:{1}\t\tcount:{2}",
                    m_SvrID, kv.Key, kv.Value);
            }
        }

        return result;
    }
}
