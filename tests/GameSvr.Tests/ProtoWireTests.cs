/*
 * Checks the S1 wire format and two battle helpers against hand-worked values. Packed and Unpacked
 * form a round trip: a message is packed into a ByteBuffer, its length and chosen offsets are
 * checked, and it is unpacked into a fresh instance. Every message test therefore also checks that
 * GetSize matches the bytes written. The last two tests check RobotProtoIDConvertor's forward and
 * reverse id maps, and the distance and angle weights of DetectAttacker, against numbers traced in
 * their comments.
 */
using System;
using System.Linq;
using Xunit;

public class ProtoWireTests
{
    /// <summary>
    /// Packs into an empty buffer and fails the calling test if GetSize disagrees with the byte
    /// count, so the size calculation is checked on every message.
    /// </summary>
    private static byte[] Packed(S1ProtoBase msg)
    {
        ByteBuffer buf = new ByteBuffer();
        msg.Pack(buf);
        byte[] bytes = buf.ToBytes();
        Assert.Equal(msg.GetSize(), bytes.Length);
        return bytes;
    }

    private static T Unpacked<T>(byte[] bytes) where T : S1ProtoBase, new()
    {
        // UnPack reads from a buffer over the given bytes with an empty header. Its return value,
        // not the new T itself, is cast back and checked.
        return (T)new T().UnPack(new S1ProtoHeader(), new ByteBuffer(bytes));
    }

    [Fact]
    public void FixedFieldMessageRoundTripsAndGetSizeIsBytesWritten()
    {
        S1BattleProto2022AirplaneStatusNotify m = new S1BattleProto2022AirplaneStatusNotify
        {
            robotid = 3, isFire = 1, leftForbidTime = -7, autoPayForFireTime = 1, leftFreeFireTime = 30000,
            canCallAirSupport = -5, costForThisTime = 12, curBullet = -40, maxBullet = 500, usedSupportCount = 2,
            costPerSecond = 9, dmg = 0xDEADBEEF, shooterOffLeftTime = 1, leftFireTimeToMax = 2, oneSupportTimeMax = 3,
            laserCounterProgress = 4, laserCounterProgressLimit = 5, laserLockShooterCnt = 6,
            laserDetectDifficultyLevel = 7, laserLockShooterTriggerFixCnt = 8, laserLockShooterLeftTime = -9, isLaserTrigger = 1,
        };
        byte[] bytes = Packed(m);
        // 51 is the sum of the field widths alone. The offsets below show fields are written in
        // declaration order with no tags, length prefixes or padding between them.
        Assert.Equal(51, bytes.Length);
        // robotid and isFire take one byte each, so the four bytes of -7 (0xFFFFFFF9, written low
        // byte first) start at offset 2.
        Assert.Equal(new byte[] { 3, 1, 0xF9, 0xFF, 0xFF, 0xFF }, new ArraySegment<byte>(bytes, 0, 6)); // little-endian int -7

        S1BattleProto2022AirplaneStatusNotify r = Unpacked<S1BattleProto2022AirplaneStatusNotify>(bytes);
        // Negative signed values and the uint 0xDEADBEEF, whose top bit is set, must come back
        // with their sign and width intact.
        Assert.Equal((-7, 30000, (short)-5, (short)-40, (ushort)500, 0xDEADBEEF, -9, (byte)1),
            (r.leftForbidTime, r.leftFreeFireTime, r.canCallAirSupport, r.curBullet, r.maxBullet, r.dmg, r.laserLockShooterLeftTime, r.isLaserTrigger));
        Assert.Equal((1, 2, 3, (ushort)4, (ushort)5, (byte)6, (byte)7, (byte)8),
            (r.shooterOffLeftTime, r.leftFireTimeToMax, r.oneSupportTimeMax, r.laserCounterProgress, r.laserCounterProgressLimit,
             r.laserLockShooterCnt, r.laserDetectDifficultyLevel, r.laserLockShooterTriggerFixCnt));
    }

    [Fact]
    public void FixedWidthStringsTakeTheirFullWidthAndRoundTrip()
    {
        S1BattleProto2023ClientModuleVersionData m = new S1BattleProto2023ClientModuleVersionData
        {
            moudleID = 1, moudleType = 2, moudleSubType = 3,
            newMoudleVersion = "V2.1.0", curMoudleVersion = "版本1.9", versionState = 2, moudleIsImportant = 1,
        };
        byte[] bytes = Packed(m);
        // 69 = 3 one-byte ids + two 32-byte strings + 2 one-byte fields, which matches the offsets
        // 3, 35 and 67 used below.
        Assert.Equal(69, bytes.Length);
        Assert.Equal((byte)'V', bytes[3]);
        // "V2.1.0" fills bytes 3 to 8, so byte 9 is the first padding byte of the 32-byte field.
        Assert.Equal(0, bytes[3 + 6]);                  // zero padded to 32
        Assert.Equal((byte)'1', bytes[35 + 6]);         // second string starts at 3 + 32; "版本" is 6 UTF-8 bytes
        // versionState and moudleIsImportant follow at once after the second 32-byte field.
        Assert.Equal(new byte[] { 2, 1 }, new ArraySegment<byte>(bytes, 67, 2));

        S1BattleProto2023ClientModuleVersionData r = Unpacked<S1BattleProto2023ClientModuleVersionData>(bytes);
        // Unpacking drops the zero padding, because both strings, including the multi-byte one,
        // compare equal to what was packed.
        Assert.Equal(("V2.1.0", "版本1.9", (byte)3, (byte)2, (byte)1),
            (r.newMoudleVersion, r.curMoudleVersion, r.moudleSubType, r.versionState, r.moudleIsImportant));
    }

    [Fact]
    public void CountedListPacksBuffCountEntriesAndRoundTrips()
    {
        // role_s0id takes bytes 0 to 7 and buff_count is the single byte at offset 8.
        S1BattleProto2022ReLoginDataSync m = new S1BattleProto2022ReLoginDataSync { role_s0id = 0x0102030405060708UL, buff_count = 2 };
        for (int i = 0; i < 3; i++) // one more entry than buff_count: it is not sent
        {
            m.buff_uids.Add(100UL + (ulong)i);
            m.buff_tids.Add(200u + (uint)i);
            m.buff_levels.Add((uint)i);
            m.buff_visibles.Add((byte)(i % 2));
            m.buff_max_time.Add(10.5f + i);
            m.buff_left_time.Add(2.25f + i);
            m.buff_msg_params.Add("p" + i);
        }
        byte[] bytes = Packed(m);
        // Each entry is 57 bytes: ulong 8 + uint 4 + uint 4 + byte 1 + float 4 + float 4 = 25,
        // leaving 32 for the msg-param string, the same fixed width as above. Only buff_count
        // entries are counted.
        Assert.Equal(8 + 1 + 2 * 57, bytes.Length);
        // The count written is buff_count (2), not the list length (3).
        Assert.Equal(2, bytes[8]);

        S1BattleProto2022ReLoginDataSync r = Unpacked<S1BattleProto2022ReLoginDataSync>(bytes);
        Assert.Equal(m.role_s0id, r.role_s0id);
        // Unpacking builds each list with exactly buff_count entries.
        Assert.Equal(new ulong[] { 100, 101 }, r.buff_uids);
        Assert.Equal(new uint[] { 200, 201 }, r.buff_tids);
        Assert.Equal(new uint[] { 0, 1 }, r.buff_levels);
        Assert.Equal(new byte[] { 0, 1 }, r.buff_visibles);
        // 10.5, 11.5, 2.25 and 3.25 are exact in binary floating point, so the round trip can be
        // compared with plain equality.
        Assert.Equal(new float[] { 10.5f, 11.5f }, r.buff_max_time);
        Assert.Equal(new float[] { 2.25f, 3.25f }, r.buff_left_time);
        Assert.Equal(new[] { "p0", "p1" }, r.buff_msg_params);
    }

    [Fact]
    public void RobotProtoIDConvertorMapsBothWaysAndAnswersZeroWhenItCannot()
    {
        Assert.Equal(0x20, RobotProtoIDConvertor.GetRobotCmdID(S0ProtoDef.RobotLoginReq));
        Assert.Equal(S0ProtoDef.RobotLoginReq, RobotProtoIDConvertor.GetProtoDefCmdID(0x20));
        Assert.Equal(0x1800, RobotProtoIDConvertor.GetRobotCmdID(S0ProtoDef.CustomDataReq));
        Assert.Equal(S0ProtoDef.CustomDataReq, RobotProtoIDConvertor.GetProtoDefCmdID(0x1800));
        // A shared robot number converts back to the larger server id.
        Assert.Equal(0x80, RobotProtoIDConvertor.GetRobotCmdID(S0ProtoDef.QueryInfo));
        // Math.Max keeps the check valid whichever of the two server ids is numerically larger.
        Assert.Equal(Math.Max(S0ProtoDef.QueryInfo, S0ProtoDef.QueryInfoResult), RobotProtoIDConvertor.GetProtoDefCmdID(0x80));

        // 0 answers: out of range, unassigned id, unknown robot number, robot number 0.
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { 0, -1, 1000, int.MaxValue, S0ProtoDef.ClientHeartBeat }
            .Select(RobotProtoIDConvertor.GetRobotCmdID));
        Assert.Equal(0, RobotProtoIDConvertor.GetProtoDefCmdID(0x7777));
        Assert.Equal(0, RobotProtoIDConvertor.GetProtoDefCmdID(0));

        // Slot 15 converts forward but is kept out of the reverse map.
        Assert.Equal(15, S0ProtoDef.BaseRobotDartTargetCtrl);
        // Slot 15 still converts forward to 0x2001, while the reverse lookup of 0x2001 answers 0.
        Assert.Equal(0x2001, RobotProtoIDConvertor.GetRobotCmdID(15));
        Assert.Equal(0, RobotProtoIDConvertor.GetProtoDefCmdID(0x2001));
    }

    [Fact]
    public void DetectAttackerWeightsAWorkedShot()
    {
        // Shooter at (1,1,0.5), yaw 0, pitch 0, speed 10; hit at (6,13,2) 0.5 s earlier than the
        // shot's stamp (the gap is absolute). Flight 10 * 0.5 = 5 along +x lands at (6,1): 12 from
        // the hit; shooter to hit is (5,12) = 13; height gap |0.5 + 0 - 2| = 1.5.
        DamageSrcData dmg = new DamageSrcData { timeStamp = 1000, x = 6, y = 13, z = 2 };
        AttackResult atk = new AttackResult();
        atk.src = new AttackSrcData { timeStamp = 1500, gunYaw = 0, gunPitch = 0, speed = 10, x = 1, y = 1, z = 0.5f };
        // The method writes its results into atk.weight through the ref parameter. The 500 gap
        // between the stamps counts as 0.5 s, so the stamps are in milliseconds.
        DetectAttacker.WeightFunc_Distance(dmg, ref atk);
        // yawDistance is the gap from the landing point (6,1) to the hit (6,13), bulletDistance is
        // the flight 10 × 0.5, and robotDistance is √(5² + 12²).
        Assert.Equal(12.0, atk.weight.yawDistance, 3);
        Assert.Equal(5.0, atk.weight.bulletDistance, 3);
        Assert.Equal(13.0, atk.weight.robotDistance, 3);
        Assert.Equal(1.5, atk.weight.pitchDistance, 3);

        // Pitch 90: no horizontal travel, rise 10 * 0.5 = 5, so the height gap is |0.5 + 5 - 2|.
        atk.src.gunPitch = 90;
        DetectAttacker.WeightFunc_Distance(dmg, ref atk);
        Assert.Equal(0.0, atk.weight.bulletDistance, 3);
        // With no horizontal travel the landing point stays at the shooter (1,1), so yawDistance
        // equals the shooter-to-hit distance, 13.
        Assert.Equal(13.0, atk.weight.yawDistance, 3);
        Assert.Equal(3.5, atk.weight.pitchDistance, 3);

        // Angle: shooter (2,2) to hit (3,1) is 45 degrees below +x, a bearing of 315. Yaw 380 wraps
        // to 20; |20 - 315| = 295, the short way round 65.
        DamageSrcData hit = new DamageSrcData { x = 3, y = 1 };
        atk.src = new AttackSrcData { gunYaw = 380, x = 2, y = 2 };
        // Only gunYaw and the x and y of the shooter and hit are set. The yaw is normalised into 0
        // to 360 and the absolute difference is folded to at most 180.
        DetectAttacker.WeightFunc_Angle(hit, ref atk);
        Assert.Equal(65.0, atk.weight.angle, 3);
    }
}
