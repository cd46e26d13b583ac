/*
 * Carries a team-side field status snapshot. It holds a command code, eleven 32-bit status words
 * and two single bytes for outpost and base. The status words cover supply points, runes,
 * highlands, dart hits and buff points. Pack and UnPack handle the fields in declaration order,
 * and GetSize sums the same widths. Every status word travels as a full uint, even where its
 * description lists only small values such as 0 or 1, so the layout stays fixed at 48 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("比赛场地数据0x0101 SelfTeam Trigger-StuEnvStatus")]
    public class S1BattleProto2022StuEnvStatus : S1ProtoBase
    {
        public ushort cmd = default;
        /// <summary>
        /// The three supply point status words differ only by number and are packed as three
        /// consecutive uints in 1, 2, 3 order.
        /// </summary>
        public uint Num1AddBloodPointStatus = default;
        public uint Num2AddBloodPointStatus = default;
        public uint Num3AddBloodPointStatus = default;
        public uint SmallRuneStatus = default;
        public uint BigRuneStatus = default;
        [System.ComponentModel.Description("己方中央高地R2占领状态，1已占领")]
        public uint CenterUpland = default;
        [System.ComponentModel.Description("己方梯形高地占领状态，1已占领")]
        public uint Trapezoid = default;
        [System.ComponentModel.Description("最后一次被飞镖击中的目标(开局默认为 0，1 前哨站，2 基地固定目标，3 基地随机固定目标 4 基地随机靶)")]
        public uint LastHittedByDartTime = default;
        [System.ComponentModel.Description("己方基地或前哨站最后一次被飞镖击中的比赛已过时间 0-420")]
        public uint LastHittedByDartTarget = default;
        [System.ComponentModel.Description("联盟赛中心增益点占领状态")]
        public uint CenterPointStatus= default;
        [System.ComponentModel.Description("堡垒增益点占领状态")]
        public uint Fortress= default;
        [System.ComponentModel.Description("前哨")]
        public byte Outpost= default;
        [System.ComponentModel.Description("基地")]
        public byte Base = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(cmd);
            buffer.WriteUInt(Num1AddBloodPointStatus);
            buffer.WriteUInt(Num2AddBloodPointStatus);
            buffer.WriteUInt(Num3AddBloodPointStatus);
            buffer.WriteUInt(SmallRuneStatus);
            buffer.WriteUInt(BigRuneStatus);
            buffer.WriteUInt(CenterUpland);
            buffer.WriteUInt(Trapezoid);
            buffer.WriteUInt(LastHittedByDartTime);
            buffer.WriteUInt(LastHittedByDartTarget);
            buffer.WriteUInt(CenterPointStatus);
            buffer.WriteUInt(Fortress);
            // Outpost and Base are the only byte-sized fields and come last, at byte offsets 46
            // and 47 after the 2-byte code and 44 bytes of uints.
            buffer.WriteByte(Outpost);
            buffer.WriteByte(Base);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            cmd = buffer.ReadUShort();
            Num1AddBloodPointStatus = buffer.ReadUInt();
            Num2AddBloodPointStatus = buffer.ReadUInt();
            Num3AddBloodPointStatus = buffer.ReadUInt();
            SmallRuneStatus = buffer.ReadUInt();
            BigRuneStatus = buffer.ReadUInt();
            CenterUpland = buffer.ReadUInt();
            Trapezoid = buffer.ReadUInt();
            LastHittedByDartTime = buffer.ReadUInt();
            LastHittedByDartTarget = buffer.ReadUInt();
            CenterPointStatus = buffer.ReadUInt();
            Fortress = buffer.ReadUInt();
            Outpost = buffer.ReadByte();
            Base = buffer.ReadByte();

            return this;
        }

        public override int GetSize()
        {
            // 2 + 11 * 4 + 2 = 48 bytes. The 11 counts every uint field from
            // Num1AddBloodPointStatus to Fortress.
            return sizeof(ushort) + sizeof(uint) * 11 + sizeof(byte) * 2;
        }
    }
}
