/*
 * Holds an aerial robot energy message made of a ushort command code and two status bytes, and
 * moves it to or from a ByteBuffer. Pack and UnPack handle the fields in the same order. GetSize
 * adds up the same widths, 2 + 1 + 1 = 4 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("空中机器人能量状态0x205 AirPlane 10Hz-StuAreialEnergy")]
    public class S1BattleProto2022StuAreialEnergy : S1ProtoBase
    {
        public ushort Cmd = default;
        [System.ComponentModel.Description("飞机状态")]
        public byte AirePlaneStatus = default;
        [System.ComponentModel.Description("剩余时间")]
        public byte RemainTime = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmd);
            buffer.WriteByte(AirePlaneStatus);
            buffer.WriteByte(RemainTime);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmd = buffer.ReadUShort();
            AirePlaneStatus = buffer.ReadByte();
            RemainTime = buffer.ReadByte();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) + sizeof(byte) * 2;
        }
    }
}
