/*
 * Serializes the dart launcher countdown message: a command id, a one-byte countdown, the last
 * target hit, that target's hit count and a dart aim value. Only the countdown is a single byte,
 * so each ushort after it starts at an odd offset: 3, 5 and 7. Pack and UnPack share this order.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("飞镖发射口倒计时0x0105 SelfTeam 1Hz-StuMissileRemainingTime")]
    public class S1BattleProto2022StuMissileRemainingTime : S1ProtoBase
    {
        public ushort Cmdid = default;
        [System.ComponentModel.Description("15s倒计时")]
        public byte Time = default;
        [System.ComponentModel.Description("最后一次飞镖命中的目标")]
        public ushort OwnLastDartHitTarget = default;
        [System.ComponentModel.Description("最后一次飞镖命中的目标的总被命中次数")]
        public ushort LastHitedTargetHitedCount = default;
        [System.ComponentModel.Description("15s倒计时")]
        public ushort OwnDartAim = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmdid);
            buffer.WriteByte(Time);
            buffer.WriteUShort(OwnLastDartHitTarget);
            buffer.WriteUShort(LastHitedTargetHitedCount);
            buffer.WriteUShort(OwnDartAim);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmdid = buffer.ReadUShort();
            Time = buffer.ReadByte();
            OwnLastDartHitTarget = buffer.ReadUShort();
            LastHitedTargetHitedCount = buffer.ReadUShort();
            OwnDartAim = buffer.ReadUShort();

            return this;
        }

        public override int GetSize()
        {
            // 4 ushorts (Cmdid plus the three after Time) + 1 byte = 9 bytes.
            return sizeof(ushort) * 4 + sizeof(byte)*1;
        }
    }
}
