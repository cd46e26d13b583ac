/*
 * Notifies which team earned a single coating layer's reward. It sends a team id byte, the
 * required damage as an int, and the experience and gold values as floats, all in that order.
 */
using System.ComponentModel;

[Description("单层镀层奖励获取通知")]
public class S1BattleProto2023ClientSingleLadderRewardNotify : S1ProtoBase
{
    [Description("获取镀层奖励的队伍")]
    public byte  Teamid;

    [Description("获取此镀层的需要造成的伤害")]
    public int  Damage;

    [Description("此镀层的经验价值")]
    public float  RewardExp;

    [Description("此镀层的金币价值")]
    public float  RewardGold;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.Teamid);
        buffer.WriteInt(this.Damage);
        buffer.WriteFloat(this.RewardExp);
        buffer.WriteFloat(this.RewardGold);

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.Teamid = buffer.ReadByte();
        this.Damage = buffer.ReadInt();
        this.RewardExp = buffer.ReadFloat();
        this.RewardGold = buffer.ReadFloat();
        return this;
    }

    override public int GetSize()
    {
        // A 1-byte team id, a 4-byte int and two 4-byte floats give 13.
        return 13;
    }
}
