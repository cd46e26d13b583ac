/*
 * Checks ProtoManager's byte-level helpers: marshalling structs to and from byte arrays, the
 * header length getters, the bit get and set helpers for byte, ushort and uint values, and the
 * bit-field properties of several packed structs. The struct checks read fields at fixed offsets
 * in the marshalled bytes, so they also fix the layout of each struct.
 */
using System;
using Xunit;

public class ProtoManagerTests
{
    [Fact]
    public void StructBytesRoundTrip_ShortInputs_AndHeaderLengths()
    {
        var hit = new HitNotify { robotId = 3, onHitType = 1, armorNumber = 2, hpReduce = 10, hpCurr = -5, hpMax = 600 };
        byte[] bytes = ProtoManager.StructToBytes(hit);
        // HitNotify marshals to 15 bytes, with hpCurr as a little-endian four-byte int at offset
        // 7.
        Assert.Equal(15, bytes.Length);
        Assert.Equal(-5, BitConverter.ToInt32(bytes, 7));

        // Read from behind a 4-byte header, bytes after the struct ignored.
        byte[] framed = new byte[4 + 15 + 3];
        Array.Copy(bytes, 0, framed, 4, 15);
        // The start index skips the four-byte header, and the three trailing bytes are never read.
        var back = (HitNotify)ProtoManager.BytesToStruct(framed, 4, typeof(HitNotify));
        Assert.Equal(new[] { 3, 1, 2, 10, -5, 600 },
            new[] { back.robotId, back.onHitType, back.armorNumber, back.hpReduce, back.hpCurr, back.hpMax });
        var generic = ProtoManager.ByteToStructure<HitNotify>(bytes);
        Assert.Equal(600, generic.hpMax);
        Assert.Equal(2, generic.armorNumber);

        // 15 bytes wanted, 10 remain after startIndex 10.
        Assert.Null(ProtoManager.BytesToStruct(new byte[20], 10, typeof(HitNotify)));
        // ByteToStructure takes no start index and throws on an array one byte short, whereas
        // BytesToStruct returns null.
        Assert.ThrowsAny<ArgumentException>(() => ProtoManager.ByteToStructure<HitNotify>(new byte[14]));
        Assert.Null(ProtoManager.StructToBytes(null));
        // A byte array passed in comes back as the very same instance.
        Assert.Same(framed, ProtoManager.StructToBytes(framed));

        Assert.Equal(4, ProtoManager.GetPCHeaderLen());
        Assert.Equal(4, ProtoManager.GetV1HeaderLen());
        Assert.Equal(4, ProtoManager.GetV3HeaderLen());
    }

    [Fact]
    public void BitHelpers()
    {
        // 0xB6 is 1011 0110, and bits 2 to 4 are 101, which is 5.
        Assert.Equal(5, ProtoManager.GetBitValue(0xB6, 2, 3));
        Assert.Equal(2, ProtoManager.GetBitValue(0xB6, 6, 3)); // past bit 7 reads zeros
        Assert.Equal(0xFF, ProtoManager.GetBitValue(0xFF, 0, 8));
        byte b = 0xFF;
        // The arguments are value, start and length: writing 2 (binary 10) into bits 4 and 5
        // clears bit 4 of 0xFF, giving 0xEF.
        ProtoManager.SetBitValue(ref b, 2, 4, 2);
        Assert.Equal(0xEF, b);

        Assert.Equal(0xBC, ProtoManager.GetBitValueFromUInt16(0xABCD, 4, 8));
        Assert.Equal(0xA, ProtoManager.GetBitValueFromUInt16(0xABCD, 12, 4));
        // Unlike the byte version, the ushort reader throws when start plus length passes 16 (12 +
        // 5 = 17).
        Assert.Throws<Exception>(() => ProtoManager.GetBitValueFromUInt16(0xABCD, 12, 5));
        ushort u16 = 0xFFFF;
        ProtoManager.SetBitValueFromUInt16(ref u16, 0, 8, 4);
        Assert.Equal(0xF0FF, u16);

        Assert.Equal(0x56u, ProtoManager.GetBitValueFromUInt32(0x12345678, 8, 8));
        Assert.Equal(0x1u, ProtoManager.GetBitValueFromUInt32(0x80000000, 31, 1));
        // Here 30 + 3 = 33, which passes 32 bits, so the call throws.
        Assert.Throws<Exception>(() => ProtoManager.GetBitValueFromUInt32(0x12345678, 30, 3));
        uint u32 = 0;
        // Writing value 3 into bits 30 and 31 gives 0xC0000000.
        ProtoManager.SetBitValueFromUInt32(ref u32, 3, 30, 2);
        Assert.Equal(0xC0000000u, u32);
    }

    [Fact]
    public void BitFieldPropertiesShareTheirWord()
    {
        // types.cs: type, ifOffocoal and effect split one byte; CardId is the top 4 bits of time.
        var rfid = new RobotRfidData { data = new byte[5] };
        rfid.type = 17;
        rfid.ifOffocoal = 1;
        rfid.effect = 2;
        rfid.time = 0x0123;
        rfid.CardId = 0xA;
        byte[] bytes = ProtoManager.StructToBytes(rfid);
        Assert.Equal(8, bytes.Length);
        // type fills the low five bits, ifOffocoal bit 5 and effect bits 6 and 7, so the byte is
        // 17 + 32 + 128 = 177.
        Assert.Equal(17 | 1 << 5 | 2 << 6, bytes[0]);
        // CardId 0xA lands in the top four bits of the ushort at offset 1 without disturbing time
        // 0x0123.
        Assert.Equal(0xA123, BitConverter.ToUInt16(bytes, 1));
        Assert.Equal(new[] { 17, 1, 2 }, new[] { (int)rfid.type, rfid.ifOffocoal, rfid.effect });

        // RefereeSerialProtoStructDefine.cs: fields of the uint and ushort words.
        var g = new StuGuardDecisionInfo { CmdID = 525 };
        g.ExchangedAvailableBullet = 2047;
        g.ExchangedRemoteHealCount = 9;
        g.NowCostForBuyRevive = 1023;
        // Writing the field again replaces its bits rather than combining with them, so the word
        // holds 5, not 2047.
        g.ExchangedAvailableBullet = 5;
        g.LeftQuotaSmallBullet = 300;
        g.CurrentFormType = 3;
        // The heal count starts at bit 15 and the revive cost at bit 21, and the bullet count that
        // was never set reads 0.
        Assert.Equal(5u | 9u << 15 | 1023u << 21, g.InnerData);
        Assert.Equal((ushort)(300 << 1 | 3 << 12), g.InnerData2);
        Assert.Equal(9u, g.ExchangedRemoteHealCount);
        Assert.Equal(0u, g.ExchangedRemoteBulletCount);
        Assert.Equal(1023, g.NowCostForBuyRevive);
        Assert.Equal(300, g.LeftQuotaSmallBullet);
        byte[] gb = ProtoManager.StructToBytes(g);
        Assert.Equal(8, gb.Length);
        // CmdID takes the first two bytes, so InnerData follows at offset 2 within the 8 bytes.
        Assert.Equal(g.InnerData, BitConverter.ToUInt32(gb, 2));

        // types.cs: the zone status, two zones a byte.
        var z = new StuICRA_Buff_Debuff_Zone_Status { cmd = 0x0305, F2Status = 1, F2StatusInfo = 6 };
        byte[] zb = ProtoManager.StructToBytes(z);
        // cmd 0x0305 is written low byte first, and in the third byte F2Status sits at bit 4 with
        // F2StatusInfo starting at bit 5.
        Assert.Equal(new byte[] { 0x05, 0x03, 1 << 4 | 6 << 5, 0, 0 }, zb);
        Assert.Equal(6, ((StuICRA_Buff_Debuff_Zone_Status)ProtoManager.BytesToStruct(zb, 0, typeof(StuICRA_Buff_Debuff_Zone_Status))).F2StatusInfo);
    }
}
