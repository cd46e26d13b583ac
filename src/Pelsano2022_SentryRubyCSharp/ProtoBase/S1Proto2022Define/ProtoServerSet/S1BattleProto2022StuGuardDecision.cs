/*
 * Represents a sentry's decision upload inside an inter-robot message. It starts with the command
 * id and the data, sender and receiver ids of the sub-header. Seven uint request fields follow,
 * for revive, exchanges, rune activation and stance. Pack and UnPack share a fixed 36-byte layout
 * with the four ushorts first. The descriptions mark the three exchange fields as increasing
 * totals rather than per-message amounts.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("车间通信子内容ID 哨兵决策")]
    public class S1BattleProto2022StuGuardDecision : S1ProtoBase
    {
        public ushort CmdID = default;
        public ushort DataId = default;
        public ushort SenderId = default;
        public ushort ReceiverId = default;
        [System.ComponentModel.Description("确认复活")]
        public uint IsConfirmRevive = default;
         [System.ComponentModel.Description("确认是否买活")]
        public uint IsBuyRevive = default;
        [System.ComponentModel.Description("递增的总计想要兑换的发弹量值")]
        public uint WantExchangeAvailableBulletNum = default;
        [System.ComponentModel.Description("递增的总计想要兑换的远程买小弹丸次数")]
        public uint WantExchangeRemoteAvailableBulletCount = default;
        [System.ComponentModel.Description("递增的总计想要兑换的远程买血")]
        public uint WantExchangeRemoteHealCount = default;
        [System.ComponentModel.Description("想要开启能量机关(1=开启)")]
        public uint WantActivateWindmill = default;
        [System.ComponentModel.Description("想要设置哨兵姿态(0=无操作 1=进攻 2=防御 3=移动)")]
        public uint WantChangeFormtype = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(CmdID);
            buffer.WriteUShort(DataId);
            buffer.WriteUShort(SenderId);
            buffer.WriteUShort(ReceiverId);
            // The request fields begin right after the 8-byte sub-header, each taking 4 bytes as a
            // uint.
            buffer.WriteUInt(IsConfirmRevive);
            buffer.WriteUInt(IsBuyRevive);
            buffer.WriteUInt(WantExchangeAvailableBulletNum);
            buffer.WriteUInt(WantExchangeRemoteAvailableBulletCount);
            buffer.WriteUInt(WantExchangeRemoteHealCount);
            buffer.WriteUInt(WantActivateWindmill);
            buffer.WriteUInt(WantChangeFormtype);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            CmdID = buffer.ReadUShort();
            DataId = buffer.ReadUShort();
            SenderId = buffer.ReadUShort();
            ReceiverId = buffer.ReadUShort();
            IsConfirmRevive = buffer.ReadUInt();
            IsBuyRevive = buffer.ReadUInt();
            WantExchangeAvailableBulletNum = buffer.ReadUInt();
            WantExchangeRemoteAvailableBulletCount = buffer.ReadUInt();
            WantExchangeRemoteHealCount = buffer.ReadUInt();
            WantActivateWindmill = buffer.ReadUInt();
            WantChangeFormtype = buffer.ReadUInt();


            return this;
        }

        public override int GetSize()
        {
            // 4 * 2 + 7 * 4 = 8 + 28 = 36 bytes. Adding a request field means adding 4 here, as
            // well as a write and a read in the same position.
            return sizeof(ushort) * 4 + sizeof(uint) * 7;
        }
    }
}
