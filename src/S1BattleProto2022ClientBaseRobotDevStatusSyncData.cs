/*
 * Carries a list of fixed-size device records behind a one-byte count. Pack writes the count
 * field, then asks each of the first that many entries to pack itself. UnPack reads the count,
 * builds one new entry per count, and lets each entry read its own members from the same buffer,
 * so the outer message and its entries share one read position. The count field and the list are
 * kept apart: Pack relies on the count, and GetSize multiplies it by the entry's constant size of
 * 50.
 */
using System.Collections.Generic;

// S -> C, 10148. The list behind its count.
public class S1BattleProto2022ClientBaseRobotDevStatusSyncData : S1ProtoBase
{
    /// <summary>
    /// The count sent on the wire, from 0 to 255. Pack reads this field rather than
    /// BaseRobotDevStatusList.Count, so it must not exceed the list's Count before packing, or the
    /// list index throws. Entries beyond it are left out.
    /// </summary>
    public byte BaseRobotDevStatusListLen;
    /// <summary>
    /// UnPack appends to this list without clearing it, so an instance reused for a second UnPack
    /// keeps the earlier entries in front of the new ones.
    /// </summary>
    public List<S1BattleProto2022ClientBaseRobotDevStatus> BaseRobotDevStatusList = new List<S1BattleProto2022ClientBaseRobotDevStatus>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(BaseRobotDevStatusListLen);
        for (int i = 0; i < BaseRobotDevStatusListLen; i++)
        {
            // Each entry writes its own 50 bytes straight into the shared buffer, directly after
            // the previous entry.
            BaseRobotDevStatusList[i].Pack(buffer);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        BaseRobotDevStatusListLen = buffer.ReadByte();
        // A count of 0 reads nothing more and leaves the list as it was.
        for (int i = 0; i < BaseRobotDevStatusListLen; i++)
        {
            // A fresh entry per iteration reads its members from where the previous one stopped.
            // The cast holds because that UnPack returns the entry itself, and the same header is
            // passed through unchanged.
            BaseRobotDevStatusList.Add((S1BattleProto2022ClientBaseRobotDevStatus)new S1BattleProto2022ClientBaseRobotDevStatus().UnPack(header, buffer));
        }
        return this;
    }

    /// <summary>
    /// Derived from the count field, not from the list.
    /// </summary>
    public override int GetSize()
    {
        // One count byte plus 50 per entry: 3 devices give 1 + 3 × 50 = 151.
        return 1 + BaseRobotDevStatusListLen * 50;
    }
}

// One device of S1BattleProto2022ClientBaseRobotDevStatusSyncData. No struct states it:
// members in the order ProtoManager sets them.
public class S1BattleProto2022ClientBaseRobotDevStatus : S1ProtoBase
{
    /// <summary>
    /// Members in the order of the Write calls below. DartTargetPosition is the only signed member.
    /// </summary>
    public byte ShellStatus;
    public byte Online;
    public short DartTargetPosition;
    public byte DartTargetIsInplace;
    public byte BaseShellOneSensorStatus;
    public byte BaseShellTwoSensorStatus;
    public byte BaseShellThreeSensorStatus;
    public byte BaseDartboardSensorStatus;
    public byte BaseShellMotoOneBlockStatus;
    public byte BaseShellMotoOneOnlineStatus;
    public byte BaseShellMotoTwoBlockStatus;
    public byte BaseShellMotoTwoOnlineStatus;
    public byte BaseShellMotoThreeBlockStatus;
    public byte BaseShellMotoThreeOnlineStatus;
    public byte BaseDartboardMotoBlockStatus;
    public byte BaseDartboardMotoOnlineStatus;
    public byte BaseShellSelfcheckStatus;
    public byte BaseDartboardSelfcheckStatus;
    public byte BaseShellCloseTimeout;
    public byte BaseDartboardMoveTimeout;
    public byte BaseShellOpenTimeout;
    public byte DartBoardIROnline;
    public byte DartBoard_BrokenErr;
    /// <summary>
    /// The two 32-bit values, the only four-byte members of the entry.
    /// </summary>
    public uint IRledStatusLeft;
    public uint IRledStatusRight;
    public byte BaseShellMotoOneOverHeat;
    public byte BaseShellMotoTwoOverHeat;
    public byte BaseShellMotoThreeOverHeat;
    public byte BaseDartBoardMotoOverHeat;
    public byte BaseShellMotoOneOverCurrent;
    public byte BaseShellMotoTwoOverCurrent;
    public byte BaseShellMotoThreeOverCurrent;
    public byte BaseDartBoardMotoOverCurrent;
    public byte BaseShellMotoOneOverSpeed;
    public byte BaseShellMotoTwoOverSpeed;
    public byte BaseShellMotoThreeOverSpeed;
    public byte BaseDartBoardMotoOverSpeed;
    public byte DartboardServoError;
    public byte NtpTimeStampError;
    public byte LedCurrentError;
    public ushort DartboardServoErrorcode;
    public byte HeartBeatLossRateError;

    /// <summary>
    /// Writes 42 members in a fixed order with no separators. Because SyncData places entries back
    /// to back, a width change here shifts every later entry as well.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(ShellStatus);
        buffer.WriteByte(Online);
        buffer.WriteShort(DartTargetPosition);
        buffer.WriteByte(DartTargetIsInplace);
        buffer.WriteByte(BaseShellOneSensorStatus);
        buffer.WriteByte(BaseShellTwoSensorStatus);
        buffer.WriteByte(BaseShellThreeSensorStatus);
        buffer.WriteByte(BaseDartboardSensorStatus);
        buffer.WriteByte(BaseShellMotoOneBlockStatus);
        buffer.WriteByte(BaseShellMotoOneOnlineStatus);
        buffer.WriteByte(BaseShellMotoTwoBlockStatus);
        buffer.WriteByte(BaseShellMotoTwoOnlineStatus);
        buffer.WriteByte(BaseShellMotoThreeBlockStatus);
        buffer.WriteByte(BaseShellMotoThreeOnlineStatus);
        buffer.WriteByte(BaseDartboardMotoBlockStatus);
        buffer.WriteByte(BaseDartboardMotoOnlineStatus);
        buffer.WriteByte(BaseShellSelfcheckStatus);
        buffer.WriteByte(BaseDartboardSelfcheckStatus);
        buffer.WriteByte(BaseShellCloseTimeout);
        buffer.WriteByte(BaseDartboardMoveTimeout);
        buffer.WriteByte(BaseShellOpenTimeout);
        buffer.WriteByte(DartBoardIROnline);
        buffer.WriteByte(DartBoard_BrokenErr);
        buffer.WriteUInt(IRledStatusLeft);
        buffer.WriteUInt(IRledStatusRight);
        buffer.WriteByte(BaseShellMotoOneOverHeat);
        buffer.WriteByte(BaseShellMotoTwoOverHeat);
        buffer.WriteByte(BaseShellMotoThreeOverHeat);
        buffer.WriteByte(BaseDartBoardMotoOverHeat);
        buffer.WriteByte(BaseShellMotoOneOverCurrent);
        buffer.WriteByte(BaseShellMotoTwoOverCurrent);
        buffer.WriteByte(BaseShellMotoThreeOverCurrent);
        buffer.WriteByte(BaseDartBoardMotoOverCurrent);
        buffer.WriteByte(BaseShellMotoOneOverSpeed);
        buffer.WriteByte(BaseShellMotoTwoOverSpeed);
        buffer.WriteByte(BaseShellMotoThreeOverSpeed);
        buffer.WriteByte(BaseDartBoardMotoOverSpeed);
        buffer.WriteByte(DartboardServoError);
        buffer.WriteByte(NtpTimeStampError);
        buffer.WriteByte(LedCurrentError);
        buffer.WriteUShort(DartboardServoErrorcode);
        buffer.WriteByte(HeartBeatLossRateError);
    }

    /// <summary>
    /// Reads in the same order as Pack and returns this, which SyncData casts back to this type.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        ShellStatus = buffer.ReadByte();
        Online = buffer.ReadByte();
        DartTargetPosition = buffer.ReadShort();
        DartTargetIsInplace = buffer.ReadByte();
        BaseShellOneSensorStatus = buffer.ReadByte();
        BaseShellTwoSensorStatus = buffer.ReadByte();
        BaseShellThreeSensorStatus = buffer.ReadByte();
        BaseDartboardSensorStatus = buffer.ReadByte();
        BaseShellMotoOneBlockStatus = buffer.ReadByte();
        BaseShellMotoOneOnlineStatus = buffer.ReadByte();
        BaseShellMotoTwoBlockStatus = buffer.ReadByte();
        BaseShellMotoTwoOnlineStatus = buffer.ReadByte();
        BaseShellMotoThreeBlockStatus = buffer.ReadByte();
        BaseShellMotoThreeOnlineStatus = buffer.ReadByte();
        BaseDartboardMotoBlockStatus = buffer.ReadByte();
        BaseDartboardMotoOnlineStatus = buffer.ReadByte();
        BaseShellSelfcheckStatus = buffer.ReadByte();
        BaseDartboardSelfcheckStatus = buffer.ReadByte();
        BaseShellCloseTimeout = buffer.ReadByte();
        BaseDartboardMoveTimeout = buffer.ReadByte();
        BaseShellOpenTimeout = buffer.ReadByte();
        DartBoardIROnline = buffer.ReadByte();
        DartBoard_BrokenErr = buffer.ReadByte();
        IRledStatusLeft = buffer.ReadUInt();
        IRledStatusRight = buffer.ReadUInt();
        BaseShellMotoOneOverHeat = buffer.ReadByte();
        BaseShellMotoTwoOverHeat = buffer.ReadByte();
        BaseShellMotoThreeOverHeat = buffer.ReadByte();
        BaseDartBoardMotoOverHeat = buffer.ReadByte();
        BaseShellMotoOneOverCurrent = buffer.ReadByte();
        BaseShellMotoTwoOverCurrent = buffer.ReadByte();
        BaseShellMotoThreeOverCurrent = buffer.ReadByte();
        BaseDartBoardMotoOverCurrent = buffer.ReadByte();
        BaseShellMotoOneOverSpeed = buffer.ReadByte();
        BaseShellMotoTwoOverSpeed = buffer.ReadByte();
        BaseShellMotoThreeOverSpeed = buffer.ReadByte();
        BaseDartBoardMotoOverSpeed = buffer.ReadByte();
        DartboardServoError = buffer.ReadByte();
        NtpTimeStampError = buffer.ReadByte();
        LedCurrentError = buffer.ReadByte();
        DartboardServoErrorcode = buffer.ReadUShort();
        HeartBeatLossRateError = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 50 = 22 bytes + 1 short (2) + 2 uints (8) + 15 bytes + 1 ushort (2) + 1 byte.
        // SyncData.GetSize repeats this 50, so the two must change together.
        return 50;
    }
}
