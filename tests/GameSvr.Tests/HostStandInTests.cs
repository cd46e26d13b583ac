using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NLua;
using Xunit;

/// <summary>
/// The host-bound room jobs of the started program against the stand-ins in stubs/, with
/// the console log captured and the room script swapped for one that records its events.
/// </summary>
public class HostStandInTests : CoreTestBase
{
    /// <summary>
    /// The program reads the reset file from this fixed path, and Dispose deletes it in case a test
    /// left it behind.
    /// </summary>
    const string ResetFile = "c:\\rmdata\\AdapterNeedReset.txt";

    StringWriter m_log = new StringWriter();
    TextWriter m_stdout = Console.Out;
    List<Process> m_started = new List<Process>();
    /// <summary>
    /// The folder name is unique per test instance, so the copied adapter and its log never collide
    /// with another run's.
    /// </summary>
    string m_dir = Path.Combine(Path.GetTempPath(), "HostStandIn_" + Guid.NewGuid().ToString("N"));

    public HostStandInTests()
    {
        Console.SetOut(m_log);
        string script = Path.GetTempFileName();
        // The script appends each event id to rec_ids and keeps arg1 of event 10012 in rec_sid,
        // which ScriptEvents and the reset test read back.
        File.WriteAllText(script,
            "rec_ids = {}\n" +
            "function Room_ProcessEvent(id, data)\n" +
            "  rec_ids[#rec_ids + 1] = id\n" +
            "  if id == 10012 then rec_sid = data.arg1 end\n" +
            "end\n");
        Assert.True(Room.CurrInstance.m_rooom.LoadScript(script, true));
        File.Delete(script);
    }

    public override void Dispose()
    {
        Console.SetOut(m_stdout);
        foreach (Process p in m_started)
        {
            // HasExited or Kill can throw InvalidOperationException for a process that is already
            // gone; it is ignored so the remaining processes still get cleaned up.
            try { if (!p.HasExited) { p.Kill(); p.WaitForExit(); } } catch (InvalidOperationException) { }
        }
        File.Delete(ResetFile);
        if (Directory.Exists(m_dir))
            Directory.Delete(m_dir, true);
        base.Dispose();
    }

    static List<int> ScriptEvents()
    {
        List<int> ids = new List<int>();
        // Lua returns the table's values as boxed numbers, so each one is converted to int.
        foreach (object v in ((LuaTable)Room.CurrInstance.m_rooom.m_lua["rec_ids"]).Values)
            ids.Add(Convert.ToInt32(v));
        return ids;
    }

    [Fact]
    public void PerfettoStartThenEndLeavesTheTraceAndShowWinHidesThenShowsTheConsole()
    {
        File.Delete("wow.trace");
        int session = LoginClient();
        Gm(session, "_GSRoom_Perfetto_Start", "");
        Gm(session, "_GSRoom_Perfetto_End", "");
        Assert.Equal(new[] { "start wow", "stop wow" }, File.ReadAllLines("wow.trace"));
        File.Delete("wow.trace");

        // The stand-in's ShowWindow answers whether the window was visible; asking again with the
        // command just given leaves its state as it is.
        IntPtr h = Common.GetConsoleWindow();
        Gm(session, "_GSRoom_Show_Win_", "show=0");
        Assert.False(Common.ShowWindow(h, Common.SW_HIDE));
        Gm(session, "_GSRoom_Show_Win_", "show=1");
        Assert.True(Common.ShowWindow(h, Common.SW_SHOW));
        // Each of the four Gm calls above reaches the script as exactly one GM-command event.
        Assert.Equal(4, ScriptEvents().FindAll(id => id == (int)en_room_event.er_gm_command).Count);
        Assert.DoesNotContain("exception", m_log.ToString());
    }

    [Fact]
    public void AResetFileNamingTheAdapterFolderRestartsTheAdapterAndTellsTheRoomScript()
    {
        Directory.CreateDirectory(m_dir);
        string exe = Path.Combine(m_dir, "AdapterSvrS0.exe");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdapterSvrS0.exe"), exe);
        string log = Path.Combine(m_dir, "AdapterSvrS0.log");
        Process old = Process.Start(new ProcessStartInfo(exe) { UseShellExecute = false, WorkingDirectory = m_dir });
        m_started.Add(old);
        Assert.True(TestServer.RunUntil(() => File.Exists(log), 5));
        Assert.Equal(e_Room_StateType.ers_Wait, Room.CurrInstance.m_curState);

        // The part before the star, 7, reaches the script as arg1 of event 10012, and the part
        // after it names the folder whose adapter is restarted.
        File.WriteAllText(ResetFile, "7*" + m_dir);
        bool restarted = TestServer.RunUntil(() => File.ReadAllLines(log).Length == 2, 6);
        string[] lines = File.ReadAllLines(log);
        // Each log line reads "AdapterSvrS0 started, pid N", so the fourth space-separated token
        // is the pid. The new process is tracked before any assert so that Dispose still kills it
        // if a check fails.
        int newPid = int.Parse(lines[lines.Length - 1].Split(' ')[3]);
        if (newPid != old.Id)
            m_started.Add(Process.GetProcessById(newPid));

        Assert.True(restarted);
        Assert.Equal("AdapterSvrS0 started, pid " + old.Id, lines[0]);
        Assert.True(old.HasExited);
        Assert.NotEqual(old.Id, newPid);
        // Index 1 is the restarted adapter added just above.
        Assert.False(m_started[1].HasExited);
        Assert.Contains(10012, ScriptEvents());
        Assert.Equal("7", (string)Room.CurrInstance.m_rooom.m_lua["rec_sid"]);
        Assert.False(File.Exists(ResetFile));
    }

    [Fact]
    public void AResetFileWithoutAStarIsDroppedWithItsExceptionLogged()
    {
        File.WriteAllText(ResetFile, "7");
        // The program deletes the file even without a star, so its disappearance marks that it was
        // handled.
        Assert.True(TestServer.RunUntil(() => !File.Exists(ResetFile), 3));
        Assert.Contains("check adapter state exception", m_log.ToString());
        Assert.DoesNotContain(10012, ScriptEvents());
    }
}
