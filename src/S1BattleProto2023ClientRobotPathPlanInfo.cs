/*
 * Sends a robot's planned path as an intention byte, a start point in decimetres, two
 * length-prefixed lists of signed byte offsets for x and y, and a sender id. Each list has its own
 * ushort count. Pack and UnPack follow those counts, not the lists' actual sizes.
 */
using System.ComponentModel;
using System.Collections.Generic;

[Description("机器人路径规划轨迹信息")]
public class S1BattleProto2023ClientRobotPathPlanInfo : S1ProtoBase
{
    [Description("哨兵/半自动机器人意图信息  1:到目标点攻击 2:到目标点防守 3:移动到目标点")]
    public byte Intention;

    [Description("初始点坐标x(分米)")]
    public ushort StartPosX;

    [Description("初始点坐标y(分米)")]
    public ushort StartPosY;

    [Description("坐标偏移量X的个数")]
    public ushort OffsetXListNum = 49;

    /// <summary>
    /// Offsets are sbyte, so each one is limited to -128 through 127 decimetres.
    /// </summary>
    [Description("相对初始点坐标x的增量(分米)")]
    public List<sbyte> OffsetX = new List<sbyte>();

    [Description("坐标偏移量Y的个数")]
    public ushort OffsetYListNum = 49;
    [Description("相对初始点坐标y的增量(分米)")]
    public List<sbyte> OffsetY = new List<sbyte>();

    [Description("来源ID,参考串口文档")]
    public ushort SenderID;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.Intention);
        buffer.WriteUShort(this.StartPosX);
        buffer.WriteUShort(this.StartPosY);
        buffer.WriteUShort(this.OffsetXListNum);
        // OffsetX must hold at least OffsetXListNum items (default 49) or the indexer throws. The
        // x and y counts are sent separately and need not match.
        for (int idx = 0;  idx < this.OffsetXListNum;  idx += 1)
        {
            buffer.WriteSByte(this.OffsetX[idx]);
        }
        buffer.WriteUShort(this.OffsetYListNum);
        for (int idx = 0;  idx < this.OffsetYListNum;  idx += 1)
        {
            buffer.WriteSByte(this.OffsetY[idx]);
        }
        buffer.WriteUShort(this.SenderID);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.Intention = buffer.ReadByte();
        this.StartPosX = buffer.ReadUShort();
        this.StartPosY = buffer.ReadUShort();
        this.OffsetXListNum = buffer.ReadUShort();
        // Entries are appended, so UnPack expects the lists to start empty, as on a fresh
        // instance.
        for (int idx = 0;  idx < this.OffsetXListNum;  idx += 1)
        {
            this.OffsetX.Add(buffer.ReadSByte());
        }
        this.OffsetYListNum = buffer.ReadUShort();
        for (int idx = 0;  idx < this.OffsetYListNum;  idx += 1)
        {
            this.OffsetY.Add(buffer.ReadSByte());
        }
        this.SenderID = buffer.ReadUShort();
        return this;
    }

    override public int GetSize()
    {
        // 1 + 2 + 2 + 2 + 49 + 2 + 49 + 2 gives 109 with both counts at their default of 49.
        return 109;
    }
}
