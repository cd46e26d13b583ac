/*
 * Builds Lua tables in a real Lua state, packs them with ProtoManager.GetByteBuffer_Of_Proto by
 * proto id, then unpacks the bytes with the matching S1 message class and compares them field by
 * field. The tests cover plain scalar fields, lists of nested tables with their length keys,
 * nested colour tables, absent keys, an unknown id and a missing nested table. Each test class
 * instance owns its own Lua state, which Dispose frees.
 */
using System;
using NLua;
using Xunit;

/// <summary>
/// GetByteBuffer_Of_Proto from tables built in a real Lua state: the bytes unpack back into the
/// message that the branch builds.
/// </summary>
public class ProtoManagerLuaTests : IDisposable
{
    readonly Lua m_lua = new Lua();

    public void Dispose() { m_lua.Dispose(); }

    LuaTable Table(string lua)
    {
        // Assigns the source to the global t and returns it, so each table comes from the Lua
        // parser with Lua's own number and nesting types.
        m_lua.DoString("t = " + lua);
        return (LuaTable)m_lua["t"];
    }

    static T UnPack<T>(ByteBuffer buf) where T : S1ProtoBase, new()
    {
        // Reads from a new ByteBuffer over the packed bytes, with an empty S1ProtoHeader.
        return (T)new T().UnPack(new S1ProtoHeader(), new ByteBuffer(buf.ToBytes()));
    }

    [Fact]
    public void ScalarTableBecomesRobotStatusNotify_AndUnknownIdGivesNull()
    {
        // IsCanReliveByClient is left out: an absent key packs as 0.
        LuaTable t = Table("{ JoinState = 1, ConnState = 2, DeathSubState = -3, ModuleOnline = 4, IdConflict = 5," +
                           " SurvivalState = 6, BatteryLow = 7, WifiWeak = 8, RobotUserId = 103 }");

        // Id 10058 selects the robot status notify.
        ByteBuffer buf = ProtoManager.GetByteBuffer_Of_Proto(10058, t);
        byte[] bytes = buf.ToBytes();
        var m = UnPack<S1BattleProto2022ClientRobotStatusNotify>(buf);

        Assert.Equal(m.GetSize(), bytes.Length);
        // Sixteen bytes hold two four-byte ints plus the eight one-byte fields checked below.
        Assert.Equal(16, bytes.Length);
        // RobotStatusNotify's order: robotUserId first, deathSubState at offset 7.
        Assert.Equal(103, BitConverter.ToInt32(bytes, 0));
        Assert.Equal(-3, BitConverter.ToInt32(bytes, 7));
        Assert.Equal(new byte[] { 1, 2, 6, 8, 4, 7, 5, 0 },
            new[] { m.JoinState, m.ConnState, m.SurvivalState, m.WifiWeak, m.ModuleOnline, m.BatteryLow, m.IdConflict, m.IsCanReliveByClient });
        Assert.Equal(-3, m.DeathSubState);

        // Id 1 gives null rather than a buffer.
        Assert.Null(ProtoManager.GetByteBuffer_Of_Proto(1, t));
    }

    [Fact]
    public void ListsOfTablesBecomeServerSync()
    {
        // Lists are one-based Lua arrays, with their counts given in the Len keys beside them; any
        // key an entry leaves out packs as 0.
        LuaTable t = Table(@"{
            PassTime = 12.5, LeftTime = 407.5, CenterPointCoolTime = 3, curProgress = 4, isPaused = 1,
            TeamInfosLen = 2,
            TeamInfos = {
                { TotalHP = 5000, CurrentHP = 4200, Warning1Count = 1, BigBulletAvailableNum = -2, AirSupportNum = 3, TotalCoins = 700 },
                { TotalHP = 5001, TeamAvaliableCoinsNum = 350, SmallBulletCanBuyNum = 60, CenterPointEnergy = 9 },
            },
            RobotsSyncDatasLen = 1,
            RobotsSyncDatas = {
                { UserId = 101, CurHp = 150, Voltage = 24.5, Rssi = 60, Strike9 = 1, X = 1.25, Mask = 7, HpLevel = 3,
                  fixChassisEnergy = 65000,
                  RtsDmgData = { ByBullet = 10, ByMissile = 250, All = 260 } },
            },
        }");

        ByteBuffer buf = ProtoManager.GetByteBuffer_Of_Proto(10056, t);
        var m = UnPack<S1BattleProto2022ClientsServerSync>(buf);

        // Checks that packing wrote exactly the size the unpacked message reports.
        Assert.Equal(m.GetSize(), buf.ToBytes().Length);
        Assert.Equal(12.5f, m.PassTime);
        Assert.Equal(407.5f, m.LeftTime);
        Assert.Equal(3f, m.CenterPointCoolTime);
        Assert.Equal(4, m.curProgress);
        Assert.Equal(1, m.isPaused);

        Assert.Equal(2, m.TeamInfos.Count);
        Assert.Equal(4200u, m.TeamInfos[0].CurrentHP);
        // Lua numbers are narrowed to each field's type: -2 becomes a short here and 4200 an
        // unsigned int.
        Assert.Equal((short)-2, m.TeamInfos[0].BigBulletAvailableNum);
        Assert.Equal(3, m.TeamInfos[0].AirSupportNum);
        Assert.Equal(700, m.TeamInfos[0].TotalCoins);
        Assert.Equal(5001u, m.TeamInfos[1].TotalHP);
        Assert.Equal(350, m.TeamInfos[1].TeamAvaliableCoinsNum);
        Assert.Equal(60, m.TeamInfos[1].SmallBulletCanBuyNum);
        Assert.Equal(9u, m.TeamInfos[1].CenterPointEnergy);

        var r = Assert.Single(m.RobotsSyncDatas);
        Assert.Equal(101, r.UserId);
        Assert.Equal(24.5f, r.Voltage);
        Assert.Equal(60, r.Rssi);
        Assert.Equal(1, r.Strike9);
        Assert.Equal(1.25f, r.X);
        Assert.Equal(7, r.Mask);
        Assert.Equal(3, r.HpLevel);
        Assert.Equal(65000, r.fixChassisEnergy);
        Assert.Equal(10, r.RtsDmgData.ByBullet);
        Assert.Equal(250, r.RtsDmgData.ByMissile);
        Assert.Equal(260, r.RtsDmgData.All);
        // ByKill is absent from the nested damage table and comes back as 0.
        Assert.Equal(0, r.RtsDmgData.ByKill);
    }

    [Fact]
    public void NestedColourTablesBecomeLightEffects_AndAMissingOneThrows()
    {
        LuaTable t = Table(@"{ ModuleType = 2, ModuleID = 9, LightCtrls = {
            { Effect = 1, Penrod = 500, TargetAngel = -90, FlowShiftTimeMs = 20, BreathTimeMs = 1000, Color = { R = 255, G = 0, B = 16 } },
            { Effect = 3, Color = { G = 128 } },
        } }");

        // Id 10313 selects the light effect message, whose LightCtrls entries each hold a Color
        // table.
        ByteBuffer buf = ProtoManager.GetByteBuffer_Of_Proto(10313, t);
        var m = UnPack<S1BattleProto2022TechCoreSetLightEffect>(buf);

        Assert.Equal(m.GetSize(), buf.ToBytes().Length);
        Assert.Equal(2, m.ModuleType);
        Assert.Equal(9, m.ModuleID);
        Assert.Equal(2, m.LightCtrls.Count);
        var a = m.LightCtrls[0];
        Assert.Equal(new object[] { (byte)1, (ushort)500, (short)-90, (ushort)20, (ushort)1000 },
            new object[] { a.Effect, a.Penrod, a.TargetAngel, a.FlowShiftTimeMs, a.BreathTimeMs });
        Assert.Equal(new byte[] { 255, 0, 16 }, new[] { a.Color.R, a.Color.G, a.Color.B });
        Assert.Equal(3, m.LightCtrls[1].Effect);
        // The second entry gives only G, so R and B pack as 0.
        Assert.Equal(new byte[] { 0, 128, 0 }, new[] { m.LightCtrls[1].Color.R, m.LightCtrls[1].Color.G, m.LightCtrls[1].Color.B });

        // Color must be a table in every entry.
        LuaTable noColour = Table("{ LightCtrls = { { Effect = 1 } } }");
        // The whole call throws rather than packing zeros for the missing colour.
        Assert.Throws<NullReferenceException>(() => ProtoManager.GetByteBuffer_Of_Proto(10313, noColour));
    }
}
