/*
 * Represents the radar's decision upload inside an inter-robot message. It holds the command id,
 * data, sender and receiver ids, a double-vulnerability flag, a key command, a key length and the
 * key bytes. Pack writes PasswordLen bytes from SecretKeyASCII after the length byte. UnPack reads
 * the length first, clears the list and then reads that many bytes, so a reused instance holds
 * only the latest key.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("车间通信子内容ID 车间通信子内容ID 雷达决策上传")]
    public class S1BattleProto2022StuRadarDecision : S1ProtoBase
    {
        public ushort CmdID = default;
        public ushort DataID = default;
        public ushort SenderID = default;
        public ushort ReceiverID = default;
        [System.ComponentModel.Description("是否开启双倍易伤debuff")]
        public byte StartDoubleDebuff = default;
        [System.ComponentModel.Description("密钥指令类型：1=更新己方密钥, 2=验证破解对方密钥")]
        public byte PasswordCmd = default;
        [System.ComponentModel.Description("密钥数据长度，固定为6")]
        public byte PasswordLen = 6;
        [System.ComponentModel.Description("密钥内容（ASCII码，共6字节）")]
        public List<byte> SecretKeyASCII = new List<byte>();

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(CmdID);
            buffer.WriteUShort(DataID);
            buffer.WriteUShort(SenderID);
            buffer.WriteUShort(ReceiverID);
            buffer.WriteByte(StartDoubleDebuff);
            buffer.WriteByte(PasswordCmd);
            buffer.WriteByte(PasswordLen);
            for (int i = 0; i < PasswordLen; i++)
            {
                // SecretKeyASCII must hold at least PasswordLen entries before Pack runs, or the
                // list indexer throws.
                buffer.WriteByte(SecretKeyASCII[i]);
            }

        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            CmdID = buffer.ReadUShort();
            DataID = buffer.ReadUShort();
            SenderID = buffer.ReadUShort();
            ReceiverID = buffer.ReadUShort();
            StartDoubleDebuff = buffer.ReadByte();
            PasswordCmd = buffer.ReadByte();
            PasswordLen = buffer.ReadByte();
            SecretKeyASCII.Clear();
            for (int i = 0; i < PasswordLen; i++)
            {
                SecretKeyASCII.Add(buffer.ReadByte());
            }

            return this;
        }

        public override int GetSize()
        {
            // Assumes six key bytes whatever PasswordLen holds: 4 * 2 + 3 + 6 = 17 bytes.
            return sizeof(ushort) * 4 + sizeof(byte) * (6 + 3);// 三个单字节字段加上6个密钥字节
        }
    }
}
