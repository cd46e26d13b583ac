// S -> C, 10312. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientTeamExtraInfo : S1ProtoBase
{
    public byte robotLevelLimit;
    public short teamCoinsIncreaseRate;
    public byte teamId;
    public byte teamRebuildOutpostChanceLeft;
    public byte teamRebuildOutpostChanceSum;
    public ushort rebuildProgressMaxInTeam;
    public ushort rebuildProgressThredsholder;
    public byte outpostBeenRebuilt;
    public uint teamDamage;
    public byte maxExchangeLevel;

    /// <summary>
    /// Widths vary from member to member: byte, short, three bytes, two ushorts, a byte, a uint and
    /// a byte. UnPack reads the short with the signed reader and the ushorts and uint with the
    /// unsigned ones; keep those pairs matched, or values with the high bit set change sign.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotLevelLimit);
        buffer.WriteShort(teamCoinsIncreaseRate);
        buffer.WriteByte(teamId);
        buffer.WriteByte(teamRebuildOutpostChanceLeft);
        buffer.WriteByte(teamRebuildOutpostChanceSum);
        buffer.WriteUShort(rebuildProgressMaxInTeam);
        buffer.WriteUShort(rebuildProgressThredsholder);
        buffer.WriteByte(outpostBeenRebuilt);
        buffer.WriteUInt(teamDamage);
        buffer.WriteByte(maxExchangeLevel);
    }

    /// <summary>
    /// Returns this after consuming the 16 bytes counted by GetSize.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotLevelLimit = buffer.ReadByte();
        teamCoinsIncreaseRate = buffer.ReadShort();
        teamId = buffer.ReadByte();
        teamRebuildOutpostChanceLeft = buffer.ReadByte();
        teamRebuildOutpostChanceSum = buffer.ReadByte();
        rebuildProgressMaxInTeam = buffer.ReadUShort();
        rebuildProgressThredsholder = buffer.ReadUShort();
        outpostBeenRebuilt = buffer.ReadByte();
        teamDamage = buffer.ReadUInt();
        maxExchangeLevel = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 16 = 6 single bytes + 2 (short) + 2 × 2 (ushorts) + 4 (uint).
    /// </summary>
    public override int GetSize()
    {
        return 16;
    }
}
