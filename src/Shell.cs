/*
 * Writes log lines to the console, each prefixed with the local time to the millisecond, a level
 * tag and the LogType name. Every public log method passes its arguments to one private writer,
 * which formats the text first and then prints it under a lock.
 */
using System;

public enum LogType : int
{
    Log_Other = 0,
    Log_GameProc,
}

/// <summary>
/// The console log: one line per call, with its time and level.
/// </summary>
public static class Shell
{
    private static readonly object s_lock = new object();

    private static void Write(string level, LogType type, string format, object[] args)
    {
        // With no arguments the format is printed as it is, so braces in a plain message, such as
        // the text LogNormal passes, are not read as placeholders.
        string text = (args == null || args.Length == 0) ? format : string.Format(format, args);
        // Formatting is done before the lock, so the lock is held only while the line is written
        // and lines from several threads do not interleave.
        lock (s_lock)
        {
            Console.WriteLine("[{0:HH:mm:ss.fff}][{1}][{2}] {3}", DateTime.Now, level, type, text);
        }
    }

    public static void LogInfo_Debug(LogType type, int flag, string format, params object[] args) { Write("INFO", type, format, args); }
    public static void LogSuc_Debug(LogType type, int flag, string format, params object[] args) { Write("SUCC", type, format, args); }
    public static void LogWarning_Debug(LogType type, int flag, string format, params object[] args) { Write("WARN", type, format, args); }
    public static void LogError_Debug(LogType type, int flag, string format, params object[] args) { Write("ERROR", type, format, args); }
    public static void LogError_Game(LogType type, int flag, string format, params object[] args) { Write("ERROR", type, format, args); }
    public static void LogSuc_Game(LogType type, int flag, string format, params object[] args) { Write("SUCC", type, format, args); }
    public static void LogErrorOnConsole(string format, params object[] args) { Write("ERROR", LogType.Log_Other, format, args); }
    /// <summary>
    /// An int type that is not a LogType member still casts without a check, and it prints as its
    /// number.
    /// </summary>
    public static void LogNormal(int type, int level, string text) { Write("NORMAL", (LogType)type, text, null); }
}

public static class Utility
{
    /// <summary>
    /// ToString includes the stack trace and any inner exceptions, so the whole chain goes into one
    /// log line.
    /// </summary>
    public static void PrintException(Exception ex)
    {
        Shell.LogError_Debug(LogType.Log_Other, 0, "{0}", ex.ToString());
    }
}
