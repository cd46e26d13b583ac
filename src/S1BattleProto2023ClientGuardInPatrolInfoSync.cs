/*
 * Syncs one sentry robot's patrol-area status as three flag bytes, a float countdown, then one
 * more flag byte. Pack and UnPack move the fields one by one in declaration order with no padding.
 */
using System.ComponentModel;

[Description("哨兵巡逻区信息同步")]
public class S1BattleProto2023ClientGuardInPatrolInfoSync : S1ProtoBase
{
    [Description("机器人ID")]
    public byte  RobotId;

    [Description("当前是否在巡逻区")]
    public byte  IsCurrentInPatrolArea;

    [Description("是否离开巡逻区超时")]
    public byte  IsLeavePatrolAreaTimeout;

    [Description("离开巡逻区倒计时")]
    public float  LeavePatrolAreaLeftTime;

    [Description("倒计时是否生效")]
    public byte  IsCountDownActive;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.RobotId);
        buffer.WriteByte(this.IsCurrentInPatrolArea);
        buffer.WriteByte(this.IsLeavePatrolAreaTimeout);
        // The float sits between byte fields, so reordering any write here without the matching
        // read in UnPack shifts every later field.
        buffer.WriteFloat(this.LeavePatrolAreaLeftTime);
        buffer.WriteByte(this.IsCountDownActive);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.RobotId = buffer.ReadByte();
        this.IsCurrentInPatrolArea = buffer.ReadByte();
        this.IsLeavePatrolAreaTimeout = buffer.ReadByte();
        this.LeavePatrolAreaLeftTime = buffer.ReadFloat();
        this.IsCountDownActive = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        // Three flag bytes, 4 bytes for the float and 1 for IsCountDownActive make 8.
        return 8;
    }
}
