using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

// The host-bound room jobs against the stand-ins in stubs/ (issue 8).
public class HostStandInTests
{
    // Used until SelvaVel.PerfettoWrapper (ServerDef.cs) is in the build; same library name.
    [DllImport("PerfettoWrapper.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern void StartTracingSession(string traceName);
    [DllImport("PerfettoWrapper.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern void StopTracingSession(string traceName);
    [DllImport("PerfettoWrapper.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern void EVENT_BEGIN(string eventName);
    [DllImport("PerfettoWrapper.dll", CallingConvention = CallingConvention.Cdecl)]
    static extern void EVENT_END();

    static void Perfetto(string name, params object[] args)
    {
        Type t = typeof(Common).Assembly.GetType("SelvaVel.PerfettoWrapper") ?? typeof(HostStandInTests);
        t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
    }

    [Fact]
    public void PerfettoStartThenStopLeavesTheSessionsTraceFile()
    {
        string file = Path.Combine(Directory.GetCurrentDirectory(), "HostStandIn.trace");
        File.Delete(file);
        Perfetto("StartTracingSession", "HostStandIn");
        Perfetto("EVENT_BEGIN", "update");
        Perfetto("EVENT_END");
        Perfetto("StopTracingSession", "HostStandIn");
        Assert.Equal(new[] { "start HostStandIn", "begin update", "end", "stop HostStandIn" }, File.ReadAllLines(file));
        File.Delete(file);
    }

    [Fact]
    public void ShowWindowHideThenShowFlipsTheConsoleWindowAndAnswersTheOldState()
    {
        IntPtr h = Common.GetConsoleWindow();
        Assert.NotEqual(IntPtr.Zero, h);
        Common.ShowWindow(h, Common.SW_SHOW);
        Assert.True(Common.ShowWindow(h, Common.SW_HIDE));
        Assert.False(Common.ShowWindow(h, Common.SW_HIDE));
        Assert.False(Common.ShowWindow(h, Common.SW_SHOW));
        Assert.True(Common.ShowWindow(h, Common.SW_SHOW));
    }

    [Fact]
    public void KillProcessFindsAndEndsTheStandInAdapterByName()
    {
        string dir = Path.Combine(Path.GetTempPath(), "HostStandIn_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        ProcessStartInfo si = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdapterSvrS0.exe"));
        si.UseShellExecute = false;
        si.WorkingDirectory = dir;
        Process p = Process.Start(si);
        try
        {
            string log = Path.Combine(dir, "AdapterSvrS0.log");
            for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Equal("AdapterSvrS0 started, pid " + p.Id, File.ReadAllText(log).Trim());
            Assert.True(Common.IsExistProcess("AdapterSvrS0"));
            Common.KillProcess("AdapterSvrS0");
            Assert.True(p.HasExited);
            Assert.False(Common.IsExistProcess("AdapterSvrS0"));
        }
        finally
        {
            if (!p.HasExited) p.Kill();
            Directory.Delete(dir, true);
        }
    }
}
