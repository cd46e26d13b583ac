// S -> C, 10243. Wire order of energy_angle_report.
public class S1BattleProto2023EnergyAngleReport : S1ProtoBase
{
    public ulong UnixTimeMs;
    public ushort RotateDeg;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(UnixTimeMs);
        buffer.WriteUShort(RotateDeg);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        UnixTimeMs = buffer.ReadULong();
        RotateDeg = buffer.ReadUShort();
        return this;
    }

    public override int GetSize()
    {
        // UnixTimeMs's 8 bytes plus RotateDeg's 2 make 10, the count Pack writes and UnPack reads.
        return 10;
    }
}
