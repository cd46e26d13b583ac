// S -> C, 10181. Wire order of Client.Tcp.RaderInfoToClient.
public class S1BattleProto2022ClientRaderInfoToClient : S1ProtoBase
{
    public ushort TargetRobotId;
    public float TargetPosX;
    public float TargetPosY;
    public float TorwardAngle;
    public byte IsHighLight;
    public byte IsShow;
    public float MarkProcess;
    public byte IsMarkFriend;

    /// <summary>
    /// The wire order is a ushort, three floats, two bytes, a float and a byte. The float
    /// MarkProcess sits between byte fields, so the layout is not grouped by width and UnPack must
    /// follow it exactly.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(TargetRobotId);
        buffer.WriteFloat(TargetPosX);
        buffer.WriteFloat(TargetPosY);
        buffer.WriteFloat(TorwardAngle);
        buffer.WriteByte(IsHighLight);
        buffer.WriteByte(IsShow);
        buffer.WriteFloat(MarkProcess);
        buffer.WriteByte(IsMarkFriend);
    }

    /// <summary>
    /// Mirrors Pack, so each read consumes the bytes its matching write produced.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TargetRobotId = buffer.ReadUShort();
        TargetPosX = buffer.ReadFloat();
        TargetPosY = buffer.ReadFloat();
        TorwardAngle = buffer.ReadFloat();
        IsHighLight = buffer.ReadByte();
        IsShow = buffer.ReadByte();
        MarkProcess = buffer.ReadFloat();
        IsMarkFriend = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 21 = 2 (TargetRobotId) + 3 × 4 (position and angle) + 1 + 1 + 4 (MarkProcess) + 1
    /// (IsMarkFriend).
    /// </summary>
    public override int GetSize()
    {
        return 21;
    }
}
