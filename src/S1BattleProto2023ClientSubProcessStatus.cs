// S -> C, 10299. Wire order of SubProcessStatus.
public class S1BattleProto2023ClientSubProcessStatus : S1ProtoBase
{
    public byte clientid;
    public byte daemon;
    public byte RCRestartCount;
    public byte RYRestartCount;
    public byte VideoRestartCount;
    public byte MarkerRestartCount;
    public byte RCStatus;
    public byte YCStatus;
    public byte VideoStatus;
    public byte MarkerStatus;

    /// <summary>
    /// Writes ten single bytes in declaration order. Every field ranges 0 to 255, and being single
    /// bytes, none depends on byte order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(clientid);
        buffer.WriteByte(daemon);
        buffer.WriteByte(RCRestartCount);
        buffer.WriteByte(RYRestartCount);
        buffer.WriteByte(VideoRestartCount);
        buffer.WriteByte(MarkerRestartCount);
        buffer.WriteByte(RCStatus);
        buffer.WriteByte(YCStatus);
        buffer.WriteByte(VideoStatus);
        buffer.WriteByte(MarkerStatus);
    }

    /// <summary>
    /// Reads the same ten bytes back into this instance in the same order and returns it. A swapped
    /// pair, such as RCStatus and YCStatus, would exchange their values without any error.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        clientid = buffer.ReadByte();
        daemon = buffer.ReadByte();
        RCRestartCount = buffer.ReadByte();
        RYRestartCount = buffer.ReadByte();
        VideoRestartCount = buffer.ReadByte();
        MarkerRestartCount = buffer.ReadByte();
        RCStatus = buffer.ReadByte();
        YCStatus = buffer.ReadByte();
        VideoStatus = buffer.ReadByte();
        MarkerStatus = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Ten one-byte fields, so the size stays 10 whatever the values are.
        return 10;
    }
}
