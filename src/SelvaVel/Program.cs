using System;

namespace SelvaVel
{
    public class Program
    {
        public const string ConfigFile = "GameSystemManagerConfig.xml";

        public static int Main(string[] args)
        {
            GameSystemManagerConfig.LoadConfig(ConfigFile);
            if (GameSystemManagerConfig.LuaEncrypted)
                Common.LoadFilesDB();

            NewGameService game = new NewGameService(NewGameService.GAME_SVR_ID);
            GateService gate = new GateService();
            gate.Start();
            System.Threading.Thread gateThread = new System.Threading.Thread(gate.Run);
            gateThread.Start();
            Shell.LogSuc_Debug(LogType.Log_Other, 0, "GameSvr started");
            game.Run();
            gateThread.Join();
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "GameSvr stopped");
            return 0;
        }

        /// <summary>
        /// Posts a ToAll_Exit_Event to every service.
        /// </summary>
        public static void PostExitEvent()
        {
            foreach (NewGameService svc in NewGameService.All())
                svc.m_eventLoop.PostEvent(new ToAll_Exit_Event());
        }
    }
}
