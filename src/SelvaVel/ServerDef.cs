/*
 * Shared server-side definitions: enums for buff orders, inter-service events, recovery-point
 * light effects and robot control commands, plus P/Invoke bindings to the native
 * PerfettoWrapper.dll that start and stop tracing sessions and mark events.
 */
using System.Runtime.InteropServices;
using System.Net.Sockets;
using Client.Tcp;
using NLua;

namespace SelvaVel
{
    public enum OrderServerType
    {
        AddBuff,//添加buff
        RemoveBuff,//移除buff
        RemoveAllBuff,//移除所有buff
       
    }

    //服务间事件定义
    public enum NewEventDef
    {
        /// <summary>
        /// Numbering starts at 1 and each later member adds one, so ToGameSvr_AddSession is 6 and
        /// ToAll_Exit is 27; inserting a member shifts every value after it.
        /// </summary>
        ToGateSvr_Register_AddEvent_SvcID = 1,
        ToGateSvr_RemoveSession,
        ToGateSvr_SendProto,
        ToGateSvr_RedisPublish,
        ToGateSvr_RedisSet,
        ToGameSvr_AddSession,
        ToGameSvr_RemoveSession,
        ToGameSvr_RecvProto,
        ToGameSvr_Login,
        ToGameSvr_ReLogin,
        ToGameSvr_Logout,
        ToGameSvr_EnterHall,
        ToGameSvr_LeaveHall,
        ToGameSvr_EnterRoom,
        ToGameSvr_LeaveRoom,
        ToGameSvr_SetTeam,
        ToGameSvr_SetTid,
        ToGameSvr_SetReady,
        ToGameSvr_SetToken,
        ToGameSvr_SetSvrInfo,
        ToGameSvr_SetWifiInfo,
        ToGameSvr_SetLockSeat,
        ToGameSvr_SetCurrMatch,
        ToGameSvr_SetTeamPlayerNum,
        ToGameSvr_GMCommand,
        ToLogSvr_RecvLog,
        ToAll_Exit,
    }

    //补血点灯效
    public enum RECOVERPOINT_LIGHTEFFECT
    {
        /// <summary>
        /// Implicit values run from Invalid = 0 to Normal = 6.
        /// </summary>
        Invalid,
        Yellow_Breathe,
        QuickFlashingLight,
        Circulation,
        White,
        Yellow,
        Normal,
    }

    //机器人控制命令类型
    public enum RobotCtrlCmdType
    {
        /// <summary>
        /// Implicit values run from None = 0 to SetPowerBuffer = 7.
        /// </summary>
        None,
        Find,
        ChassisPowerOff,
        GimbalPowerOff,
        ShootPowerOff,
        ReviveProgress,
        KickOffRobot,
        SetPowerBuffer,
    }

    //性能追踪接口
    public static class PerfettoWrapper
    {
        /// <summary>
        /// Each import below loads this library by name on its first call, and that call throws
        /// DllNotFoundException if the library cannot be found.
        /// </summary>
        private const string PerfettoWrapperDll = "PerfettoWrapper.dll";

        [DllImport(PerfettoWrapperDll, EntryPoint = "Init", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Init();

        /// <summary>
        /// CharSet.Ansi passes the name as a null-terminated ANSI string, and Cdecl must match how
        /// the native export was built.
        /// </summary>
        [DllImport(PerfettoWrapperDll, EntryPoint = "StartTracingSession", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StartTracingSession(string traceName);

        [DllImport(PerfettoWrapperDll, EntryPoint = "StopTracingSession", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StopTracingSession(string traceName);

        [DllImport(PerfettoWrapperDll, EntryPoint = "EVENT_BEGIN", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void EVENT_BEGIN(string eventName);

        /// <summary>
        /// EVENT_END takes no name, so the native side decides which event it closes.
        /// </summary>
        [DllImport(PerfettoWrapperDll, EntryPoint = "EVENT_END", CallingConvention = CallingConvention.Cdecl)]
        public static extern void EVENT_END();
    }
}
