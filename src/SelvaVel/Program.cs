using System;
using System.Threading;

namespace SelvaVel
{
    public class Program
    {
        public const string ConfigFile = "GameSystemManagerConfig.xml";

        public static int Main(string[] args)
        {
            NewGameService game = Start();
            GateService gate = new GateService();
            gate.Start();
            Thread gateThread = new Thread(gate.Run);
            gateThread.Start();
            Shell.LogSuc_Debug(LogType.Log_Other, 0, "GameSvr started");
            game.Run();
            gateThread.Join();
            Shell.LogInfo_Debug(LogType.Log_Other, 0, "GameSvr stopped");
            return 0;
        }

        /// <summary>
        /// Loads the config (and the files DB when lua_encrypted), builds the game service and joins
        /// the gate's game side, the hall with its room, the users' manager and the HttpHandler to it.
        /// </summary>
        public static NewGameService Start()
        {
            GameSystemManagerConfig.LoadConfig(ConfigFile);
            if (GameSystemManagerConfig.LuaEncrypted)
                Common.LoadFilesDB();

            NewGameService game = new NewGameService(NewGameService.GAME_SVR_ID);
            NewGameMgr.Instance.Init();
            GSScriptMgr.Instance.Init();
            GSGate.Instance.Init();
            GSHall.Instance.Init();
            HttpHandler http = new HttpHandler();
            http.InitHttpHandler();
            NewGameMgr.Instance.m_http_handler = http;

            game.OnUpdate += GSGate.Instance.Update;
            game.OnUpdate += GSHall.Instance.Update;
            game.OnUpdate += NewGameMgr.Instance.Update;
            return game;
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
