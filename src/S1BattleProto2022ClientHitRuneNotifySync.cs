// S -> C, 10232. Wire order of HitRuneNotifySync.
public class S1BattleProto2022ClientHitRuneNotifySync : S1ProtoBase
{
    /// <summary>
    /// Five single bytes in declared order, at offsets 0 to 4.
    /// </summary>
    public byte TeamId;
    public byte RobotId;
    public byte IsCanHit;
    public byte CurTarget;
    public byte CurRingNumber;

    /// <summary>
    /// Pack and UnPack keep this same order, and GetSize's 5 counts one byte per member.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(TeamId);
        buffer.WriteByte(RobotId);
        buffer.WriteByte(IsCanHit);
        buffer.WriteByte(CurTarget);
        buffer.WriteByte(CurRingNumber);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TeamId = buffer.ReadByte();
        RobotId = buffer.ReadByte();
        IsCanHit = buffer.ReadByte();
        CurTarget = buffer.ReadByte();
        CurRingNumber = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        return 5;
    }
}
