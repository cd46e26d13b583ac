/*
 * Holds the match result message: a command code, then one winner byte that its description codes
 * as 0 for a tie, 1 for red and 2 for blue. Pack and UnPack keep that order, and GetSize returns 3
 * bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("比赛结果数据0x0002 AllRobot Trigger-StuGameResult")]
    public class S1BattleProto2022StuGameResult : S1ProtoBase
    {
        public ushort cmd = default;
        [System.ComponentModel.Description("0tie 1red 2blue")]
        public byte Winner = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(cmd);
            buffer.WriteByte(Winner);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            cmd = buffer.ReadUShort();
            Winner = buffer.ReadByte();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) + sizeof(byte);
        }
    }
}
