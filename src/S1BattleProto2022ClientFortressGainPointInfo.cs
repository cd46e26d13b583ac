// S -> C, 10281. No struct states this message: members in the order ProtoManager sets them.
public class S1BattleProto2022ClientFortressGainPointInfo : S1ProtoBase
{
    /// <summary>
    /// The two ints come first, so the seven bytes begin at offset 8.
    /// </summary>
    public int RedFortAreaBulletNum;
    public int BlueFortAreaBulletNum;
    public byte RedFortAreaInvasionProgress;
    public byte BlueFortAreaInvasionProgress;
    public byte RedFortAreaInvasionState;
    public byte BlueFortAreaInvasionState;
    public byte RedFortAreaValidScope;
    public byte BlueFortAreaValidScope;
    /// <summary>
    /// A single value for both teams after the three red/blue pairs, and the last member on the
    /// wire.
    /// </summary>
    public byte FortAreaInvasionProgressMax;

    /// <summary>
    /// Writes the ints, then the seven bytes, red before blue in each pair.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(RedFortAreaBulletNum);
        buffer.WriteInt(BlueFortAreaBulletNum);
        buffer.WriteByte(RedFortAreaInvasionProgress);
        buffer.WriteByte(BlueFortAreaInvasionProgress);
        buffer.WriteByte(RedFortAreaInvasionState);
        buffer.WriteByte(BlueFortAreaInvasionState);
        buffer.WriteByte(RedFortAreaValidScope);
        buffer.WriteByte(BlueFortAreaValidScope);
        buffer.WriteByte(FortAreaInvasionProgressMax);
    }

    /// <summary>
    /// Reads in Pack's order and returns this.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        RedFortAreaBulletNum = buffer.ReadInt();
        BlueFortAreaBulletNum = buffer.ReadInt();
        RedFortAreaInvasionProgress = buffer.ReadByte();
        BlueFortAreaInvasionProgress = buffer.ReadByte();
        RedFortAreaInvasionState = buffer.ReadByte();
        BlueFortAreaInvasionState = buffer.ReadByte();
        RedFortAreaValidScope = buffer.ReadByte();
        BlueFortAreaValidScope = buffer.ReadByte();
        FortAreaInvasionProgressMax = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 15 = 2 ints (8) + 7 bytes.
        return 15;
    }
}
