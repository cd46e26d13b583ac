/*
 * Encodes a client command message: a command code, a 3D target position, a key byte, a target
 * robot id and a source code. Pack and UnPack share one fixed field order. Adding or moving a
 * field means changing both methods and GetSize together.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("客户端下发信息 0x0303-ClientSendCMD")]
    public class S1BattleProto2022StuClientSendCMD : S1ProtoBase
    {
        public ushort Cmd = default;
        public float TargetPosX = default;
        public float TargetPosY = default;
        public float TargetPosZ = default;
        public byte CmdKeyboard = default;
        public byte TargetRobotId = default;
        public ushort CmdSource = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmd);
            buffer.WriteFloat(TargetPosX);
            buffer.WriteFloat(TargetPosY);
            buffer.WriteFloat(TargetPosZ);
            buffer.WriteByte(CmdKeyboard);
            buffer.WriteByte(TargetRobotId);
            buffer.WriteUShort(CmdSource);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmd = buffer.ReadUShort();
            TargetPosX = buffer.ReadFloat();
            TargetPosY = buffer.ReadFloat();
            TargetPosZ = buffer.ReadFloat();
            CmdKeyboard = buffer.ReadByte();
            TargetRobotId = buffer.ReadByte();
            CmdSource = buffer.ReadUShort();

            return this;
        }

        public override int GetSize()
        {
            // 2 ushorts (4) + 3 floats (12) + 2 bytes (2) = 18 bytes. The two ushorts are Cmd and
            // CmdSource, at opposite ends of the layout.
            return sizeof(ushort) * 2 + sizeof(float) * 3 + sizeof(byte) * 2;
        }
    }
}
