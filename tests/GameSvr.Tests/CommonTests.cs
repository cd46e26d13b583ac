/*
 * Checks the static helpers of Common one at a time against small inputs: hashing, byte splitting,
 * per-key counters, time conversion, a repeat-request check, object dumps, string encoding for
 * Lua, the packed file store, file and port checks and JPEG compression. Each test builds its
 * input, calls the helper and asserts the result, including the empty or failing case. The
 * temporary file m_temp and its .png and .jpg siblings are shared by the tests of one instance and
 * removed in Dispose. The file-store test works on DataFile.dat in the working directory and puts
 * back whatever was there before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Xunit;

public class CommonTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates an empty file, so IsFileCanUse sees an existing file before anything
    /// has been written to it.
    /// </summary>
    readonly string m_temp = Path.GetTempFileName();

    public void Dispose()
    {
        // File.Delete does nothing for a path that does not exist, so the .png and .jpg siblings
        // need not have been written by the test.
        foreach (string f in new[] { m_temp, m_temp + ".png", m_temp + ".jpg" })
            File.Delete(f);
    }

    [Fact]
    public void BuildMD5_GivesTheUpperCaseHexOfAStringOrAFile_AndEmptyOnError()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Common.BuildMD5String("abc"));
        File.WriteAllText(m_temp, "abc");
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Common.BuildMD5File(m_temp));
        // Both failure cases, a null string and a missing file, give an empty string instead of
        // throwing.
        Assert.Equal("", Common.BuildMD5String(null));
        Assert.Equal("", Common.BuildMD5File(m_temp + ".missing"));
    }

    [Fact]
    public void SplitByteArray_CutsIntoPiecesOfLen_TheLastOneShorter()
    {
        byte[] src = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        // Ten bytes in pieces of 4 give 4 + 4 + 2 bytes; a null source gives an empty list.
        List<byte[]> parts = Common.splitByteArray(src, 4);
        Assert.Equal(new[] { new byte[] { 0, 1, 2, 3 }, new byte[] { 4, 5, 6, 7 }, new byte[] { 8, 9 } }, parts);
        Assert.Empty(Common.splitByteArray(null, 4));
    }

    [Fact]
    public void AutoIncrementIndex_CountsPerKeyFrom1To255_AndSkips0WhenItWraps()
    {
        // The counters persist inside Common between calls, so these keys are used by this test
        // alone. The first 255 calls on one key return 1 to 255 in turn.
        for (int i = 1; i <= 255; i++)
            Assert.Equal((byte)i, Common.AutoIncrementIndex(0x7E57_0001));
        // The 256th call wraps past 0 straight to 1, and a second key keeps its own count,
        // starting at 1.
        Assert.Equal(1, Common.AutoIncrementIndex(0x7E57_0001));
        Assert.Equal(1, Common.AutoIncrementIndex(0x7E57_0002));
    }

    [Fact]
    public void TimeStampToDateTime_ReadsUnixSeconds()
    {
        // 86405 is one day (86400 s) plus 5 s after the epoch. The result is converted to UTC
        // before comparing, so the check holds in any local time zone.
        Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 5), Common.TimeStampToDateTime(86405).ToUniversalTime());
    }

    [Fact]
    public void DDOSCheck_BlocksAKeyWithinTheLimit_WithoutRenewingItsTime()
    {
        Dictionary<long, long> ddos = new Dictionary<long, long>();
        // The first call for a key is let through and records a stamp. A second call inside the
        // limit is blocked and leaves that stamp unchanged, while another key is checked on its
        // own.
        Assert.False(Common.DDOSCheck(ddos, 1));
        long stamp = ddos[1];
        Assert.True(Common.DDOSCheck(ddos, 1));
        Assert.Equal(stamp, ddos[1]);
        Assert.False(Common.DDOSCheck(ddos, 2));
    }

    /// <summary>
    /// Holds one field of each kind DumpObject treats: a value, a string, a null, a list and a
    /// reference back to the node itself.
    /// </summary>
    class Node
    {
        public int n = 5;
        public string s = "x";
        public object none = null;
        public List<int> list = new List<int> { 7 };
        public Node self;
    }

    [Fact]
    public void DumpObject_WritesFieldsAndItems_MarksCycles_AndStopsAtMaxDepth()
    {
        Node node = new Node();
        // The self reference makes a cycle that the dump has to detect instead of recursing
        // forever.
        node.self = node;
        string text = Common.DumpObject(node);
        Assert.StartsWith("CommonTests+Node", text);
        Assert.Contains("Field n =   System.Int32", text);
        Assert.Contains("  Value: 5", text);
        Assert.Contains("  Value: x", text);
        Assert.Contains("Field none =   null", text);
        Assert.Contains("  [0] =>", text);
        Assert.Contains("    Value: 7", text);
        // Carriage returns are removed so the two-line check matches whatever Environment.NewLine
        // is.
        Assert.Contains("Field self =   CommonTests+Node\n  (already visited)", text.Replace("\r", ""));

        // With a depth limit of 1, the list's items are no longer reached.
        text = Common.DumpObject(node, 1);
        Assert.Contains("(max depth reached)", text);
        Assert.DoesNotContain("[0] =>", text);
        Assert.Equal("null" + Environment.NewLine, Common.DumpObject(null));
    }

    [Fact]
    public void CSharpStrToLuaStr_GivesTheBase64OfTheGb2312Bytes()
    {
        Assert.Equal("1tDOxA==", Common.CSharpStr_to_LuaStr("中文"));   // D6 D0 CE C4
        Assert.Equal("YWI=", Common.CSharpStr_to_LuaStr("ab"));
    }

    /// <summary>
    /// Writes the Hashtable of path to content as DataFile.dat in the working directory, the file
    /// LoadFilesDB reads.
    /// </summary>
    static void WriteFilesDB(Hashtable files)
    {
        using (FileStream f = File.Create("DataFile.dat"))
            new BinaryFormatter().Serialize(f, files);
    }

    [Fact]
    public void LoadFilesDB_ReadsDataFile_AndDumpFileFromDBGivesEachFileOnce()
    {
        // The test overwrites the shared DataFile.dat, so its previous bytes are kept here and
        // restored in finally.
        byte[] saved = File.Exists("DataFile.dat") ? File.ReadAllBytes("DataFile.dat") : null;
        try
        {
            WriteFilesDB(new Hashtable { { "commontests/main.lua", Encoding.UTF8.GetBytes("print(1)") }, { "commontests/util.lua", new byte[] { 1, 2 } } });
            Common.LoadFilesDB();
            // Stored keys are lower case with .lua, yet the mixed-case name without an extension
            // still finds main.lua.
            Assert.Equal("print(1)", Encoding.UTF8.GetString(Common.DumpFileFromDB("CommonTests/Main")));
            // Once main.lua has been given out, a second lookup of it returns null.
            Assert.Null(Common.DumpFileFromDB("commontests/main"));
            Assert.Null(Common.DumpFileFromDB("commontests/none"));

            // a type the binder refuses, or no file at all, leaves the loaded DB as it was
            WriteFilesDB(new Hashtable { { "commontests/util.lua", new ArrayList() } });
            Common.LoadFilesDB();
            File.Delete("DataFile.dat");
            Common.LoadFilesDB();
            // util.lua was never read, so it is still there from the first load.
            Assert.Equal(new byte[] { 1, 2 }, Common.DumpFileFromDB("commontests/util"));
        }
        finally
        {
            if (saved != null)
                File.WriteAllBytes("DataFile.dat", saved);
            else
                File.Delete("DataFile.dat");
        }
    }

    [Fact]
    public void IsFileCanUse_IsTrueOnlyForAnExistingFileNoOneHoldsOpen()
    {
        Assert.True(Common.IsFileCanUse(m_temp));
        // While this stream holds the file with FileShare.None, the file is reported unusable; a
        // missing file is too.
        using (new FileStream(m_temp, FileMode.Open, FileAccess.Write, FileShare.None))
            Assert.False(Common.IsFileCanUse(m_temp));
        Assert.False(Common.IsFileCanUse(m_temp + ".missing"));
    }

    [Fact]
    public void CheckPortInUse_SeesTcpListenersAndUdpSocketsOnLoopback()
    {
        // Port 0 lets the system pick a free port, which is read back from the bound endpoint.
        TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        int tcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
        int udpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        Assert.True(Common.CheckPortInUse(tcpPort, Common.PortType.TCP));
        Assert.True(Common.CheckPortInUse(udpPort, Common.PortType.UDP));
        // Once both sockets are closed, the same ports read as free.
        tcp.Stop();
        udp.Close();
        Assert.False(Common.CheckPortInUse(tcpPort, Common.PortType.TCP));
        Assert.False(Common.CheckPortInUse(udpPort, Common.PortType.UDP));
    }

    void WritePng(int w, int h, bool noise)
    {
        // A fixed seed gives the same noise on each run, so the JPEG sizes checked below are
        // repeatable.
        Random r = new Random(1);
        using (Bitmap bmp = new Bitmap(w, h))
        {
            for (int x = 0; x < w; x++)
                for (int y = 0; y < h; y++)
                    bmp.SetPixel(x, y, noise ? Color.FromArgb(r.Next(256), r.Next(256), r.Next(256)) : Color.Red);
            bmp.Save(m_temp + ".png", ImageFormat.Png);
        }
    }

    [Fact]
    public void CompressImage_ScalesTheImageIntoTheBoxAsJpeg_CentredOnWhiteSmoke()
    {
        WritePng(200, 100, false);
        Assert.True(Common.CompressImage(m_temp + ".png", m_temp + ".jpg"));
        using (Bitmap img = new Bitmap(m_temp + ".jpg"))
        {
            Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
            Assert.Equal(new Size(128, 100), img.Size);   // the box's height shrinks to the source's 100
            // If the 200x100 picture keeps its 2:1 ratio at width 128, it is 64 high, leaving
            // about 18 rows of background above and below. y = 5 falls in that band and y = 50
            // falls inside the red.
            Color edge = img.GetPixel(64, 5), centre = img.GetPixel(64, 50);
            Assert.True(edge.R > 230 && edge.G > 230 && edge.B > 230, edge.ToString());
            Assert.True(centre.R > 230 && centre.G < 30 && centre.B < 30, centre.ToString());
        }

        WritePng(64, 32, false);   // smaller than the box: the box shrinks to it
        Assert.True(Common.CompressImage(m_temp + ".png", m_temp + ".jpg"));
        using (Bitmap img = new Bitmap(m_temp + ".jpg"))
            Assert.Equal(new Size(64, 32), img.Size);

        // A missing source makes CompressImage return false.
        Assert.False(Common.CompressImage(m_temp + ".missing", m_temp + ".jpg"));
    }

    [Fact]
    public void CompressImage_LowersTheQualityUntilTheFileFits_AndFailsWhenEvenQuality0DoesNot()
    {
        WritePng(128, 128, true);
        // Starts at quality 90 with a limit checked below as 8 * 1024 bytes. Noise compresses
        // badly, so the quality has to drop for the file to fit.
        Assert.True(Common.CompressImage(m_temp + ".png", m_temp + ".jpg", 90, 8));
        long size = new FileInfo(m_temp + ".jpg").Length;
        Assert.True(size <= 8 * 1024, size.ToString());
        Assert.True(Common.CompressImage(m_temp + ".png", m_temp + ".jpg", 90, 64));
        Assert.True(new FileInfo(m_temp + ".jpg").Length > 8 * 1024);   // quality 90 fits 64 KB
        // A limit of 0 cannot be met even at quality 0, so the call fails.
        Assert.False(Common.CompressImage(m_temp + ".png", m_temp + ".jpg", 90, 0));
    }
}
