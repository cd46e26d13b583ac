/*
 * Bridges the game's event bus to two HTTP back ends. OB posts go to the PSUrl server through a
 * rotating pool of three clients. Game-system posts and gets go to GSUrl through one client that
 * may carry an Authorization token. The constructor builds the clients, but InitHttpHandler must
 * run before any request: it fills the request-type-to-callback tables, creates the shared static
 * JSON formatter and parser, and subscribes to the three request events. Each request attaches a
 * callback chosen by its integer request type; the callback checks the status, reads the body on a
 * second continuation, and turns failures into log lines, a ScheduleRev event or a zero result
 * sent through SendGameResultToGameSys. AsyncDownloadFile separately fetches a file, writes it
 * under a lock and makes a compressed copy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using System.Net;
using Google.Protobuf;
using System.Text;
using System.Threading;

public class HttpHandler : NewGameServiceObject
{
    /// <summary>
    /// Single client for every game-system request; GameSystemManagerConfig.GToken is read for it
    /// only once, in InitHttpGameSys.
    /// </summary>
    private HttpClient m_httpGameSysClient = null;

    /// <summary>
    /// Static, so every HttpHandler shares one parser and one formatter, and each InitHttpHandler
    /// call replaces them; both are null until that first call, so JsonEncode and the response
    /// parsers throw before then.
    /// </summary>
    public static JsonParser m_jsonParser;
    public static JsonFormatter m_jsonFormatter;
    /// <summary>
    /// Pool of three OB clients, filled by InitHttpOB and used in turn by PostOBSys.
    /// </summary>
    private HttpClient [] m_httpOBClient = new HttpClient [3];
    /// <summary>
    /// Callbacks looked up by request type when a request is sent: OB posts by tagOBRequestType,
    /// game-system posts and gets by tagGSRequestType.
    /// </summary>
    Dictionary<int, Action<Task<HttpResponseMessage>>> m_OBPostFunc = new Dictionary<int, Action<Task<HttpResponseMessage>>>();
    Dictionary<int, Action<Task<HttpResponseMessage>>> m_GSPostFunc = new Dictionary<int, Action<Task<HttpResponseMessage>>>();
    Dictionary<int, Action<Task<HttpResponseMessage>>> m_GSGetFunc = new Dictionary<int, Action<Task<HttpResponseMessage>>>();
    /// <summary>
    /// Lets only one downloaded file be written at a time across concurrent AsyncDownloadFileRaw
    /// calls on this instance.
    /// </summary>
    private SemaphoreSlim m_AsyncDownloadFileLock = new SemaphoreSlim(1,1);

    public HttpHandler()
    {
        InitHttpOB();
        InitHttpGameSys();
    }

    /// <summary>
    /// Must run before any post or get, and only once per instance, because a second call makes
    /// Dictionary.Add throw ArgumentException on the same keys.
    /// </summary>
    public void InitHttpHandler()
    {
        m_OBPostFunc.Add(tagOBRequestType.DataSysnc, OnOBDataSysncResponse);
        m_OBPostFunc.Add(tagOBRequestType.Schedule, OnOBScheduleResponse);
        m_OBPostFunc.Add(tagOBRequestType.GameResult, OnGameResultResponse);
        m_OBPostFunc.Add(tagOBRequestType.OBRequestEvent, OnOBEventResponse);
        m_OBPostFunc.Add(tagOBRequestType.GameResultNotify, OnGameResultNotifyResponse);

        // Only login, result and result-data get a default POST callback, so Http_Post with any
        // other tagGSRequestType needs an explicit callback.
        m_GSPostFunc.Add(tagGSRequestType.Type_Query_Login, OnLoginResponse);
        m_GSPostFunc.Add(tagGSRequestType.Type_Query_Result, OnResultResponse);
        m_GSPostFunc.Add(tagGSRequestType.Type_Query_Result_Data, OnResultDataResponse);

        // Only schedule and divisions get a default GET callback.
        m_GSGetFunc.Add(tagGSRequestType.Type_Query_Schedule, OnGetScheduleResponse);
        m_GSGetFunc.Add(tagGSRequestType.Type_Query_Divisions, OnGetDivisionsResponse);

        // Settings(true) turns on formatting of default values, so zero numbers and empty strings
        // are still written into the JSON.
        m_jsonFormatter = new JsonFormatter(new JsonFormatter.Settings(true));
        m_jsonParser = JsonParser.Default;

        AddEvent(EventDef.OBEventPostReq, OnOBEvent);
        AddEvent(EventDef.GameSystermPostEventReq, OnGameSystemPostEvent);
        AddEvent(EventDef.GameSystermGetEventReq, OnGameSystemGetEvent);
    }

    /// <summary>
    /// Reading Result rethrows a failed or timed-out request wrapped in AggregateException, and
    /// EnsureSuccessStatusCode throws for a non-2xx status; either is only printed. On success the
    /// body goes to OnGMHttpResponseString.
    /// </summary>
    private void OnOBEventResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Same steps as OnOBEventResponse, registered for tagOBRequestType.GameResult.
    /// </summary>
    private void OnGameResultResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Same steps as OnOBEventResponse, registered for tagOBRequestType.GameResultNotify.
    /// </summary>
    private void OnGameResultNotifyResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Same steps as OnOBEventResponse, registered for tagOBRequestType.Schedule.
    /// </summary>
    private void OnOBScheduleResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Same steps as OnOBEventResponse, registered for tagOBRequestType.DataSysnc.
    /// </summary>
    private void OnOBDataSysncResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// eventData must be a protobuf IMessage; anything else throws InvalidCastException here,
    /// before any request is made.
    /// </summary>
    private void OnOBEvent(OBEvent ev)
    {
        IMessage package = (IMessage)ev.eventData;
        PostOBSys(package, ev.url, ev.requestType);
    }

    /// <summary>
    /// Removes the OB request subscription added in InitHttpHandler.
    /// </summary>
    public override void OnDestroy()
    {
        RemoveEvent(EventDef.OBEventPostReq, OnOBEvent);
    }

    private void InitHttpOB()
    {
        // Each of the three clients gets the same setup: a 5-second timeout, keep-alive headers
        // and an Accept of application/json.
        for (int i = 0; i < 3; i++)
        {
            m_httpOBClient[i] = new HttpClient();
            m_httpOBClient[i].Timeout = TimeSpan.FromSeconds(5);
            m_httpOBClient[i].DefaultRequestHeaders.Connection.Add("keep-alive");
            m_httpOBClient[i].DefaultRequestHeaders.Add("Keep-Alive", "timeout=6000");
            m_httpOBClient[i].DefaultRequestHeaders.Accept.Add
                      (new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
        }
    }

    private void InitHttpGameSys()
    {
        m_httpGameSysClient = new HttpClient();
        m_httpGameSysClient.Timeout = TimeSpan.FromSeconds(5);
        m_httpGameSysClient.DefaultRequestHeaders.Connection.Add("keep-alive");
        m_httpGameSysClient.DefaultRequestHeaders.Accept.Add
                (new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
        // A null or empty token leaves Authorization unset. Otherwise the token is passed as the
        // header's scheme, so the header value is the bare token.
        string gtoken = GameSystemManagerConfig.GToken;
        if (gtoken != null && gtoken.Length > 0)
        {
            m_httpGameSysClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(GameSystemManagerConfig.GToken);
        }
    }

    /// <summary>
    /// Index of the OB client for the next post; it cycles 0, 1, 2, 0.
    /// </summary>
    private int m_OBClientIndex = 0;

    /// <summary>
    /// Sends obPackage as JSON to PSUrl + _path and attaches the callback registered for
    /// requestType.
    /// </summary>
    private void PostOBSys(IMessage obPackage, string _path, int requestType)
    {
        // With no OB server configured the post is dropped silently, before the package is
        // encoded.
        if (GameSystemManagerConfig.PSUrl == "")
        {
            return;
        }
        var content = new StringContent(JsonEncode(obPackage), Encoding.UTF8, "application/json");
        // The three clients take the posts in turn.
        HttpClient client = m_httpOBClient[m_OBClientIndex];
        // With three clients, index 2 advances to (2 + 1) % 3 = 0.
        m_OBClientIndex = (m_OBClientIndex + 1) % m_httpOBClient.Length;
        // PostAsync starts before the callback is looked up, so an unregistered requestType throws
        // KeyNotFoundException after the request is already under way. The token cancels the
        // continuation if it has not started within 10 seconds; the 5-second client timeout
        // normally ends the request first.
        client.PostAsync(GameSystemManagerConfig.PSUrl + _path, content).ContinueWith(m_OBPostFunc[requestType], new CancellationTokenSource(10000).Token);
    }

    /// <summary>
    /// Logs a failed OB request through Shell.LogError_Game instead of printing it, and forwards
    /// the body to OnOBHttpResponseString.
    /// </summary>
    private void OnOBHttpResponseMessage(Task<HttpResponseMessage> task)
    {
        try
        {
            HttpResponseMessage response = task.Result;
            response.EnsureSuccessStatusCode();

            response.Content.ReadAsStringAsync().ContinueWith(OnOBHttpResponseString);
        }
        catch (Exception ex)
        {
            Shell.LogError_Game(LogType.Log_GameProc, 0, "{0},{1}", ex.Message, ex.StackTrace); 
        }
    }

    /// <summary>
    /// Logs the whole response body through LogError_Game under LogType.Log_GameProc.
    /// </summary>
    private void OnOBHttpResponseString(Task<string> taskContent)
    {
        try
        {
            string responseStr = taskContent.Result;
            Shell.LogError_Game(LogType.Log_GameProc, 0, "{0}", responseStr); 
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Here _path is a full URL, because OnGameSystemPostEvent prefixes GSUrl. An unknown
    /// requestType throws KeyNotFoundException after the request has started.
    /// </summary>
    public void PostGameSys(IMessage obPackage, string _path, int requestType)
    {
        var content = new StringContent(JsonEncode(obPackage), Encoding.UTF8, "application/json");
        m_httpGameSysClient.PostAsync(_path, content).ContinueWith(m_GSPostFunc[requestType], new CancellationTokenSource(10000).Token);
    }

    /// <summary>
    /// Posts an already encoded JSON string. When no callback is given, the default for requestType
    /// is fetched first, so an unregistered type throws KeyNotFoundException before anything is
    /// sent.
    /// </summary>
    public void Http_Post(string _path, int requestType, string json, Action<Task<HttpResponseMessage>> callback = null)
    {
        if (callback == null)
        {
            callback = m_GSPostFunc[requestType];
        }
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        m_httpGameSysClient.PostAsync(_path, content).ContinueWith(callback, new CancellationTokenSource(10000).Token);
    }

    /// <summary>
    /// GET counterpart of Http_Post with the same callback rule, using m_GSGetFunc;
    /// OnGameSystemGetEvent passes a URL already prefixed with GSUrl.
    /// </summary>
    public void Http_Get(string _path, int requestType, Action<Task<HttpResponseMessage>> callback=null)
    {
        if (callback == null)
        {
            callback = m_GSGetFunc[requestType];
        }
        m_httpGameSysClient.GetAsync(_path).ContinueWith(callback,new CancellationTokenSource(10000).Token);
    }

    /// <summary>
    /// Same checks as the OB callbacks, ending in OnGMHttpResponseString.
    /// </summary>
    private void OnGMHttpResponseMessage(Task<HttpResponseMessage> task)
    {
        try
        {
            HttpResponseMessage response = task.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGMHttpResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Reading Result rethrows a failed body read, which is written to the console; the text itself
    /// is not passed on.
    /// </summary>
    private void OnGMHttpResponseString(Task<string> taskContent)
    {
        try
        {
            string responseStr = taskContent.Result;
        }
        catch (Exception ex)
        {
            Shell.LogErrorOnConsole("{0},{1}", ex.Message, ex.StackTrace); 
        }
    }

    /// <summary>
    /// Callback for Type_Query_Result. A failed request or non-2xx status reports result 0 through
    /// SendGameResultToGameSys; a success moves on to OnResultResponseString.
    /// </summary>
    private void OnResultResponse(Task<HttpResponseMessage> res)
    {
        try
        {
            HttpResponseMessage response = res.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnResultResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);

            SendGameResultToGameSys(0);
        }
    }

    /// <summary>
    /// Callback for Type_Query_Result_Data. Unlike OnResultResponse, a failed request is only
    /// logged and no zero result is sent.
    /// </summary>
    private void OnResultDataResponse(Task<HttpResponseMessage> res)
    {
        try
        {
            HttpResponseMessage response = res.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnResultDataResponseString);
        }
        catch (Exception ex)
        {
            Shell.LogError_Game(LogType.Log_GameProc, 0, "{0},{1}", ex.Message, ex.StackTrace);
            Shell.LogError_Game(LogType.Log_GameProc, 0, "发送结算统计数据异常");
        }
    }

    /// <summary>
    /// Parses the body as OB.GameResultResponse, where Status 0 means accepted. Any other status,
    /// or a parse failure, sends result 0 to SendGameResultToGameSys.
    /// </summary>
    private void OnResultResponseString(Task<string> obj)
    {
        try
        {
            String responseString = obj.Result;
            OB.GameResultResponse response = HttpHandler.m_jsonParser.Parse<OB.GameResultResponse>(responseString);
            if (response.Status == 0)
            {
                Shell.LogSuc_Game(LogType.Log_GameProc, 0, "比赛结果上传赛事系统成功");
            }
            else
            {
                Shell.LogError_Game(LogType.Log_GameProc, 0, "比赛结果上传赛事失败");
                SendGameResultToGameSys(0);
            }
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);

            SendGameResultToGameSys(0);
        }
    }

    /// <summary>
    /// A Status other than 0 sends result 0, but a parse failure is only printed, unlike in
    /// OnResultResponseString.
    /// </summary>
    private void OnResultDataResponseString(Task<string> obj)
    {
        try
        {
            String responseString = obj.Result;
            OB.GameResultResponse response = HttpHandler.m_jsonParser.Parse<OB.GameResultResponse>(responseString);
            if (response.Status == 0)
            {
                Shell.LogSuc_Game(LogType.Log_GameProc, 0, "比赛统计数据上传赛事系统成功");
            }
            else
            {
                Shell.LogError_Game(LogType.Log_GameProc, 0, "比赛统计数据上传赛事失败");
                SendGameResultToGameSys(0);
            }
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Callback for Type_Query_Schedule. A failed request or non-2xx status posts ScheduleRev with
    /// success false and null data, so listeners hear of the failure.
    /// </summary>
    private void OnGetScheduleResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGetScheduleResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
            ScheduleEvent ev = new ScheduleEvent();
            ev.success = false;
            ev.scheduleData = null;
            PostEvent(EventDef.ScheduleRev, ev);
        }
    }

    /// <summary>
    /// Each outcome posts ScheduleRev. Status 0 sends success with the parsed
    /// OB.GameScheduleResponse; a non-zero status or a parse failure sends success false with null
    /// data.
    /// </summary>
    private void OnGetScheduleResponseString(Task<string> obj)
    {
        ScheduleEvent ev = new ScheduleEvent();
        try
        {
            String responseString = obj.Result;
            OB.GameScheduleResponse response = HttpHandler.m_jsonParser.Parse<OB.GameScheduleResponse>(responseString);
            if (response.Status == 0)
            {
                ev.success = true;
                ev.scheduleData = response;
                PostEvent(EventDef.ScheduleRev, ev);
            }
            else
            {
                ev.success = false;
                ev.scheduleData = null;
                PostEvent(EventDef.ScheduleRev, ev);
            }
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
            ev.success = false;
            ev.scheduleData = null;
            PostEvent(EventDef.ScheduleRev, ev);
        }
    }

    /// <summary>
    /// Callback for Type_Query_Divisions; errors are printed and the body goes to
    /// OnGetDivisionsResponseString.
    /// </summary>
    private void OnGetDivisionsResponse(Task<HttpResponseMessage> obj)
    {
        try
        {
            HttpResponseMessage response = obj.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnGetDivisionsResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Reads the body and goes no further; a failed read is printed.
    /// </summary>
    private void OnGetDivisionsResponseString(Task<string> obj)
    {
        try
        {
            string responseString = obj.Result;
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Callback for Type_Query_Login. A failed request is reported as a failed ScheduleRev event
    /// and logged; a successful body is only read.
    /// </summary>
    private void OnLoginResponse(Task<HttpResponseMessage> res)
    {
        try
        {
            HttpResponseMessage response = res.Result;
            response.EnsureSuccessStatusCode();
            response.Content.ReadAsStringAsync().ContinueWith(OnLoginResponseString);
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
            ScheduleEvent ev = new ScheduleEvent();
            ev.success = false;
            ev.scheduleData = null;
            PostEvent(EventDef.ScheduleRev, ev);

            Shell.LogError_Game(LogType.Log_GameProc, 0, "登录赛事系统异常");
        }
    }

    private void OnLoginResponseString(Task<string> obj)
    {
        try
        {
            string responseStr = obj.Result;
        }
        catch (Exception ex)
        {
            Utility.PrintException(ex);
        }
    }

    /// <summary>
    /// Skipped when GSUrl is empty; otherwise the event's protobuf is encoded and posted to GSUrl +
    /// ev.url.
    /// </summary>
    private void OnGameSystemPostEvent(GameSystemPostEvent ev)
    {
        if (GameSystemManagerConfig.GSUrl == "")
        {
            return;
        }
        IMessage package = (IMessage)ev.eventData;
        PostGameSys(package, GameSystemManagerConfig.GSUrl+ev.url, ev.requestType);
    }

    /// <summary>
    /// Same GSUrl check, then a GET through Http_Get with the default callback for ev.requestType.
    /// </summary>
    private void OnGameSystemGetEvent(GameSystemGetEvent ev)
    {
        if (GameSystemManagerConfig.GSUrl == "")
        {
            return;
        }
        Http_Get(GameSystemManagerConfig.GSUrl + ev.url, ev.requestType);
    }

    /// <summary>
    /// Sends the result through PostProto as GameSysUploadResultNotify; the failure paths in this
    /// class pass 0.
    /// </summary>
    public void SendGameResultToGameSys(sbyte result)
    {
        GameResultUploadToGameSys notify = new GameResultUploadToGameSys();
        notify.result = result;
        PostProto(S0ProtoDef.GameSysUploadResultNotify, notify, 60);
    }

    /// <summary>
    /// Downloads url into memory, then writes the bytes to filename under m_AsyncDownloadFileLock.
    /// Returns true after the write, or false on any exception, which is logged with the url.
    /// </summary>
    public async Task<bool> AsyncDownloadFileRaw(string url, String filename)
    {
        try
        {
            using WebClient webclient = new WebClient();
            webclient.DownloadProgressChanged += WCDownloadProgressChanged;

            // Thread ids before and after the await are logged to show which thread the method
            // resumed on.
            int thid1 = Thread.CurrentThread.ManagedThreadId;

            byte[] data = await webclient.DownloadDataTaskAsync(new Uri(url));

            int thid2 = Thread.CurrentThread.ManagedThreadId;

            Shell.LogWarning_Debug(LogType.Log_Other, 0, String.Format("inside async function ----> id1:{0}, id2:{1}, file:{2}", thid1, thid2, filename));

            try
            {
                // A second download finishing at the same time waits here until the first one's
                // Release.
                await m_AsyncDownloadFileLock.WaitAsync();
                File.WriteAllBytes(filename, data);
                Shell.LogSuc_Debug(LogType.Log_Other, 0, "AsyncDownloadFileRaw success url:{0}", url);
                return true;
            }
            finally
            {
                m_AsyncDownloadFileLock.Release();
            }
        }
        catch (Exception ex)
        {
            Shell.LogError_Debug(LogType.Log_Other, 0, "AsyncDownloadFileRaw error:{0} url:{1}", ex.Message, url);
            return false;
        }
    }

    /// <summary>
    /// On success also writes a compressed copy. The prefix goes before the whole filename string,
    /// so "a.png" yields "compress_a.png". The return value reflects only the download.
    /// </summary>
    public async Task<bool> AsyncDownloadFile(string url, String filename)
    {
        var result = await AsyncDownloadFileRaw(url, filename);
        if (result)
        {
            Common.CompressImage(filename, "compress_" + filename, 90, 32, 128, 128);
        }
        return result;
    }

    /// <summary>
    /// Writes each progress percentage to System.Diagnostics.Trace.
    /// </summary>
    private void WCDownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
    {
        System.Diagnostics.Trace.WriteLine(string.Format("download file progress={0}", e.ProgressPercentage));
    }


    /// <summary>
    /// Needs InitHttpHandler to have run, since m_jsonFormatter is null before that.
    /// </summary>
    public static string JsonEncode(IMessage obPackage)
    {
        return HttpHandler.m_jsonFormatter.Format(obPackage);
    }

    // test

    public void Test_PBToJson()
    {
        // Uses its own formatter, so it works whether or not InitHttpHandler has run.
        JsonFormatter tmpFrommater = new JsonFormatter(new JsonFormatter.Settings(true));

        //--test1
        OB.GameScheduleResponse outMessaged = new OB.GameScheduleResponse();
        outMessaged.Status = 0;
        outMessaged.GameId = 2;
        outMessaged.Round = 1;
        outMessaged.TotalRound = 3;
        outMessaged.RedScore = 99;
        outMessaged.RedTeam = new OB.TeamMessage();
        outMessaged.RedTeam.CollegeLogo = "https://www.google.com.hk/images/branding/googlelogo/1x/googlelogo_color_272x92dp.png"; ;
        outMessaged.RedTeam.CollegeName = "红队大学";
        outMessaged.RedTeam.Draw = "RedDraw";
        outMessaged.RedTeam.Emblem = "RedEmblem";
        outMessaged.RedTeam.Id = 0;
        outMessaged.RedTeam.Name = "RedTeam";
        //blue
        outMessaged.BlueScore = 100;
        outMessaged.BlueTeam = new OB.TeamMessage();
        outMessaged.BlueTeam.CollegeLogo = "https://www.google.com.hk/images/branding/googlelogo/1x/googlelogo_color_272x92dp.png"; ;
        outMessaged.BlueTeam.CollegeName = "蓝队大学";
        outMessaged.BlueTeam.Draw = "BlueDraw";
        outMessaged.BlueTeam.Emblem = "RedEmblem";
        outMessaged.BlueTeam.Id = 1;
        outMessaged.BlueTeam.Name = "BlueTeam";

        // Every double quote is escaped before logging, so a key written as "gameId" is logged as
        // \"gameId\".
        string json = tmpFrommater.Format(outMessaged).Replace("\"", "\\\"");
        Shell.LogNormal(3, 3, json);

        //--test2
        OB.GameResultRequest request = new OB.GameResultRequest();
        request.GameId = 2;
        request.Criterion = OB.Criterion.JudgingBySlaughter;
        request.StartTime = "2020-06-06";
        request.DurationTime = 0;
        request.GameCountdown = 0;
        request.GameStatus = "";
        request.GameOrder = 0;
        request.WinnerTeamId = 0;
        //red
        OB.GameOverInfo redInfo = new OB.GameOverInfo();
        redInfo.BaseHp = 0;
        redInfo.TotalDamage = 0;
        redInfo.TotalHp = 0;
        redInfo.TeamId = OB.TeamType.RedTeam;
        //blue
        OB.GameOverInfo blueInfo = new OB.GameOverInfo();
        blueInfo.BaseHp = 0;
        blueInfo.TotalDamage = 0;
        blueInfo.TotalHp = 0;
        blueInfo.TeamId = OB.TeamType.BlueTeam;
        request.RedTeam = redInfo;
        request.BlueTeam = blueInfo;
        request.Token = "";
        request.GameModel = OB.GameModel.Official;

        json = tmpFrommater.Format(request).Replace("\"", "\\\"");
        Shell.LogNormal(3, 3, json);
    }
}
