/*
 * Sends GM commands the way a client does, one S1 GMCommandReq through Gm followed by 0.1 s of
 * updates, and checks the globals, room state and timers, files, replies and script events each
 * command produces. The tests inherit sessions, draining of gate traffic and the restore of
 * globals from CoreTestBase. Record replaces a Lua handler so the events a room or match script
 * receives can be read back. Tests that touch disk or private statics (DataFile.dat, a dump
 * folder, a temporary config, Common's file tables) put them back in finally blocks so later tests
 * start from the earlier state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

/// <summary>
/// GM commands as clients send them (S1 GMCommandReq, pars "k=v&amp;k2=v2"), reaching the room, the
/// match and the global handlers.
/// </summary>
public class RoomCommandTests : CoreTestBase
{
    [Fact]
    public void SetTeamPlayerNum_LockSeat_SetCurrMatch_SetTheirValueAndNotifyTheRoom()
    {
        // Recording starts before the logins so the room script's handler is already replaced when
        // the commands arrive.
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        int a = LoginRobot(NewTeam());
        int gm = LoginClient();
        // Discards the login traffic so the checks below only see what the three commands sent.
        Drain();

        Gm(gm, "_set_team_player_num_", "val=2");
        Gm(gm, "_set_lock_seat_", "val=1");
        Gm(gm, "_set_curr_match_", "match=T5Match&token=t5-token");
        List<BaseEvent> sent = Drain();
        // Each command gets its own ack with resultID 1, sent to the GM session only.
        Assert.Equal(new[] { 1, 1, 1 }, Sent<S1ProtoGMCommandAck>(sent, gm, S1ProtoDef.ID_S1ProtoGMCommandAck).Select(x => x.resultID));
        Assert.Equal(2, Common.g_team_player_num);
        // The robot in the room gets exactly one notify for each setting.
        Assert.Equal(2, Sent<S1ProtoSetTeamPlayerNumNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetTeamPlayerNumNotify).Single().player_num);
        Assert.Equal(1, Common.g_lock_seat);
        Assert.Equal(1, Sent<S1ProtoSetLockSeatNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetLockSeatNotify).Single().lock_seat);
        // One command sets both the current match and GameSystemManagerConfig.GToken from its
        // match and token pars.
        Assert.Equal(new[] { "T5Match", "t5-token" }, new[] { Common.g_curr_match, GameSystemManagerConfig.GToken });
        S1ProtoSetCurrMatchNotify match = Sent<S1ProtoSetCurrMatchNotify>(sent, a, S1ProtoDef.ID_S1ProtoSetCurrMatchNotify).Single();
        Assert.Equal(new[] { "T5Match", "t5-token" }, new[] { match.curr_match, match.curr_token });

        // The room script sees each command and its pars, base64 of their gb2312 bytes.
        EventGMCommand first = rec.Of<EventGMCommand>(10011).First();
        // The expected values pass through CSharpStr_to_LuaStr, so the test does not depend on the
        // encoding itself.
        Assert.Equal(Common.CSharpStr_to_LuaStr("_set_team_player_num_"), first.command);
        Assert.Equal(Common.CSharpStr_to_LuaStr("val=2"), first.pars);
    }

    [Fact]
    public void WaitAndCountDown123_SetStateAndTicks_NonPositiveTickRefused()
    {
        int gm = LoginClient();
        Room room = Room.CurrInstance;
        Gm(gm, "_GSRoom_CountDown_1_", "tick=30");
        // The tick par sets both the running tick count and Common.Room_CountDown_1, the default
        // for later countdowns. Dispose restores the default.
        Assert.Equal(new object[] { e_Room_StateType.ers_CountDown1, 30L, 30L }, new object[] { room.m_curState, room.m_timer_state.m_tick_count, Common.Room_CountDown_1 });
        Gm(gm, "_GSRoom_CountDown_2_");
        // Without a tick par the countdown starts from Common.Room_CountDown_2.
        Assert.Equal(new object[] { e_Room_StateType.ers_CountDown2, Common.Room_CountDown_2 }, new object[] { room.m_curState, room.m_timer_state.m_tick_count });
        Gm(gm, "_GSRoom_CountDown_3_", "tick=0");
        // tick=0 is refused: the room stays in CountDown2 and its ticks are left as they were.
        Assert.Equal(e_Room_StateType.ers_CountDown2, room.m_curState);
        Gm(gm, "_GSRoom_CountDown_3_", "tick=20");
        Assert.Equal(new object[] { e_Room_StateType.ers_CountDown3, 20L }, new object[] { room.m_curState, room.m_timer_state.m_tick_count });
        Gm(gm, "_GSRoom_Wait_");
        // Wait takes no par and resets the tick count to Common.Room_Wait.
        Assert.Equal(new object[] { e_Room_StateType.ers_Wait, Common.Room_Wait }, new object[] { room.m_curState, room.m_timer_state.m_tick_count });
    }

    [Fact]
    public void CountDownSet_PausesTheCountdownWithOnceASecondNotifies_Resumes_RefusedInCountDown3()
    {
        int a = LoginRobot(NewTeam());
        int gm = LoginClient();
        Room room = Room.CurrInstance;
        Gm(gm, "_GSRoom_CountDown_1_", "tick=30");
        // Recording starts after CountDown1 begins, so the only 10010 events captured are the
        // pause and the resume.
        LuaRecorder rec = Record(room.m_rooom);
        Gm(gm, "_GSRoom_CountDown_Set_", "pause=1");
        long ticks = room.m_timer_state.m_tick_count;
        Drain();
        // During 2.3 s of pause the tick count does not move, while the pause notify goes out once
        // a second with time_elapse 1 and then 2. The room state notifies carry is_pause 1.
        TestServer.Run(2.3);
        List<BaseEvent> sent = Drain();
        Assert.True(room.m_timer_state.isPause());
        Assert.Equal(ticks, room.m_timer_state.m_tick_count);
        Assert.Equal(new[] { 1, 2 }, Sent<S1ProtoRoomPauseNotify>(sent, a, S1ProtoDef.ID_S1ProtoRoomPauseNotify).Select(p => p.time_elapse));
        Assert.All(Sent<S1ProtoRoomStateNotify>(sent, a, S1ProtoDef.ID_S1ProtoRoomStateNotify), r => Assert.Equal(1, r.is_pause));

        Gm(gm, "_GSRoom_CountDown_Set_", "pause=0");
        Assert.False(room.m_timer_state.isPause());
        // Resuming also stops the pause timer that drove the once-a-second notifies.
        Assert.False(room.m_timer_pause.isInit());
        // The script is told 1 on pause and 0 on resume, in that order.
        Assert.Equal(new[] { 1, 0 }, rec.Of<ScriptPair<int, int>>(10010).Select(p => p.second));

        Gm(gm, "_GSRoom_CountDown_3_", "tick=30");
        Gm(gm, "_GSRoom_CountDown_Set_", "pause=1");
        // Pause is refused in CountDown3: neither timer changes.
        Assert.False(room.m_timer_state.isPause());
        Assert.False(room.m_timer_pause.isInit());
    }

    [Fact]
    public void StartGame_MovesUsersIntoTheMatch_ItsScriptGetsTheirEventsAndMatchCommands_EndGameBringsThemBack()
    {
        // The default server name "S0Server" makes the start command only check the room script.
        Common.g_svr_name = "GameSvr";
        int a = LoginRobot(NewTeam());
        int gm = LoginClient();
        User u = UserOf(a);

        // The room goes to Playing at once and the match script is loaded. Users move to the match
        // over the following updates.
        Gm(gm, "_GSRoom_Start_Game_");
        Match match = Match.CurrInstance;
        Assert.NotNull(match.m_script);
        Assert.Equal(e_Room_StateType.ers_Playing, Room.CurrInstance.m_curState);
        // The match script's Scene_ProcessEvent is replaced only after the start, early enough to
        // see the create-player events of users still moving in.
        LuaRecorder rec = Record(match.m_script, "Scene_ProcessEvent");
        // The move is asynchronous. RunUntil waits for it, and a further 0.05 s passes before the
        // membership lists are checked.
        Assert.True(TestServer.RunUntil(() => u.m_data.m_curr_location == e_Role_Location.ecl_Match));
        TestServer.Run(0.05);
        Assert.True(match.m_users.IsExistInCurr(a));
        Assert.False(Room.CurrInstance.m_users.IsExistInCurr(a));
        Assert.Contains(rec.Of<ToScript_CreatePlayer_Event>(10014), e => e.user == u);

        Send(a, S1ProtoDef.ID_S1ProtoHeartBeatReq, new S1ProtoHeartBeatReq());
        // While a match runs, this command reaches the match script as event 10016 with plain
        // strings. The room script's 10011 events carry them in their Lua-converted form.
        Gm(gm, "_t5_match_command_", "x=1");
        Assert.Contains(rec.Of<ToScript_HeartBeat_Event>(10015), e => e.user == u);
        ToScript_GMCommand_Event command = rec.Of<ToScript_GMCommand_Event>(10016).Single();
        Assert.Equal(new[] { "_t5_match_command_", "x=1" }, new[] { command.command, command.pars });

        Gm(gm, "_GSRoom_End_Game_");
        // The room returns to Wait at once. Users go back and the match script is cleared over the
        // updates that follow.
        Assert.Equal(e_Room_StateType.ers_Wait, Room.CurrInstance.m_curState);
        Assert.True(TestServer.RunUntil(() => u.m_data.m_curr_location == e_Role_Location.ecl_Room && match.m_script == null));
        Assert.True(Room.CurrInstance.m_users.IsExistInCurr(a));
        Assert.False(match.m_users.IsExistInCurr(a));
    }

    [Fact]
    public void AutoBattle_JumpsToCountDown3()
    {
        // A known CountDown3 length lets the tick count after the jump be checked. Dispose
        // restores the old value.
        Common.Room_CountDown_3 = 30;
        int gm = LoginClient();
        Gm(gm, "_GSRoom_Auto_Battle_", "time=0&loop=1");
        // time=0 with loop=1 moves the room on to CountDown3 over later updates, not inside the
        // 0.1 s Gm runs.
        Assert.True(TestServer.RunUntil(() => Room.CurrInstance.m_curState == e_Room_StateType.ers_CountDown3));
        Assert.Equal(30, Room.CurrInstance.m_timer_state.m_tick_count);
    }

    [Fact]
    public void ReloadScript_RunsTheHotfixInTheRoomScript()
    {
        int gm = LoginClient();
        // 39 bytes: base64 without '=' padding, a pars with no "k=v" pair.
        string code = "function Room_Check() return 5 end --t5";
        // Fails early if the code is edited to a length that would add '=' padding and turn the
        // pars into a k=v pair.
        Assert.Equal(0, Encoding.UTF8.GetByteCount(code) % 3);
        Gm(gm, "_GSRoom_ReLoad_Script_", Convert.ToBase64String(Encoding.UTF8.GetBytes(code)));
        // The hotfix replaces Room_Check in the live room script. The Lua number comes back boxed,
        // hence Convert.ToInt64.
        Assert.Equal(5L, Convert.ToInt64(Room.CurrInstance.m_rooom.Room_Check()));
        // Running the hotfix leaves no hotfix.lua in the working folder.
        Assert.False(File.Exists("hotfix.lua"));
    }

    [Fact]
    public void StartGame_RefusedWhenRoomCheckRaisesAnError()
    {
        int gm = LoginClient();
        string code = "function Room_Check() error('t11') end";
        Gm(gm, "_GSRoom_ReLoad_Script_", Convert.ToBase64String(Encoding.UTF8.GetBytes(code)));
        Gm(gm, "_GSRoom_Start_Game_");
        // A Lua error raised by Room_Check counts as a failed check, so the start is refused and
        // the room stays in Wait. Dispose reloads Main.lua, which removes the broken function.
        Assert.Equal(e_Room_StateType.ers_Wait, Room.CurrInstance.m_curState);
    }

    [Fact]
    public void PackageLua_WritesDataFile_FromWhichAnEncryptedServerLoadsItsScripts()
    {
        string dir = Path.Combine(Directory.GetCurrentDirectory(), "lua", "T5Pkg");
        string config = Path.Combine(Path.GetTempPath(), "t5_lua_encrypted.xml");
        // Any DataFile.dat already present is kept in memory so the finally block can put it back.
        byte[] dataFile = File.Exists("DataFile.dat") ? File.ReadAllBytes("DataFile.dat") : null;
        // Common's private file tables are read by reflection so the finally block can restore
        // them after LoadFilesDB runs under encryption.
        FieldInfo db = typeof(Common).GetField("sFilesDB", BindingFlags.NonPublic | BindingFlags.Static);
        FieldInfo used = typeof(Common).GetField("sFilesDBUsed", BindingFlags.NonPublic | BindingFlags.Static);
        object savedDb = db.GetValue(null), savedUsed = used.GetValue(null);
        bool encrypted = GameSystemManagerConfig.LuaEncrypted;
        try
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Main.lua"), "t5_packaged = 5\n");
            int gm = LoginClient();
            // Packaging writes DataFile.dat. The folder is then deleted, so the script can only be
            // loaded from the packaged data below.
            Gm(gm, "_GSRoom_Package_Lua_");
            Assert.True(File.Exists("DataFile.dat"));
            Directory.Delete(dir, true);

            File.WriteAllText(config, "<config><lua_encrypted value=\"true\" /></config>");
            // A temporary config turns encryption on through the same LoadConfig path the server
            // uses.
            GameSystemManagerConfig.LoadConfig(config);
            Assert.True(GameSystemManagerConfig.LuaEncrypted);
            Common.LoadFilesDB();

            ScriptObject packaged = new ScriptObject();
            // The backslash path is the key the package was built with. The load succeeds although
            // the folder no longer exists on disk.
            Assert.True(packaged.LoadScript("lua\\T5Pkg\\Main.lua", false));
            Assert.Equal(5L, Convert.ToInt64(packaged.m_lua["t5_packaged"]));
            ScriptObject room = new ScriptObject();
            // The room script S0Scene0 is also served from the package and its Room_Check answers
            // 0.
            Assert.True(room.LoadScript(string.Format("lua\\{0}\\Main.lua", "S0Scene0"), false));
            Assert.Equal(0L, Convert.ToInt64(room.Room_Check()));
        }
        finally
        {
            // The earlier encryption flag is restored by writing and loading another config, then
            // the temporary file is deleted.
            File.WriteAllText(config, "<config><lua_encrypted value=\"" + encrypted + "\" /></config>");
            GameSystemManagerConfig.LoadConfig(config);
            File.Delete(config);
            db.SetValue(null, savedDb);
            used.SetValue(null, savedUsed);
            if (dataFile != null)
                File.WriteAllBytes("DataFile.dat", dataFile);
            else
                File.Delete("DataFile.dat");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void UploadExceptionInfo_WritesAFileUnderTheDumpFolder_ANameThatClimbsOutRefused()
    {
        // The folder as GeneralRoom names it; on this host a folder of that name under the working one.
        string root = Path.GetFullPath(@"c:\rmdata\dump");
        bool existed = Directory.Exists(root);
        string file = Path.Combine(root, "t5_dump.txt");
        string escaped = Path.GetFullPath(Path.Combine(root, "..", "t5_escaped.txt"));
        byte[] data = { 0xfb, 0xff, 0x3e, 0x74, 0x35 };   // base64 "+/8+dDU=": '+', '/' and '='
        // The base64 is percent-escaped because it contains '+', '/' and '=', which would clash
        // with the k=v&k2=v2 format. The file must hold the raw bytes, so the server undoes both
        // layers.
        string pars = "filename={0}&data=" + Uri.EscapeDataString(Convert.ToBase64String(data));
        try
        {
            int gm = LoginClient();
            Gm(gm, "_GSRoom_Upload_Exception_Info", string.Format(pars, "t5_dump.txt"));
            // A name with "../" would resolve outside the dump folder. It is refused, so no file
            // appears beside that folder.
            Gm(gm, "_GSRoom_Upload_Exception_Info", string.Format(pars, "../t5_escaped.txt"));
            Assert.Equal(data, File.ReadAllBytes(file));
            Assert.False(File.Exists(escaped));
        }
        finally
        {
            File.Delete(file);
            File.Delete(escaped);
            // The folder is removed only if this test created it.
            if (!existed && Directory.Exists(root))
                Directory.Delete(root, true);
        }
    }

    [Fact]
    public void GlobalCommands_SetWifiInfo_AndTestWritesTheJsonOfTwoMessages()
    {
        int gm = LoginClient();
        Gm(gm, "_set_wifi_info_", "wifi_name=t5-net&wifi_password=t5-secret");
        // The wifi name and password are taken straight from the pars into the globals.
        Assert.Equal(new[] { "t5-net", "t5-secret" }, new[] { Common.g_wifi_name, Common.g_wifi_password });

        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured while _test_ runs and restored in finally even if the command
        // throws.
        Console.SetOut(output);
        try
        {
            Gm(gm, "_test_");
        }
        finally
        {
            Console.SetOut(console);
        }
        // The quotes are backslash-escaped in the expected text, so gameId appears inside a JSON
        // string value in the output, not as a top-level key.
        Assert.Contains("\\\"gameId\\\": 2", output.ToString());
        Assert.Contains("winnerTeamId", output.ToString());
    }
}
