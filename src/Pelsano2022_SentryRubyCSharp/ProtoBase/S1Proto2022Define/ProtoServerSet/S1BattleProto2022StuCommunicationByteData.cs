/*
 * Wraps a raw inter-robot or radar payload as a command code, a length byte and that many data
 * bytes. After the data come the body length from the incoming packet header and three parsed
 * ushort ids. Pack writes ByteDataListLen entries of ByteDataList. UnPack reads the length byte
 * first and then that many bytes, so the length always comes before the data on the wire.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("车间通信协议-CommunicationByteData")]
    public class S1BattleProto2022StuCommunicationByteData : S1ProtoBase
    {
        [System.ComponentModel.Description("0x301车间通信r->r，0x305雷达信息r->client")]
        public ushort Cmd = default;
        public byte ByteDataListLen = 128;
        public List<byte> ByteDataList = new List<byte>();


        [System.ComponentModel.Description("机器人上发的协议不一定是128长，记录下来S0包头里带的包长度")]
        public ushort S0HeaderBodyLen = default;
        [System.ComponentModel.Description("解析出的学生信息")]
        public ushort dataid = default;            
     public ushort senderid = default;       
        public ushort receiverid = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmd);
            buffer.WriteByte(ByteDataListLen);
            for (int i = 0; i < ByteDataListLen; i++)
            {
                // ByteDataList must hold at least ByteDataListLen entries before Pack runs, or the
                // list indexer throws ArgumentOutOfRangeException.
                buffer.WriteByte(ByteDataList[i]);
            }

            buffer.WriteUShort(S0HeaderBodyLen);
            buffer.WriteUShort(dataid);
            buffer.WriteUShort(senderid);
            buffer.WriteUShort(receiverid);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmd = buffer.ReadUShort();
            ByteDataListLen = buffer.ReadByte();
            for (int i = 0; i < ByteDataListLen; i++)
            {
                ByteDataList.Add(buffer.ReadByte());
            }

            S0HeaderBodyLen = buffer.ReadUShort();
            dataid = buffer.ReadUShort();
            senderid = buffer.ReadUShort();
            receiverid = buffer.ReadUShort();

            return this;
        }

        public override int GetSize()
        {
            // Counts a fixed 128 data bytes: 5 ushorts (10) + 1 length byte + 128 = 139 bytes,
            // whatever ByteDataListLen holds.
            return sizeof(ushort) * 5 + sizeof(byte) * (128 + 1);// 长度字节 + 128个数据字节
        }
    }
}
