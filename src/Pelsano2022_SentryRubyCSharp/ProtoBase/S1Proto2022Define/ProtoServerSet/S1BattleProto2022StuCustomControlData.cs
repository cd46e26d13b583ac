/*
 * Serializes custom controller data as a command code, a length byte and ListLen data bytes.
 * UnPack takes the received length byte as the count and appends that many bytes to data. GetSize
 * follows ListLen, so with the default of 30 it gives 2 + 31 = 33 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("自定义控制器交互数据 0x0302-StuCustomControlData")]
    public class S1BattleProto2022StuCustomControlData : S1ProtoBase
    {
        public ushort Cmd = default;
        public byte ListLen = 30;
        public List<byte> data = new List<byte>();

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmd);
            buffer.WriteByte(ListLen);
            for (int i = 0; i < ListLen; i++)
            {
                // data must hold at least ListLen entries when Pack runs, since every index below
                // ListLen is read.
                buffer.WriteByte(data[i]);
            }

        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmd = buffer.ReadUShort();
            ListLen = buffer.ReadByte();
            for (int i = 0; i < ListLen; i++)
            {
                data.Add(buffer.ReadByte());
            }

            return this;
        }

        public override int GetSize()
        {
            // 2 for Cmd, 1 for the length byte and ListLen data bytes.
            return sizeof(ushort) + sizeof(byte) * (ListLen + 1); // Listlen 也要占一个字节
        }
    }
}
