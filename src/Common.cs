/*
 * Static helpers shared by the server: port constants and mutable global settings, time and IP
 * queries, byte and list utilities, a per-key wrapping byte counter, a store of encrypted script
 * files handed out once each, JPEG thumbnail creation, reflective object dumps, process and file
 * checks, MD5 hex digests and a per-key request rate limiter. Most state is static and shared by
 * every caller, and only the Lua string conversion takes a lock. LoadFilesDB must fill the file
 * store before DumpFileFromDB returns anything.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using TeaEncryptorDll;

public class Common
{
    public enum PortType
    {
        TCP,
        UDP
    }
    /// <summary>
    /// Fixed TCP and UDP ports for the S0 and S1 servers and for the web and broadcast services;
    /// CheckPortInUse can test whether one is already bound.
    /// </summary>
    public const int S0_TCP_PORT_CLIENT = 25862;
    public const int S0_UDP_PORT_CLIENT = 52102;
    public const int S1_TCP_PORT_CLIENT = 54998;
    public const int S1_UDP_PORT_CLIENT = 54999;
    public const int Web_Svr_Port = 55000;
    public const int Broadcast_Svr_Port = 55001;
    public static string g_token_for_gm = "";
    public static string g_wifi_name = "studentAP";
    public static string g_wifi_password = "<wifi-password>";
    public static byte g_lock_seat = 0;
    public static byte g_team_player_num = 4;

    public static string g_svr_name = "S0Server";
    public static string g_curr_division1 = "--";
    public static string g_curr_division2 = "--";
    public static string g_curr_match = "S0Scene0";

    public static long Room_Wait = -1;	// 无限
    public static long Room_CountDown_1 = 180;
    public static long Room_CountDown_2 = 15;
    public static long Room_CountDown_3 = 5;
    /// <summary>
    /// Evaluates to 420, in the same unit as the countdown values above.
    /// </summary>
    public static long Room_Battle = 60 * 7;

    public static int g_sleep_factor = 500;			// 以IO主循环每个循环运行时间500微秒为基本单位
    public static int g_recv_packets_count = 0;
    public static int g_send_packets_count = 0;
    public static Dictionary<string, string> g_lua_super_global_vals = new Dictionary<string, string>();
    private static object sLock_CSharpStr_to_LuaStr = new object();
    /// <summary>
    /// Last index handed out per key by AutoIncrementIndex.
    /// </summary>
    private static Dictionary<int, byte> sAutoIndexs = new Dictionary<int, byte>();
    /// <summary>
    /// Filled by LoadFilesDB: one table maps a script file name to its encrypted bytes, the other
    /// maps the same name to 0 or 1 for whether DumpFileFromDB has already served it.
    /// </summary>
    private static Hashtable sFilesDB = null;
    private static Hashtable sFilesDBUsed = null;

    #region DLL import
    /// <summary>
    /// The console window handle and ShowWindow let the console be hidden or shown, with SW_HIDE
    /// and SW_SHOW as the nCmdShow values.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern IntPtr GetConsoleWindow();
    public const int SW_HIDE = 0;
    public const int SW_SHOW = 5;
    [DllImport("user32.dll")]
    public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    #endregion

    /// <summary>
    /// Offsets the object's hash code by 5,000,000,000, so a non-negative hash gives a value at or
    /// above that base; objects with equal hash codes get equal IDs.
    /// </summary>
    public static ulong BuildUID(object o)
    {
        return (ulong)o.GetHashCode() + (ulong)5000000000;
    }

    /// <summary>
    /// A type of 0 gives Unix seconds; any other value gives Unix milliseconds, which is what
    /// DDOSCheck relies on.
    /// </summary>
    public static long GetCurrTimeStamp(int type = 0)
    {
        if (type == 0)
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// True when at least one running process has this name, given without its file extension.
    /// </summary>
    public static bool IsExistProcess(string processName)
    {
        System.Diagnostics.Process[] myProcess = System.Diagnostics.Process.GetProcessesByName(processName);

        if (myProcess.Length == 0)
            return false;
        return true;
    }
    public static string GetCurrDateTime()
    {
        DateTime dt = DateTime.Now;
        // Local time, zero-padded, in 24-hour form as year-month-day hour:minute:second.
        return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
    }
    public static DateTime TimeStampToDateTime(long timeStamp)
    {
        // The Unix epoch is shifted into the local time zone first, so the seconds are added onto
        // a local time and the result is local.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
        TimeSpan toNow = TimeSpan.FromSeconds(timeStamp);
        startTime.Add(toNow);
        return startTime.Add(toNow);
    }
    public static void _Trace(string str)
    {
        System.Diagnostics.Trace.WriteLine(str);
    }
    /// <summary>
    /// Encodes the text as GB2312 bytes and returns them as Base64, so the Lua side receives plain
    /// ASCII that it must decode back. Calls are serialized by the lock.
    /// </summary>
    public static string CSharpStr_to_LuaStr(string csharp_str)
    {
        lock (sLock_CSharpStr_to_LuaStr)
        {
            return Convert.ToBase64String(Encoding.GetEncoding("gb2312").GetBytes(csharp_str));
        }
    }
    public static string GetActiveIPv4Address()
    {
        try
        {
            using (UdpClient client = new UdpClient())
            {
                // 连接到一个外部地址，不实际发送数据
                client.Connect("203.0.113.10", 443);
                // The socket's local endpoint holds the address of the interface the OS would
                // route through.
                string localIp = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString();
                client.Close();
                return localIp;
            }
        }
        catch (Exception)
        {
            // Any failure, such as having no usable route, falls back to loopback.
            return "127.0.0.1";
        }
    }
    /// <summary>
    /// Returns the host's IPv4 addresses joined by commas, so two addresses give "a,b". Each
    /// address is also appended to List when List is not null. On a DNS error the message is logged
    /// and whatever was built so far, possibly empty, is returned.
    /// </summary>
    public static string GetAllIPv4Address(ref ArrayList List)
    {
        string result = "";
        try
        {
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress ip in ips)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    if (List != null)
                        List.Add(ip);
                    result = result + ip.ToString() + ",";
                }
            }
            if (result.Length > 0)
                result = result.TrimEnd(',');
        }
        catch (Exception e)
        {
            Console.WriteLine("获取本机所有IPv4地址 : " + e.Message);
        }
        return result;
    }
    /// <summary>
    /// Looks only at TCP or UDP listeners on this machine, not at outgoing connections. A lookup
    /// error is logged and reported as not in use.
    /// </summary>
    public static bool CheckPortInUse(int port, PortType type)
    {
        bool inUse = false;
        try
        {
            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = null;

            if (type == PortType.TCP)
                ipEndPoints = ipProperties.GetActiveTcpListeners();
            else
                ipEndPoints = ipProperties.GetActiveUdpListeners();

            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            ipEndPoints = null;
            ipProperties = null;
        }
        catch (Exception e)
        {
            Console.WriteLine(string.Format("检查端口 {0} 是否被占用时发生错误: {1}", port, e.Message));
        }
        return inUse;
    }
    /// <summary>
    /// Cuts source into consecutive chunks of len bytes, with a shorter last chunk: 10 bytes with
    /// len 4 give chunks of 4, 4 and 2. An empty source gives an empty list, and a null source is
    /// logged and also gives an empty list.
    /// </summary>
    public static List<byte[]> splitByteArray(byte[] source,int len)
    {
        List<byte[]> ret = new List<byte[]>();
        try
        {
            for (int i = 0; i < source.Length; i += len)
            {
                int curr_len = len;
                int remain = source.Length - i;
                if (remain < len)
                    curr_len = remain;
                byte[] br = new byte[curr_len];
                System.Buffer.BlockCopy(source, i, br, 0, curr_len);
                ret.Add(br);
            }
            return ret;
        }
        catch (Exception e)
        {
            Console.WriteLine("在切片字节数组时发生错误: " + e.Message);
        }
        return ret;
    }
    public static List<T> ListRandomSort<T>(List<T> sources)
    {   // 随机排序很重要
        // 如果没有ListRandomSort，所有玩家的自动头像bot几乎是按照固定方向走的，那样就会导致后生成的bot大量阵亡，剩下先生成的几个
        Random r = new Random();
        int randomIndex = 0;
        // Swaps each position in place with a random index anywhere in the list, so the caller's
        // own list is reordered and then returned.
        for (int i = 0; i < sources.Count; i++)
        {
            randomIndex = r.Next(0, sources.Count);
            if (randomIndex != i)
            {
                T val = sources[i];
                sources[i] = sources[randomIndex];
                sources[randomIndex] = val;
            }
        }
        return sources;
    }
    #region AutoIncrementIndex
    /// <summary>
    /// Keeps one byte counter per key and returns its next value, skipping 0 on wrap: the first
    /// call for a key returns 1, and the call after 255 returns 1 again, so a returned index is
    /// never 0.
    /// </summary>
    public static byte AutoIncrementIndex(int key)
    {
        if(!sAutoIndexs.ContainsKey(key)) {
            sAutoIndexs.Add(key, 0);
        }
        sAutoIndexs[key]++;
        if(sAutoIndexs[key]==0) {
            sAutoIndexs[key]++;
        }
        return sAutoIndexs[key];
    }
    #endregion

    #region File Util
    /// <summary>
    /// Limits deserialization to Hashtable, string, byte array and object array. Any other type in
    /// the stream throws, and LoadFilesDB catches and logs that.
    /// </summary>
    private sealed class FilesDBBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == typeof(Hashtable) || type == typeof(string) || type == typeof(byte[]) || type == typeof(object[]))
                return type;
            throw new SerializationException("Unexpected type in files DB: " + typeName);
        }
    }

    /// <summary>
    /// Reads DataFile.dat from the working directory into sFilesDB and marks every entry unused. If
    /// opening or deserializing fails, the message is logged and both tables keep their earlier
    /// values, which are null before any successful load.
    /// </summary>
    public static void LoadFilesDB()
    {
        FileStream fileStream = null;
        try
        {
            fileStream = new FileStream("DataFile.dat", FileMode.Open);
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new FilesDBBinder();
            sFilesDB = (Hashtable)b.Deserialize(fileStream);
            sFilesDBUsed = new Hashtable();
            // Keys are cast to string, and the used flag starts at 0 for each one.
            foreach (string key in sFilesDB.Keys)
            {
                sFilesDBUsed.Add(key, 0);
            }
        }
        catch (Exception exc)
        {
            Console.WriteLine("Failed to deserialize. Reason: " + exc.Message);
        }

        finally
        {
            if (fileStream != null)
                fileStream.Close();
        }
    }
    /// <summary>
    /// Normalizes the name to lowercase with a .lua suffix, so "Main" looks up "main.lua". Only the
    /// first request for a name returns a decrypted copy. Later requests for it, unknown names and
    /// calls made before LoadFilesDB all return null.
    /// </summary>
    public static byte[] DumpFileFromDB(string filename)
    {
        try
        {
            filename += ".lua";
            filename = filename.ToLower();
            if (sFilesDB == null)
                return null;
            if (sFilesDB.Contains(filename) && (int)sFilesDBUsed[filename] == 0)
            {
                byte[] data = (byte[])sFilesDB[filename];
                // Works on a copy, so the array held in sFilesDB is never passed to the decryptor.
                byte[] data_copy = new byte[data.Length];
                data.CopyTo(data_copy, 0);
                TeaEncryptor.TeaDecrypt(data_copy, "");
                // Marking the name as used makes every later request for it return null.
                sFilesDBUsed[filename] = 1;
                return data_copy;
            }
            return null;
        }
        catch (Exception exc)
        {
            Console.WriteLine("Failed to dump file from DB. Reason: " + exc.Message);
        }
        return null;
    }
    #endregion

    #region CompressImage

    /// <summary>
    /// 压缩图片(图片压缩方法)
    /// </summary>
    /// <param name="sFile">源图片地址如：D：／DownLoad／小叮当.jpg</param>
    /// <param name="dFile">生成图片地址如：D：／DownLoad／哆啦A梦.jpg</param>
    /// <param name="quality">压缩质量1-100</param>
    /// <param name="filesize">生成图片的最大大小(KB)</param>
    /// <param name="dWidth">生成的图片宽度</param>
    /// <param name="dHeight">生成的图片高度</param>
    /// <example>Common.CompressImage("C:/A.jpg", "D:/A.jpg", 90, 300, 100);</example>
    /// <returns>是否成功</returns>
    public static bool CompressImage(string sFile, string dFile, int quality = 90, int filesize = 256, int dWidth = 128, int dHeight = 128)
    {
        System.Drawing.Image iSource = null;
        Bitmap ob = null;
        Graphics g = null;
        EncoderParameters ep = null;
        EncoderParameter eParam = null;
        try
        {
            iSource = System.Drawing.Image.FromFile(sFile);
            ImageFormat tFormat = iSource.RawFormat;
            // The target size is clamped to the source, so small images are never enlarged, and
            // the canvas takes the clamped size.
            if (dWidth > iSource.Width) dWidth = iSource.Width;
            if (dHeight > iSource.Height) dHeight = iSource.Height;
            int sW = 0, sH = 0;

            //按比例缩放  
            Size tem_size = new Size(iSource.Width, iSource.Height);

            if (tem_size.Height > dHeight || tem_size.Width > dWidth)
            {
                // Compares aspect ratios by cross-multiplying. If the source is relatively wider,
                // its width is fitted and its height scaled, otherwise the reverse. For a 400x200
                // source into 128x128, 400*128 > 200*128, so sW=128 and sH=128*200/400=64.
                if ((tem_size.Width * dHeight) > (tem_size.Height * dWidth))
                {
                    sW = dWidth;
                    sH = (dWidth * tem_size.Height) / tem_size.Width;
                }
                else
                {
                    sH = dHeight;
                    sW = (tem_size.Width * dHeight) / tem_size.Height;
                }
            }
            else
            {
                // The image already fits, so it is drawn at its own size.
                sW = tem_size.Width;
                sH = tem_size.Height;
            }
            // The canvas always has the full target size. The scaled image is centred on a
            // WhiteSmoke background, so the 128x64 case is drawn at y offset (128-64)/2=32,
            // leaving bands above and below.
            ob = new System.Drawing.Bitmap(dWidth, dHeight);
            g = System.Drawing.Graphics.FromImage(ob);

            g.Clear(System.Drawing.Color.WhiteSmoke);
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(iSource, new Rectangle((dWidth - sW) / 2, (dHeight - sH) / 2, sW, sH), 0, 0, iSource.Width, iSource.Height, GraphicsUnit.Pixel);

            //以下代码为保存图片时，设置压缩质量  
            ep = new EncoderParameters();
            long[] qy = new long[1];
            qy[0] = quality;
            eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;

            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo jpegICIinfo = null;
            for (int x = 0; x < arrayICI.Length; x++)
            {
                // Picks the JPEG encoder by its description; the quality parameter only takes
                // effect with that encoder.
                if (arrayICI[x].FormatDescription.Equals("JPEG"))
                {
                    jpegICIinfo = arrayICI[x];
                    break;
                }
            }
            if (jpegICIinfo != null)
            {
                ob.Save(dFile, jpegICIinfo, ep);//dFile是压缩后的新路径  
                FileInfo fi = new FileInfo(dFile);

                // 如果压缩后的图片还大于 filesize KB。那么就再运行一次
                if (fi.Length > (1024 * filesize))
                {
                    // Each retry re-reads the source and re-encodes at a quality 10 lower.
                    // Starting from 90 gives saves at 90, 80 and so on down to 0, ten in all,
                    // before false is returned. The last oversized file is left at dFile.
                    quality -= 10;
                    if (quality < 0) return false;   // libgdiplus clamps the quality to 0, so the recursion had no end
                    return CompressImage(sFile, dFile, quality, filesize, dWidth, dHeight);
                }
            }
            else
            {
                // Without a JPEG encoder, the image is saved in the source's own format, with no
                // quality setting and no size check.
                ob.Save(dFile, tFormat);
            }
            return true;
        }
        catch (System.Exception ex)
        {
            Console.WriteLine("CompressImage error : " + ex.Message);
            return false;
        }
        finally
        {
            // Each recursive attempt disposes its own objects; this attempt's source image stays
            // open until the retry returns.
            if (iSource != null)
                iSource.Dispose();
            if (ob != null)
                ob.Dispose();
            if (g != null)
                g.Dispose();
            if (ep != null)
                ep.Dispose();
            if (eParam != null)
                eParam.Dispose();
        }
    }

    #endregion

    #region DumpObject
    /// <summary>
    /// Builds an indented text tree, two spaces per level, of an object's public and non-public
    /// instance fields and properties. It stops at maxDepth and expands each reference object only
    /// once.
    /// </summary>
    public static string DumpObject(object obj, int maxDepth = 5)
    {
        var visited = new HashSet<object>(new ReferenceEqualityComparer());
        var sb = new StringBuilder();

        DumpRecursive(obj, sb, 0, maxDepth, visited);

        return sb.ToString();
    }

    /// <summary>
    /// Compares by identity and uses the runtime identity hash, so objects that override Equals or
    /// GetHashCode are still tracked as separate instances.
    /// </summary>
    private class ReferenceEqualityComparer : IEqualityComparer<object>
    {
        public new bool Equals(object x, object y) => ReferenceEquals(x, y);
        public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
    }

    private static void DumpRecursive(object obj, StringBuilder sb, int depth, int maxDepth, HashSet<object> visited)
    {
        string indent = new string(' ', depth * 2);

        if (obj == null)
        {
            sb.AppendLine(indent + "null");
            return;
        }

        Type type = obj.GetType();
        sb.AppendLine(indent + type.FullName);

        // Simple values are printed before the visited check, so they are never added to visited.
        if (type.IsPrimitive || obj is string || obj is DateTime || obj is decimal || obj is Enum)
        {
            sb.AppendLine(indent + "Value: " + obj.ToString());
            return;
        }

        if (visited.Contains(obj))
        {
            sb.AppendLine(indent + "(already visited)");
            return;
        }

        // The object is recorded before the depth check, so any later reference to it prints
        // "already visited" even if it was cut off here.
        visited.Add(obj);

        if (depth >= maxDepth)
        {
            sb.AppendLine(indent + "(max depth reached)");
            return;
        }

        // 如果是集合类型 -> 遍历每一个元素
        if (obj is IEnumerable enumerable && !(obj is string))
        {
            int index = 0;
            foreach (var item in enumerable)
            {
                sb.AppendLine($"{indent}[{index}] =>");
                DumpRecursive(item, sb, depth + 1, maxDepth, visited);
                index++;
            }
            return;
        }

        // 处理字段
        foreach (var field in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
        {
            object value = null;
            // A field that cannot be read is printed as null.
            try { value = field.GetValue(obj); } catch { }
            // Append adds no newline, so the nested call writes the value's indent and type name
            // on this same line.
            sb.Append(indent + "Field " + field.Name + " = ");
            DumpRecursive(value, sb, depth + 1, maxDepth, visited);
        }

        // 处理属性
        foreach (var prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
        {
            // Indexed properties and getters that throw are both printed as null.
            object value = null;
            try
            {
                if (prop.GetIndexParameters().Length == 0) // 只取无参属性
                    value = prop.GetValue(obj, null);
            }
            catch { }
            sb.Append(indent + "Property " + prop.Name + " = ");
            DumpRecursive(value, sb, depth + 1, maxDepth, visited);
        }
    }
    #endregion

    #region FileCanUse && KillProcess
    /// <summary>
    /// True only if the file exists and can be opened for reading with no sharing allowed, meaning
    /// no other open handle blocks exclusive access. The test stream is closed at once.
    /// </summary>
    public static bool IsFileCanUse(string fileName)
    {
        bool ret = false;
        FileStream fileStream = null;
        try
        {
            ret = File.Exists(fileName);
            if (!ret)
                return ret;
            fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
            ret = true;
        }
        catch
        {
            ret = false;
        }
        finally
        {
            if (fileStream != null)
                fileStream.Close();
        }
        return ret;
    }

    /// <summary>
    /// Kills every process with this name and waits for each to exit. A process that has already
    /// exited or cannot be killed is skipped.
    /// </summary>
    public static void KillProcess(string processName)
    {
        foreach (var process in System.Diagnostics.Process.GetProcessesByName(processName))
        {
            try
            {
                process.Kill();
                process.WaitForExit(); // possibly with a timeout
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // process was terminating or can't be terminated 
            }
            catch (InvalidOperationException)
            {
                // process has already exited 
            }
        }
    }
    #endregion

    #region Build MD5
    /// <summary>
    /// Hashes the ASCII bytes of input and returns 32 uppercase hex characters. Characters outside
    /// ASCII are encoded as '?', so texts that differ only there hash alike. Null input is caught
    /// and gives an empty string.
    /// </summary>
    public static string BuildMD5String(string input)
    {
        try
        {
            byte[] hash;
            using (MD5 md5Hash = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                byte[] data = Encoding.ASCII.GetBytes(input);
                hash = md5Hash.ComputeHash(data);
            }

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++)
            {
                sBuilder.Append(hash[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        catch (Exception ex)
        {
            Console.WriteLine("BuildMD5String error: " + ex.Message);
            return "";
        }
    }
    /// <summary>
    /// Streams the file through MD5 and returns 32 uppercase hex characters, or an empty string if
    /// the file is missing or cannot be read.
    /// </summary>
    public static string BuildMD5File(string filePath)
    {
        try
        {
            if (!File.Exists(filePath))
            {
                Console.WriteLine("BuildMD5File error: File not found at " + filePath);
                return ""; // 文件不存在，返回空字符串
            }

            using (MD5 md5Hash = MD5.Create())
            {
                using (FileStream fileStream = File.OpenRead(filePath))
                {
                    byte[] hash = md5Hash.ComputeHash(fileStream);
                    StringBuilder sBuilder = new StringBuilder();
                    for (int i = 0; i < hash.Length; i++)
                    {
                        sBuilder.Append(hash[i].ToString("X2"));
                    }

                    return sBuilder.ToString();
                }
            }
        }
        catch (System.Exception ex)
        {
            Console.WriteLine("BuildMD5File error processing file " + filePath + ": " + ex.Message);
            return "";
        }
    }
    #endregion

    #region DDOSCheck
    /// <summary>
    /// Returns true when the last accepted call for key came less than limit milliseconds ago,
    /// leaving the stored time unchanged; otherwise it stores now and returns false. With limit
    /// 1000 and a stored 10,000, a call at 10,600 returns true and one at 11,000 returns false. A
    /// new key starts at 0, so its first call is accepted.
    /// </summary>
    public static bool DDOSCheck(Dictionary<long, long> ddos, uint key, int limit = 1000)
    {
        if (!ddos.ContainsKey(key))
            ddos[key] = 0;
        long new_ts = Common.GetCurrTimeStamp(1);
        if (new_ts - ddos[key] < limit) // 防止DDOS
        {
            return true;
        }
        ddos[key] = new_ts;
        return false;
    }
    #endregion
}
