/*
 * Holds one penalty entry as the penalized robot's id byte, a penalty type byte and a reason
 * string in a fixed 128-byte field.
 */
using System.ComponentModel;

public class S1BattleProto2023ClientPenaltyInfo : S1ProtoBase
{
    [Description("被罚机器人id")]
    public byte  robotId;

    [Description("判罚类型")]
    public byte  penaltyType;

    [Description("被罚原因")]
    [Length("S1Common.Buff_Len_128")]
    public string  penaltyReason;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.robotId);
        buffer.WriteByte(this.penaltyType);
        buffer.WriteString(this.penaltyReason, 128);

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.robotId = buffer.ReadByte();
        this.penaltyType = buffer.ReadByte();
        this.penaltyReason = buffer.ReadString(128);
        return this;
    }

    override public int GetSize()
    {
        // 1 + 1 + 128 gives 130, which stays constant because the reason field width is fixed.
        return 130;
    }
}
