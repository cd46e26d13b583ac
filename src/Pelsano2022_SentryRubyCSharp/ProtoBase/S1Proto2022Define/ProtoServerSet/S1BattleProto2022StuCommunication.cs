/*
 * Reads and writes the three-ushort header of an inter-robot message: data id, sender id and
 * receiver id, in that order. UnPack ignores the header argument and takes the fields straight
 * from the buffer. GetSize is a constant 6 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("车间通信协议0x301-Communication")]
    public class S1BattleProto2022StuCommunication : S1ProtoBase
    {
        public ushort DataId = default;
        public ushort SenderId = default;
        public ushort ReceiverId = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(DataId);
            buffer.WriteUShort(SenderId);
            buffer.WriteUShort(ReceiverId);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            DataId = buffer.ReadUShort();
            SenderId = buffer.ReadUShort();
            ReceiverId = buffer.ReadUShort();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) * 3;
        }
    }
}
