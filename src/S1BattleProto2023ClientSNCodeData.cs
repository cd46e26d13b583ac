/*
 * Reports one module's serial-number check result as four bytes (module id, type, subtype and
 * state), in that order both ways.
 */
using System.ComponentModel;

public class S1BattleProto2023ClientSNCodeData : S1ProtoBase
{
    [Description("模块id")]
    public byte moudleID;

    [Description("模块类型")]
    public byte moudleType;

    [Description("模块子类型 装甲依靠 0 和 1 分辨是小还是大装甲, 射速通过 0 和 1 分辨 17还是 42射速")]
    public byte moudleSubType;

    [Description("模块当前状态 0：非法 1：合法 ")]
    public byte SNState;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.moudleID);
        buffer.WriteByte(this.moudleType);
        buffer.WriteByte(this.moudleSubType);
        buffer.WriteByte(this.SNState);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.moudleID = buffer.ReadByte();
        this.moudleType = buffer.ReadByte();
        this.moudleSubType = buffer.ReadByte();
        this.SNState = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        // Four single bytes make every record exactly 4 bytes long, and the SN-code state
        // message's fixed size depends on that.
        return 4;
    }
}
