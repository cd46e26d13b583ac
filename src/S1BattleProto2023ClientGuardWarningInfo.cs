/*
 * Sends a sentry's leave-patrol-area countdown as one id byte followed by a 4-byte float, read
 * back in the same order.
 */
using System.ComponentModel;

[Description("哨兵离开巡逻区倒计时")]
public class S1BattleProto2023ClientGuardWarningInfo : S1ProtoBase
{
    [Description("机器人s0id号")]
    public byte  Robots0id;

    [Description("倒计时")]
    public float  LeftTime;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.Robots0id);
        buffer.WriteFloat(this.LeftTime);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.Robots0id = buffer.ReadByte();
        this.LeftTime = buffer.ReadFloat();
        return this;
    }

    override public int GetSize()
    {
        // A 1-byte id plus a 4-byte float gives 5.
        return 5;
    }
}
