/*
 * Drives the program's HTTP handler against a local HttpListener and checks both the requests that
 * arrive and what the program does with each reply. The constructor picks a free port, starts the
 * listener with Serve on a pool thread, redirects the console, and loads a config that points both
 * the game-system and present-system URLs at the listener with token tok7. Serve records each
 * request as a Hit in a blocking queue and answers with whatever status, JSON or file the test has
 * placed in the volatile fields. A test therefore sets those fields before posting an event, then
 * calls NextHit. Dispose restores the console, loads empty URLs and closes the listener, which
 * ends Serve.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf;
using Xunit;

/// <summary>
/// The started program's HttpHandler against an HTTP listener of the test's own on 127.0.0.1, with
/// the URLs and the token loaded from a temp config.
/// </summary>
public class HttpHandlerTests : CoreTestBase
{
    /// <summary>
    /// Holds one received request as Serve saw it, with the body read as UTF-8 text.
    /// </summary>
    class Hit
    {
        public string Method, Path, Auth, ContentType, Body;
    }

    /// <summary>
    /// Collects the console log, which the handler's continuations write from pool threads.
    /// </summary>
    class LogCapture : TextWriter
    {
        StringBuilder m_sb = new StringBuilder();
        public override Encoding Encoding { get { return Encoding.UTF8; } }
        /// <summary>
        /// Both Write overloads and Text lock the same builder, because log lines arrive from pool
        /// threads while the test thread reads them.
        /// </summary>
        public override void Write(char value) { lock (m_sb) m_sb.Append(value); }
        public override void Write(string value) { lock (m_sb) m_sb.Append(value); }
        public string Text { get { lock (m_sb) return m_sb.ToString(); } }
    }

    HttpListener m_listener = new HttpListener();
    /// <summary>
    /// Serve adds to this queue from its own thread, and NextHit takes from it on the test thread.
    /// </summary>
    BlockingCollection<Hit> m_hits = new BlockingCollection<Hit>();
    string m_url;
    /// <summary>
    /// The reply fields are volatile because Serve reads them on its own thread for every request;
    /// a test changes them before triggering the next request.
    /// </summary>
    volatile int m_code = 200;
    volatile string m_reply = "{\"status\":0}";
    /// <summary>
    /// When this is set, GET requests are answered with these bytes as image/png instead of the
    /// JSON reply.
    /// </summary>
    volatile byte[] m_file;
    HttpHandler m_http;
    LogCapture m_log = new LogCapture();
    TextWriter m_stdout = Console.Out;
    string m_config = Path.GetTempFileName();

    public HttpHandlerTests()
    {
        m_http = NewGameMgr.Instance.m_http_handler;
        m_url = "http://127.0.0.1:" + FreePort();
        m_listener.Prefixes.Add(m_url + "/");
        m_listener.Start();
        Task.Run((Action)Serve);
        Console.SetOut(m_log);
        LoadConfig(m_url, m_url, "tok7");
    }

    public override void Dispose()
    {
        Console.SetOut(m_stdout);
        LoadConfig("", "", "");
        m_listener.Close();
        File.Delete(m_config);
        base.Dispose();
    }

    static int FreePort()
    {
        // Binding port 0 lets the system choose an unused port. The listener is stopped at once
        // and only the number is kept; the download test also uses this to get a URL that nothing
        // answers.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                // GetContext blocks until a request arrives and throws once the listener is
                // closed, which ends the loop.
                HttpListenerContext ctx = m_listener.GetContext();
                Hit hit = new Hit();
                hit.Method = ctx.Request.HttpMethod;
                hit.Path = ctx.Request.Url.AbsolutePath;
                hit.Auth = ctx.Request.Headers["Authorization"];
                hit.ContentType = ctx.Request.ContentType;
                hit.Body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                m_hits.Add(hit);
                // The file is read once into a local so the body and the content type agree even
                // if a test changes m_file in the meantime.
                byte[] file = m_file;
                // POST requests get the JSON reply even when a file is set.
                byte[] body = file != null && hit.Method == "GET" ? file : Encoding.UTF8.GetBytes(m_reply);
                ctx.Response.StatusCode = m_code;
                ctx.Response.ContentType = file != null ? "image/png" : "application/json";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }
        catch (Exception)
        {
            // the listener was closed
        }
    }

    /// <summary>
    /// The handler's game-system client takes the token when it is built (InitHttpGameSys), so it
    /// is built again after the load.
    /// </summary>
    void LoadConfig(string gameSystem, string presentSystem, string token)
    {
        // An empty value leaves that URL or the token blank; EmptyUrlsSendNothing relies on this
        // to check that no request goes out.
        File.WriteAllText(m_config, string.Format(
            "<config><gameSystem value=\"{0}\" /><presentSystem value=\"{1}\" /><token value=\"{2}\" /></config>",
            gameSystem, presentSystem, token));
        GameSystemManagerConfig.LoadConfig(m_config);
        typeof(HttpHandler).GetMethod("InitHttpGameSys", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_http, null);
    }

    Hit NextHit()
    {
        Hit hit;
        Stopwatch w = Stopwatch.StartNew();
        while (!m_hits.TryTake(out hit))
        {
            // Fails after five seconds with no request. Between tries the server runs for 20 ms so
            // that posted events get processed and sent.
            Assert.True(w.ElapsedMilliseconds < 5000, "no request reached the listener");
            TestServer.Run(0.02);
        }
        return hit;
    }

    static OB.GameResultRequest Result(int gameId)
    {
        // Tests compare the JSON a request carried against a fresh call with the same id, using
        // protobuf value equality, so the nested team messages must survive the round trip.
        OB.GameResultRequest request = new OB.GameResultRequest();
        request.GameId = gameId;
        request.Criterion = OB.Criterion.JudgingBySlaughter;
        request.RedTeam = new OB.GameOverInfo { TeamId = OB.TeamType.RedTeam, BaseHp = 500 };
        request.BlueTeam = new OB.GameOverInfo { TeamId = OB.TeamType.BlueTeam };
        return request;
    }

    static void PostResult(int gameId)
    {
        GameSystemPostEvent ev = new GameSystemPostEvent();
        ev.eventData = Result(gameId);
        ev.url = "/result";
        ev.requestType = tagGSRequestType.Type_Query_Result;
        // The event is posted into the game's queue, and the request goes out only once TestServer
        // runs.
        TestServer.Game.PostEvent(-1, ev);
    }

    static void GetSchedule()
    {
        GameSystemGetEvent ev = new GameSystemGetEvent();
        ev.url = "/schedule";
        ev.requestType = tagGSRequestType.Type_Query_Schedule;
        TestServer.Game.PostEvent(-1, ev);
    }

    static void PostOB(int gameId)
    {
        OBEvent ev = new OBEvent();
        ev.eventData = Result(gameId);
        ev.url = "/ob/result";
        ev.requestType = tagOBRequestType.GameResult;
        TestServer.Game.PostEvent(-1, ev);
    }

    /// <summary>
    /// An S0 client logged in with user_id = team sits in that team of the room.
    /// </summary>
    int LoginS0(string account, int team)
    {
        int session = Connect();
        ClientLoginReq req = new ClientLoginReq();
        // The account name is copied into a fixed 16-byte field, padded with zeros.
        req.client_name = new byte[16];
        Encoding.UTF8.GetBytes(account).CopyTo(req.client_name, 0);
        req.user_id = (byte)team;
        TestServer.SendS0(session, S0ProtoDef.LoginClientReq, req);
        // Gives the server time to handle the login before the test's next step.
        TestServer.Run(0.6);
        return session;
    }

    static List<byte[]> UploadNotifies(List<BaseEvent> events, int session)
    {
        List<byte[]> found = new List<byte[]>();
        foreach (BaseEvent e in events)
        {
            ToGateSvr_SendProtoEvent send = e as ToGateSvr_SendProtoEvent;
            ProtoClientHeader header = send == null ? null : send.s0cheader as ProtoClientHeader;
            // Only S0 proto sends to the given session with the upload-result protoid are counted,
            // and their bodies are kept for the value check.
            if (header != null && send.network_session == session && header.protoid == S0ProtoDef.GameSysUploadResultNotify)
                found.Add((byte[])send.s0cbody);
        }
        return found;
    }

    [Fact]
    public void GameResultReachesGSUrlAsJsonWithTokenAndStatus0IsLoggedAsSuccess()
    {
        PostResult(7);

        Hit hit = NextHit();
        Assert.Equal("POST", hit.Method);
        Assert.Equal("/result", hit.Path);
        Assert.Equal("tok7", hit.Auth);
        Assert.StartsWith("application/json", hit.ContentType);
        OB.GameResultRequest sent = JsonParser.Default.Parse<OB.GameResultRequest>(hit.Body);
        Assert.Equal(Result(7), sent);
        Assert.True(TestServer.RunUntil(() => m_log.Text.Contains("比赛结果上传赛事系统成功"), 5));
    }

    [Fact]
    public void FailedUploadSendsOneResult0NotifyToTheS0ClientsOfTeam60InTheMatch()
    {
        // The default server name "S0Server" makes the start command only check the room script.
        Common.g_svr_name = "GameSvr";
        // Two clients in different teams let the test show that the notify reaches team 60 and not
        // team 61.
        int inTeam = LoginS0("team60client", 60);
        int otherTeam = LoginS0("team61client", 61);
        Gm(LoginClient(), "_GSRoom_Start_Game_");
        Assert.True(TestServer.RunUntil(() => UserOf(inTeam).m_data.m_curr_location == e_Role_Location.ecl_Match));
        // Drops all gate traffic sent so far, so only notifies caused by the uploads below are
        // counted.
        TestServer.Drain(m_gate);

        // a nonzero status, a failed request, an unreadable reply
        string[] replies = { "{\"status\":1}", "{\"status\":0}", "not json" };
        // Each reply is paired with the status code at the same index, and none of the three
        // counts as a success.
        int[] codes = { 200, 500, 200 };
        for (int i = 0; i < replies.Length; i++)
        {
            m_reply = replies[i];
            m_code = codes[i];
            PostResult(8);
            NextHit();
            List<BaseEvent> events = new List<BaseEvent>();
            // Drained events accumulate across polls, because the notify may turn up in any drain
            // before the condition holds.
            Assert.True(TestServer.RunUntil(() => { events.AddRange(TestServer.Drain(m_gate)); return UploadNotifies(events, inTeam).Count > 0; }, 5), replies[i]);
            // Running a little longer and draining again catches any second notify, which
            // Assert.Single would then reject.
            TestServer.Run(0.2);
            events.AddRange(TestServer.Drain(m_gate));
            List<byte[]> notifies = UploadNotifies(events, inTeam);
            Assert.Single(notifies);
            // The notify body is a single zero byte in all three failure cases.
            Assert.Equal(new byte[] { 0 }, notifies[0]);
            Assert.Empty(UploadNotifies(events, otherTeam));
        }
    }

    [Fact]
    public void ScheduleGetHandsTheParsedScheduleToTheRoomScriptAndAFailedOneFalse()
    {
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        // Each call re-reads what the Lua recorder has seen for the schedule event, so the count
        // grows as replies are handled.
        Func<List<ScheduleEvent>> got = () => rec.Of<ScheduleEvent>(EventDef.ScheduleRev);
        m_reply = "{\"status\":0,\"gameId\":3,\"round\":2,\"totalRound\":3,\"redScore\":1,\"blueScore\":2," +
            "\"redTeam\":{\"id\":0,\"name\":\"Red\",\"collegeName\":\"RC\"},\"blueTeam\":{\"id\":1,\"name\":\"Blue\"}}";
        GetSchedule();
        Hit hit = NextHit();
        Assert.Equal("GET", hit.Method);
        Assert.Equal("/schedule", hit.Path);
        Assert.True(TestServer.RunUntil(() => got().Count == 1, 5));
        Assert.True(got()[0].success);
        Assert.Equal(3, got()[0].scheduleData.GameId);
        Assert.Equal(3, got()[0].scheduleData.TotalRound);
        Assert.Equal(2, got()[0].scheduleData.BlueScore);
        Assert.Equal("RC", got()[0].scheduleData.RedTeam.CollegeName);
        Assert.Equal("Blue", got()[0].scheduleData.BlueTeam.Name);

        // a 404, a nonzero status, an unreadable reply
        string[] replies = { "{\"status\":0}", "{\"status\":2}", "<html>" };
        int[] codes = { 404, 200, 200 };
        for (int i = 0; i < replies.Length; i++)
        {
            m_reply = replies[i];
            m_code = codes[i];
            GetSchedule();
            NextHit();
            // Every failed reply still gives the script one more schedule event, at index i + 1
            // after the first successful one, with success false and no data.
            Assert.True(TestServer.RunUntil(() => got().Count == i + 2, 5), replies[i]);
            Assert.False(got()[i + 1].success);
            Assert.Null(got()[i + 1].scheduleData);
        }
    }

    [Fact]
    public void OBEventReachesPSUrlAsJson()
    {
        // Only the present-system URL is set here, so the hit shows that OB events go there even
        // with no game-system URL and no token.
        LoadConfig("", m_url, "");
        PostOB(9);

        Hit hit = NextHit();
        Assert.Equal("POST", hit.Method);
        Assert.Equal("/ob/result", hit.Path);
        Assert.Equal(Result(9), JsonParser.Default.Parse<OB.GameResultRequest>(hit.Body));
    }

    [Fact]
    public void EmptyUrlsSendNothing()
    {
        LuaRecorder rec = Record(Room.CurrInstance.m_rooom);
        LoadConfig("", "", "tok7");
        PostResult(10);
        GetSchedule();
        PostOB(10);
        // The server runs for half a second so that any request that would be made has time to
        // reach the listener.
        TestServer.Run(0.5);

        Assert.Empty(m_hits);
        Assert.Empty(rec.Of<ScheduleEvent>(EventDef.ScheduleRev));
    }

    [Fact]
    public async Task AsyncDownloadFileSavesTheFileAndItsCompressedCopyAndADeadUrlAnswersFalse()
    {
        MemoryStream png = new MemoryStream();
        // A 300 by 200 red image is larger than 128 on both sides, so the compressed copy must be
        // scaled down.
        using (Bitmap bmp = new Bitmap(300, 200))
        {
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.Red);
            bmp.Save(png, ImageFormat.Png);
        }
        m_file = png.ToArray();
        // the copy's name is "compress_" + the name as given, so the name is one in the working folder
        string name = "httphandlertest_logo.png";
        File.Delete(name);
        File.Delete("compress_" + name);

        // The download is awaited directly rather than driven by the server loop, and the GET hit
        // then confirms the requested path.
        Assert.True(await m_http.AsyncDownloadFile(m_url + "/logo.png", name));
        Assert.Equal("/logo.png", NextHit().Path);
        Assert.Equal(m_file, File.ReadAllBytes(name));
        // Disposing the image releases the file so it can be deleted at the end.
        using (Image copy = Image.FromFile("compress_" + name))
        {
            Assert.True(copy.Width <= 128 && copy.Height <= 128);
        }

        string dead = "httphandlertest_dead.png";
        // A fresh free port with no listener makes the request fail, so the call answers false and
        // writes neither file.
        Assert.False(await m_http.AsyncDownloadFile("http://127.0.0.1:" + FreePort() + "/logo.png", dead));
        Assert.False(File.Exists(dead));
        Assert.False(File.Exists("compress_" + dead));
        File.Delete(name);
        File.Delete("compress_" + name);
    }
}
