// S -> C, 10282. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientRMUL2025Info : S1ProtoBase
{
    public byte occupiedTeam;
    public int redVictoryPoint;
    public int redVictoryPointMax;
    public int blueVictoryPoint;
    public int blueVictoryPointMax;

    /// <summary>
    /// Writes the five members in declaration order, and UnPack reads them back in the same order.
    /// Reordering or retyping a member in one method but not the other shifts every later field.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(occupiedTeam);
        buffer.WriteInt(redVictoryPoint);
        buffer.WriteInt(redVictoryPointMax);
        buffer.WriteInt(blueVictoryPoint);
        buffer.WriteInt(blueVictoryPointMax);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        occupiedTeam = buffer.ReadByte();
        redVictoryPoint = buffer.ReadInt();
        redVictoryPointMax = buffer.ReadInt();
        blueVictoryPoint = buffer.ReadInt();
        blueVictoryPointMax = buffer.ReadInt();
        return this;
    }

    /// <summary>
    /// 17 = 1 for occupiedTeam + 4 for each of the four ints; keep it in step with Pack.
    /// </summary>
    public override int GetSize()
    {
        return 17;
    }
}
