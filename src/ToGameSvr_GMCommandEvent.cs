/*
 * Event tagged ToGameSvr_GMCommand carrying server, object and command names, parameters and a
 * User.
 */
using System.Collections.Generic;

public class ToGameSvr_GMCommandEvent : BaseEvent
{
    public string svr_name;
    public string obj_name;
    public string command;
    public string pars0;
    /// <summary>
    /// Starts as an empty dictionary, not null.
    /// </summary>
    public Dictionary<string, string> pars1 = new Dictionary<string, string>();
    public User user;

    public ToGameSvr_GMCommandEvent() : base(EventDef.ToGameSvr_GMCommand)
    {
    }
}
