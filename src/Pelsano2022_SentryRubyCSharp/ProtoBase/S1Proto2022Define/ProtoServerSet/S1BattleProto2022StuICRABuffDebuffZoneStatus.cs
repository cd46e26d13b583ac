/*
 * Serializes the buff and debuff zone status message: a command code, then six zones F1 to F6.
 * Each zone has an activation status byte and a status info byte. Pack and UnPack keep each zone's
 * pair together rather than putting all statuses first, so the wire order is F1Status,
 * F1StatusInfo, F2Status and so on. GetSize returns 2 + 12 = 14 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("人工智能挑战赛加成与惩罚区状态0x00005 AllRobot 1Hz-StuICRA_Buff_Debuff_Zone_Status")]
    public class S1BattleProto2022StuICRABuffDebuffZoneStatus : S1ProtoBase
    {
        public ushort cmd = default;
        [System.ComponentModel.Description("F1区域激活状态")]
        public byte F1Status = default;
        [System.ComponentModel.Description("F1区域状态信息")]
        public byte F1StatusInfo = default;
        [System.ComponentModel.Description("F2区域激活状态")]
        public byte F2Status = default;
        [System.ComponentModel.Description("F2区域状态信息")]
        public byte F2StatusInfo = default;
        /// <summary>
        /// F3 through F6 follow the same status-then-info pairing as the described F1 and F2
        /// fields.
        /// </summary>
        public byte F3Status = default;
        public byte F3StatusInfo = default;
        public byte F4Status = default;
        public byte F4StatusInfo = default;
        public byte F5Status = default;
        public byte F5StatusInfo = default;
        public byte F6Status = default;
        public byte F6StatusInfo = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(cmd);
            buffer.WriteByte(F1Status);
            buffer.WriteByte(F1StatusInfo);
            buffer.WriteByte(F2Status);
            buffer.WriteByte(F2StatusInfo);
            buffer.WriteByte(F3Status);
            buffer.WriteByte(F3StatusInfo);
            buffer.WriteByte(F4Status);
            buffer.WriteByte(F4StatusInfo);
            buffer.WriteByte(F5Status);
            buffer.WriteByte(F5StatusInfo);
            buffer.WriteByte(F6Status);
            buffer.WriteByte(F6StatusInfo);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            cmd = buffer.ReadUShort();
            F1Status = buffer.ReadByte();
            F1StatusInfo = buffer.ReadByte();
            F2Status = buffer.ReadByte();
            F2StatusInfo = buffer.ReadByte();
            F3Status = buffer.ReadByte();
            F3StatusInfo = buffer.ReadByte();
            F4Status = buffer.ReadByte();
            F4StatusInfo = buffer.ReadByte();
            F5Status = buffer.ReadByte();
            F5StatusInfo = buffer.ReadByte();
            F6Status = buffer.ReadByte();
            F6StatusInfo = buffer.ReadByte();

            return this;
        }

        public override int GetSize()
        {
            // The twelve bytes are six zones times two bytes each. A seventh zone would need two
            // more writes, two more reads and 2 more bytes here.
            return sizeof(ushort) + sizeof(byte) * 12;
        }
    }
}
