/*
 * Carries a target robot id and a 2D target position. Pack writes them and UnPack reads them back
 * in the same order: the ushort id, then X, then Y as floats. GetSize gives 2 + 4 * 2 = 10 bytes,
 * which must match what Pack writes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("客户端接收信息 0x0305-ClientRecvInfo")]
    public class S1BattleProto2022StuClientRecvInfo : S1ProtoBase
    {
        public ushort TargetRobotId = default;
        public float TargetPosX = default;
        public float TargetPosY = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(TargetRobotId);
            buffer.WriteFloat(TargetPosX);
            buffer.WriteFloat(TargetPosY);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            TargetRobotId = buffer.ReadUShort();
            TargetPosX = buffer.ReadFloat();
            TargetPosY = buffer.ReadFloat();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) + sizeof(float) * 2;
        }
    }
}
