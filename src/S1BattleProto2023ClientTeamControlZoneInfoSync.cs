/*
 * Syncs control-zone state for both teams: a validity flag, red and blue capture progress, a
 * contention flag, each side's total capture time and each side's outpost rotation factor. All
 * fields have a fixed width and are written and read in declaration order.
 */
using System.ComponentModel;

[Description("队伍控制区信息同步")]
public class S1BattleProto2023ClientTeamControlZoneInfoSync : S1ProtoBase
{
    [Description("控制区是否有效 0:否 1:是")]
    public byte  IsEffective;

    [Description("红方占领进度")]
    public float  RedOccupyRate;

    [Description("蓝方占领进度")]
    public float  BlueOccupyRate;

    [Description("是否为争斗中")]
    public byte  IsContention;

    [Description("红队占领需要总时间")]
    public float  RedOccupyTotalTime;

    [Description("蓝队占领需要总时间")]
    public float  BlueOccupyTotalTime;

    [Description("红方前哨站转速 0.5表示转速减半 1满速")]
    public float  RedOutpostSpeed;

    [Description("蓝方前哨站转速 0.5表示转速减半 1满速")]
    public float  BlueOutpostSpeed;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.IsEffective);
        // Red comes before blue in every pair, both here and in UnPack. Swapping one side's write
        // without its read would put one team's value on the other.
        buffer.WriteFloat(this.RedOccupyRate);
        buffer.WriteFloat(this.BlueOccupyRate);
        buffer.WriteByte(this.IsContention);
        buffer.WriteFloat(this.RedOccupyTotalTime);
        buffer.WriteFloat(this.BlueOccupyTotalTime);
        buffer.WriteFloat(this.RedOutpostSpeed);
        buffer.WriteFloat(this.BlueOutpostSpeed);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.IsEffective = buffer.ReadByte();
        this.RedOccupyRate = buffer.ReadFloat();
        this.BlueOccupyRate = buffer.ReadFloat();
        this.IsContention = buffer.ReadByte();
        this.RedOccupyTotalTime = buffer.ReadFloat();
        this.BlueOccupyTotalTime = buffer.ReadFloat();
        this.RedOutpostSpeed = buffer.ReadFloat();
        this.BlueOutpostSpeed = buffer.ReadFloat();
        return this;
    }

    override public int GetSize()
    {
        // Two flag bytes plus six floats × 4 bytes gives 26.
        return 26;
    }
}
