/*
 * Holds the radar decision status sent to the robot: a command id and four single bytes. The bytes
 * give the double-vulnerability chances, whether it is active, the team's own encryption level and
 * whether the key may be changed. Pack and UnPack keep the same order, and GetSize is 2 + 4 = 6
 * bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("雷达决策,下发信息")]
    public class S1BattleProto2022StuRadarDecisionInfo : S1ProtoBase
    {
        public ushort CmdID = default;
        [System.ComponentModel.Description("是否有资格可开启双倍易伤,大于0时为可开启的次数")]
        public byte IsHasChanceDoubleDeBuff = default;
        [System.ComponentModel.Description("是否已经开启双倍易伤")]
        public byte IsActivateDoubleDeBuff = default;
        [System.ComponentModel.Description("己方加密等级（即对方干扰波难度等级），开局为1，最高为3")]
        public byte EncryptLevel = default;
        [System.ComponentModel.Description("当前是否可以修改密钥，1为可修改")]
        public byte CanUpdateKey = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(CmdID);
            // IsHasChanceDoubleDeBuff is a count according to its description, and as a byte it
            // can carry at most 255 chances.
            buffer.WriteByte(IsHasChanceDoubleDeBuff);
            buffer.WriteByte(IsActivateDoubleDeBuff);
            buffer.WriteByte(EncryptLevel);
            buffer.WriteByte(CanUpdateKey);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            CmdID = buffer.ReadUShort();
            IsHasChanceDoubleDeBuff= buffer.ReadByte();
            IsActivateDoubleDeBuff= buffer.ReadByte();
            EncryptLevel= buffer.ReadByte();
            CanUpdateKey = buffer.ReadByte();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) + sizeof(byte) * 4;
        }
    }
}
