/*
 * Describes the sentry decision status sent back to the robot. It carries the exchange counters
 * already granted, revive eligibility and cost, remote exchange eligibility, the remaining
 * small-projectile quota, the current stance and rune activation eligibility. The field widths are
 * mixed. The layout is: command id (2), three uints (12), two flag bytes, a ushort cost, a flag
 * byte, a ushort quota and two more bytes. Pack and UnPack follow that exact order, and any
 * reorder shifts every later field for the peer.
 */
using System.ComponentModel;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("哨兵决策下发信息")]
    public class S1BattleProto2022StuGuardDecisionInfo : S1ProtoBase
    {
        public ushort CmdID = default;
        [System.ComponentModel.Description("已经兑换的允许发弹量值(除掉远程兑换)")]
        public uint ExchangedAvailableBullet = default;
        [System.ComponentModel.Description("已经兑换的远程卖弹次数")]
        public uint ExchangedRemoteBulletCount = default;
        [System.ComponentModel.Description("已经兑换的远程补血次数")]
        public uint ExchangedRemoteHealCount = default;
        [System.ComponentModel.Description("是否可以确认免费复活")]
        public byte CanConfirmFreeRevive = default;
        [System.ComponentModel.Description("是否可以确认立刻复活")]
        public byte CanBuyRevive = default;
        [System.ComponentModel.Description("当前买活所需花费")]
        public ushort NowCostForBuyRevive = default;
        [System.ComponentModel.Description("当前是否符合规则手册定义的脱战状态以允许远程兑换")]
        public byte IsCanRemote = default;
        [System.ComponentModel.Description("剩余小弹丸配额值")]
        public ushort LeftQuotaSmallBullet = default;
        [System.ComponentModel.Description("当前哨兵姿态(1=进攻 2=防御 3=移动)")]
        public byte CurrentFormType = default;
        [System.ComponentModel.Description("是否可以激活能量机关(1=可以)")]
        public byte CanActivateRune = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(CmdID);
            buffer.WriteUInt(ExchangedAvailableBullet);
            buffer.WriteUInt(ExchangedRemoteBulletCount);
            buffer.WriteUInt(ExchangedRemoteHealCount);
            buffer.WriteByte(CanConfirmFreeRevive);
            buffer.WriteByte(CanBuyRevive);
            buffer.WriteUShort(NowCostForBuyRevive);
            // IsCanRemote is a single byte placed between two ushorts. As a result the ushorts do
            // not line up on even offsets: NowCostForBuyRevive starts at byte 16 and
            // LeftQuotaSmallBullet at byte 19.
            buffer.WriteByte(IsCanRemote);
            buffer.WriteUShort(LeftQuotaSmallBullet);
            buffer.WriteByte(CurrentFormType);
            buffer.WriteByte(CanActivateRune);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            CmdID = buffer.ReadUShort();
            ExchangedAvailableBullet = buffer.ReadUInt();
            ExchangedRemoteBulletCount = buffer.ReadUInt();
            ExchangedRemoteHealCount= buffer.ReadUInt();
            CanConfirmFreeRevive = buffer.ReadByte();
            CanBuyRevive = buffer.ReadByte();
            NowCostForBuyRevive = buffer.ReadUShort();
            IsCanRemote = buffer.ReadByte();
            LeftQuotaSmallBullet = buffer.ReadUShort();
            CurrentFormType = buffer.ReadByte();
            CanActivateRune = buffer.ReadByte();


            return this;
        }

        public override int GetSize()
        {
            // 2 + 12 + 2 + 2 + 1 + 2 + 2 = 23 bytes, with one term per group of fields in the
            // order Pack writes them.
            return sizeof(ushort)+ sizeof(uint)*3 + sizeof(byte) * 2 + sizeof(ushort) + sizeof(byte) + sizeof(ushort) + sizeof(byte)*2;
        }
    }
}
