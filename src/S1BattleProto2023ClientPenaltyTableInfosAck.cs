/*
 * Acknowledges a penalty table with a receive-state byte followed by the upload type byte, packed
 * and read in that order for a fixed size of 2.
 */
using System.ComponentModel;

public class S1BattleProto2023ClientPenaltyTableInfosAck : S1ProtoBase
{
    [Description("判罚信息表接收状态")]
    public byte state;

    [Description("判罚上传类型 0 自动，1手动")]
    public byte uploadType;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.state);
        buffer.WriteByte(this.uploadType);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.state = buffer.ReadByte();
        this.uploadType = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        return 2;
    }
}
