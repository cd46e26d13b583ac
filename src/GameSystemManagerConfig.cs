/*
 * Keeps process-wide game system settings in static fields, fills them from an XML file through
 * LoadConfig and exposes them through static properties. LoadConfig takes the first element of
 * each known tag found anywhere under the root and copies its value attribute into the matching
 * field. A tag that is absent leaves its field at the initializer or at whatever an earlier load
 * or setter stored. SetGameTokenConfig changes the token in memory and also writes it back into
 * the same file.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

//! 表示游戏系统的管理配置类
public class GameSystemManagerConfig
{
    #region Member Functions
    //! 获取游戏系统的URL
    /*!
     * \return 返回游戏系统的URL字符串
     */
    public static string GSUrl
    {
        get
        {
            return m_gameSys;
        }
    }

    //! 获取或设置游戏系统的访问令牌
    /*!
     * \return 返回游戏系统的访问令牌字符串
     */
    public static string GToken
    {
        get
        {
            return m_token;
        }
        set
        {
            m_token = value;
        }
    }

    public static string HmsToken
    {
        get
        {
            return m_hms_token;
        }
        set
        {
            m_hms_token = value;
        }
    }

    /// <summary>
    /// Unlike LoadConfig, this setter does not run IsValidIpWithPort, so any string assigned here
    /// is kept as is.
    /// </summary>
    public static string HmsIP
    {
        get
        {
            return m_hms_ip;
        }
        set
        {
            m_hms_ip = value;
        }
    }

    //! 获取呈现系统的URL
    /*!
     * \return 返回呈现系统的URL字符串
     */
    public static string PSUrl
    {
        get
        {
            return m_presentSys;
        }
    }

    //! 获取游戏大厅Redis的访问地址
    /*!
     * \return 返回游戏大厅Redis的访问地址字符串
     */
    public static string GRedisAddr
    {
        get
        {
            return m_redis_addr;
        }
    }

    //! 获取场景标识
    /*!
     * \return 返回场景标识字符串
     */
    public static string Scene
    {
        get
        {
            return m_scene;
        }
    }

    //! 获取睡眠因子
    /*!
     * \return 返回睡眠因子整数值
     */
    public static int SleepFactor
    {
        get
        {
            return m_sleep_factor;
        }
    }

    //! 获取Lua加密状态
    /*!
     * \return 返回Lua加密状态布尔值
     */
    public static bool LuaEncrypted
    {
        get
        {
            return m_lua_encrypted;
        }
    }

    //! 获取SNCode是否已下载
    /*!
     * \return 返回SNCode下载状态布尔值
     */
    public static bool SNCodeDown
    {
        get
        {
            return m_sncode_down_enabled;
        }
    }

    //! 获取SNCode的URL
    /*!
     * \return 返回SNCode的URL字符串
     */
    public static string SNCodeUrl
    {
        get
        {
            return m_sncode_url;
        }
    }

    //! 获取服务器版本
    /*!
     * \return 返回服务器版本字符串
     */
    public static string Version
    {
        get
        {
            return m_version;
        }
    }

    //! 加载配置文件
    /*!
     * \param path 配置文件的路径
     */
    public static void LoadConfig(string path)
    {
        // A missing file is only traced, and every field keeps its current value.
        if (!File.Exists(path))
        {
            Common._Trace(string.Format("file not found : {0}", path));
            return;
        }
        XmlDocument doc = new XmlDocument();
        // doc.Load throws XmlException for malformed XML and nothing here catches it. Because no
        // field has been assigned yet, a failed load changes nothing.
        doc.Load(path);
        XmlElement rootElmt = doc.DocumentElement;

        // GetElementsByTagName searches all descendants, so a tag may sit at any depth. Indexing
        // [0] on an empty result yields null instead of throwing, and the null checks below rely
        // on that.
        XmlElement gameSysElmt = rootElmt.GetElementsByTagName("gameSystem")[0] as XmlElement;
        XmlElement presentSysElmt = rootElmt.GetElementsByTagName("presentSystem")[0] as XmlElement;
        XmlElement tokenElmt = rootElmt.GetElementsByTagName("token")[0] as XmlElement;
        XmlElement redisAddr = rootElmt.GetElementsByTagName("redisAddr")[0] as XmlElement;
        XmlElement scene = rootElmt.GetElementsByTagName("scene")[0] as XmlElement;
        XmlElement sleep_factor = rootElmt.GetElementsByTagName("sleep_factor")[0] as XmlElement;
        XmlElement luaEnc = rootElmt.GetElementsByTagName("lua_encrypted")[0] as XmlElement;
        XmlElement sncode_down = rootElmt.GetElementsByTagName("sncode_down")[0] as XmlElement;
        XmlElement sncode_url = rootElmt.GetElementsByTagName("sncode_url")[0] as XmlElement;
        XmlElement version = rootElmt.GetElementsByTagName("server_version")[0] as XmlElement;
        XmlElement hms_token = rootElmt.GetElementsByTagName("hms_token")[0] as XmlElement;
        XmlElement hms_ip = rootElmt.GetElementsByTagName("hms_ip")[0] as XmlElement;

        if (gameSysElmt != null)
        {
            m_gameSys = gameSysElmt.GetAttribute("value");
        }
        if (presentSysElmt != null)
        {
            m_presentSys = presentSysElmt.GetAttribute("value");
        }
        if (tokenElmt != null)
        {
            m_token = tokenElmt.GetAttribute("value");
        }
        if (redisAddr != null)
        {
            m_redis_addr = redisAddr.GetAttribute("value");
        }
        if (scene != null)
        {
            m_scene = scene.GetAttribute("value");
        }
        if (sleep_factor != null)
        {
            // int.Parse throws FormatException when the value is not a whole number, which ends
            // the load before lua_encrypted and the tags after it are read.
            m_sleep_factor = int.Parse(sleep_factor.GetAttribute("value"));            
        }
        if (luaEnc != null)
        {
            // Convert.ToBoolean accepts true or false in any letter case and throws
            // FormatException for any other text.
            m_lua_encrypted = Convert.ToBoolean(luaEnc.GetAttribute("value"));
        }
        if (sncode_down != null)
        {
            m_sncode_down_enabled = Convert.ToBoolean(sncode_down.GetAttribute("value"));
        }
        if (sncode_url != null)
        {
            m_sncode_url = sncode_url.GetAttribute("value");
        }
        if (version != null)
        {
            m_version = version.GetAttribute("value");
        }
        if (hms_token != null)
        {
            m_hms_token = hms_token.GetAttribute("value");
        }
        if (hms_ip != null)
        {
            string ip = hms_ip.GetAttribute("value");
            // An address that fails the check is stored as empty rather than keeping the earlier
            // value. For example, a value whose port is 70000 clears m_hms_ip.
            if (IsValidIpWithPort(ip))
            {
                m_hms_ip =  ip;
                Shell.LogInfo_Debug(LogType.Log_GameProc, 0, "Use GameSystem HMS Ip:{0}",ip);
            }
            else
            {
                m_hms_ip = "";
                Shell.LogInfo_Debug(LogType.Log_GameProc, 0, "Use GameSystem Default HMS Ip");
            }
            
        }
    }
    

    /// <summary>
    /// The pattern admits four dot-separated groups of one to three digits plus an optional colon
    /// and a port of up to five digits. Groups such as 999 pass the regex, so IPAddress.TryParse
    /// then rejects them, and the port must parse to 0 through 65535. A port of 99999 therefore
    /// matches the pattern but fails the range test. Because the pattern allows at most one colon,
    /// Split yields one or two parts.
    /// </summary>
    public static bool IsValidIpWithPort(string input)
    {
        // 校验 IP:端口 格式
        string pattern = @"^(\d{1,3}\.){3}\d{1,3}(:\d{1,5})?$";
        if (Regex.IsMatch(input, pattern))
        {
            string[] parts = input.Split(':');
            String ip = parts[0];
            string port = parts.Length > 1 ? parts[1] : null;

            if (IPAddress.TryParse(ip, out _))
            {
                return port == null || (int.TryParse(port, out int p) && p >= 0 && p <= 65535);
            }
        }
        
        return false;
    }
    
    
    /// <summary>
    /// 落盘Gametoken
    /// </summary>
    /// <param name="path"></param>
    /// <param name="newToken"></param>
    public static void SetGameTokenConfig(string path, string newToken)
    {
        // The in-memory token is replaced first, so it changes even when the file is missing or
        // the write below fails.
        m_token = newToken;
        if(!File.Exists(path))
        {
            Shell.LogError_Game(LogType.Log_GameProc, 0, "修改token时，该文件未找到");
            return;
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement rootElmt = doc.DocumentElement;

            // Only the first token element in the document is rewritten, the same one LoadConfig
            // reads.
            XmlElement tokenElmt = rootElmt.GetElementsByTagName("token")[0] as XmlElement;
            if (tokenElmt is null)
            {
                Shell.LogWarning_Debug(LogType.Log_GameProc, 0, "GameSystem未找到Token元素!落盘修改配置失败!");
                return;
            }
            tokenElmt.SetAttribute("value", newToken);
            doc.Save(path);
            // At most the last four characters are logged, and only for tokens of 25 characters or
            // more. Shorter tokens get a fixed note with no part of the token.
            string tail = "but length < 25";
            if (newToken.Length >= 25)
            {
                tail = newToken.Substring(newToken.Length - 4);
            }
            Shell.LogSuc_Debug(LogType.Log_GameProc, 0, "GameSystem修改Token成功！tail: {0}", tail);
        }catch(XmlException exp)
        {
            // The inner exception's message is reported when there is one, otherwise the
            // exception's own. Errors from doc.Save that are not XmlException reach the second
            // handler.
            string errmsg = exp.InnerException is null ? exp.Message : exp.InnerException.Message;
            Shell.LogWarning_Debug(LogType.Log_Other, 0, $"GM Token Change error {errmsg}");
        }catch(Exception exp)
        {
            string errmsg = exp.InnerException is null ? exp.Message : exp.InnerException.Message;
            Shell.LogWarning_Debug(LogType.Log_Other, 0, $"GM Token Change error {errmsg}");
        }
    }
    #endregion Member Functions

    #region Member Variables
    /// <summary>
    /// Fields without an initializer stay null until LoadConfig finds their tag or a setter runs.
    /// </summary>
    private static string m_gameSys;
    private static string m_token;
    private static string m_hms_token;
    private static string m_hms_ip;
    private static string m_presentSys;
    private static string m_redis_addr;
    private static string m_scene = "";
    private static int m_sleep_factor = 0;
    private static bool m_lua_encrypted = false;
    private static bool m_sncode_down_enabled = false;
    private static string m_sncode_url = "";
    private static string m_version = "";   // server version
    #endregion Member Variables
}
