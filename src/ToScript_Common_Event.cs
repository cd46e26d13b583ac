/*
 * Event tagged ToScript_Common carrying an Int32 script event id and an NLua table.
 */
using System;
using NLua;

public class ToScript_Common_Event : BaseEvent
{
    public Int32 script_event_id;
    public NLua.LuaTable pars;

    public ToScript_Common_Event() : base(EventDef.ToScript_Common)
    {
    }
}
