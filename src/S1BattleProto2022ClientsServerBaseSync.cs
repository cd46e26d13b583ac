/*
 * Carries an int count followed by that many fixed-size robot records, each encoded by
 * S1BattleProto2022ClientRobotBaseDataSync. The outer Pack and UnPack pass the shared buffer to
 * every record in turn, so the records lie end to end. Decoding relies on each record consuming
 * exactly 97 bytes, and the outer GetSize multiplies by that same 97. A field added to the record
 * therefore has to change the record's Pack, its UnPack and both GetSize methods.
 */
using System.Collections.Generic;

// S -> C, 10055. Wire order of ServerBaseSync, the list behind its count.
public class S1BattleProto2022ClientsServerBaseSync : S1ProtoBase
{
    /// <summary>
    /// The count sent on the wire. Pack uses it rather than RobotsBaseSyncData.Count, so set it to
    /// the list's size before packing.
    /// </summary>
    public int RobotsSyncDatasLen;
    public List<S1BattleProto2022ClientRobotBaseDataSync> RobotsBaseSyncData = new List<S1BattleProto2022ClientRobotBaseDataSync>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(RobotsSyncDatasLen);
        // A count larger than the list makes the indexer throw; a smaller one writes only the
        // first entries while the wire still states the smaller count.
        for (int i = 0; i < RobotsSyncDatasLen; i++)
        {
            RobotsBaseSyncData[i].Pack(buffer);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        RobotsSyncDatasLen = buffer.ReadInt();
        for (int i = 0; i < RobotsSyncDatasLen; i++)
        {
            // Each record is parsed into a new instance and appended, so a fresh object holds
            // exactly RobotsSyncDatasLen records, and a count of 0 leaves the list empty.
            RobotsBaseSyncData.Add((S1BattleProto2022ClientRobotBaseDataSync)new S1BattleProto2022ClientRobotBaseDataSync().UnPack(header, buffer));
        }
        return this;
    }

    public override int GetSize()
    {
        // For 2 robots: 4 + 2 × 97 = 198 bytes, the 4 being the count itself.
        return 4 + RobotsSyncDatasLen * 97;
    }
}

// One robot of S1BattleProto2022ClientsServerBaseSync; wire order of Client.Tcp.RobotBaseDataSync.
public class S1BattleProto2022ClientRobotBaseDataSync : S1ProtoBase
{
    public ushort UserId;
    public byte Id;
    public byte Type;
    public byte Level;
    public uint CpuId;
    public int FixHp;
    public float FixPower;
    public float FixPowerBufferRecoverable;
    public float FixPowerBufferUnrecoverable;
    public float FixSmallSpeed;
    public float FixSmallFreq;
    public float FixSmallHeatEnergy;
    public float FixSmallHeatEnergyCoolRate;
    public float FixSmallSpeed2;
    public float FixSmallFreq2;
    public float FixSmallHeatEnergy2;
    public float FixSmallHeatEnergyCoolRate2;
    public float FixBigSpeed;
    public float FixBigFreq;
    public float FixBigHeatEnergy;
    public float FixBigHeatEnergyCoolRate;
    public float ExpOffer;
    public float CurExpAddRate;
    public int CurRebornCd;
    public float FixExpUpgradeNeed;
    public float FixExpAddRate;
    public int FixRebornCd;

    /// <summary>
    /// The five leading members mix widths (ushort, three bytes, uint) before the int and float
    /// block. CpuId therefore starts at offset 5 and FixHp at offset 9 of the record, and every
    /// later offset depends on these widths.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(UserId);
        buffer.WriteByte(Id);
        buffer.WriteByte(Type);
        buffer.WriteByte(Level);
        buffer.WriteUInt(CpuId);
        buffer.WriteInt(FixHp);
        buffer.WriteFloat(FixPower);
        buffer.WriteFloat(FixPowerBufferRecoverable);
        buffer.WriteFloat(FixPowerBufferUnrecoverable);
        buffer.WriteFloat(FixSmallSpeed);
        buffer.WriteFloat(FixSmallFreq);
        buffer.WriteFloat(FixSmallHeatEnergy);
        buffer.WriteFloat(FixSmallHeatEnergyCoolRate);
        buffer.WriteFloat(FixSmallSpeed2);
        buffer.WriteFloat(FixSmallFreq2);
        buffer.WriteFloat(FixSmallHeatEnergy2);
        buffer.WriteFloat(FixSmallHeatEnergyCoolRate2);
        buffer.WriteFloat(FixBigSpeed);
        buffer.WriteFloat(FixBigFreq);
        buffer.WriteFloat(FixBigHeatEnergy);
        buffer.WriteFloat(FixBigHeatEnergyCoolRate);
        buffer.WriteFloat(ExpOffer);
        buffer.WriteFloat(CurExpAddRate);
        buffer.WriteInt(CurRebornCd);
        buffer.WriteFloat(FixExpUpgradeNeed);
        buffer.WriteFloat(FixExpAddRate);
        buffer.WriteInt(FixRebornCd);
    }

    /// <summary>
    /// Reads the 27 members in Pack's order. After FixHp, only CurRebornCd and FixRebornCd are
    /// ints; swapping ReadInt and ReadFloat on either would yield a wrong value without changing
    /// the size.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        UserId = buffer.ReadUShort();
        Id = buffer.ReadByte();
        Type = buffer.ReadByte();
        Level = buffer.ReadByte();
        CpuId = buffer.ReadUInt();
        FixHp = buffer.ReadInt();
        FixPower = buffer.ReadFloat();
        FixPowerBufferRecoverable = buffer.ReadFloat();
        FixPowerBufferUnrecoverable = buffer.ReadFloat();
        FixSmallSpeed = buffer.ReadFloat();
        FixSmallFreq = buffer.ReadFloat();
        FixSmallHeatEnergy = buffer.ReadFloat();
        FixSmallHeatEnergyCoolRate = buffer.ReadFloat();
        FixSmallSpeed2 = buffer.ReadFloat();
        FixSmallFreq2 = buffer.ReadFloat();
        FixSmallHeatEnergy2 = buffer.ReadFloat();
        FixSmallHeatEnergyCoolRate2 = buffer.ReadFloat();
        FixBigSpeed = buffer.ReadFloat();
        FixBigFreq = buffer.ReadFloat();
        FixBigHeatEnergy = buffer.ReadFloat();
        FixBigHeatEnergyCoolRate = buffer.ReadFloat();
        ExpOffer = buffer.ReadFloat();
        CurExpAddRate = buffer.ReadFloat();
        CurRebornCd = buffer.ReadInt();
        FixExpUpgradeNeed = buffer.ReadFloat();
        FixExpAddRate = buffer.ReadFloat();
        FixRebornCd = buffer.ReadInt();
        return this;
    }

    /// <summary>
    /// 97 = 2 + 1 + 1 + 1 + 4 (CpuId) + 4 (FixHp) + 19 floats × 4 + 2 ints × 4.
    /// </summary>
    public override int GetSize()
    {
        return 97;
    }
}
