/*
 * Serializes a client request to revive a robot as two single bytes, robotId then type, with Pack
 * and UnPack using the same order.
 */
using System.ComponentModel;

[Description("客户端购买复活请求")]
public class S1BattleProto2023ClientBuyReviveReq : S1ProtoBase
{
    [Description("机器人ID")]
    public byte robotId;
    [Description("0表示免费复活, 1表示购买复活")]
    public byte type;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotId);
        buffer.WriteByte(type);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.robotId = buffer.ReadByte();
        this.type = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        // One byte for robotId plus one for type gives 2.
        return 2;

    }
}
