/// <summary>
/// Every S1 message: Pack writes its body, UnPack reads it back, GetSize is the body's byte count.
/// </summary>
public abstract class S1ProtoBase
{
    public abstract void Pack(ByteBuffer buffer);

    public abstract S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer);

    public abstract int GetSize();
}

/// <summary>
/// The S1 frame header: protoID, protoType, sequenceID, dataLen (11 bytes), then dataLen body bytes.
/// </summary>
public class S1ProtoHeader
{
    public const int HEADER_SIZE = 11;

    public ushort protoID;
    public byte protoType;
    public uint sequenceID;
    public uint dataLen;

    public void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(protoID);
        buffer.WriteByte(protoType);
        buffer.WriteUInt(sequenceID);
        buffer.WriteUInt(dataLen);
    }

    public S1ProtoHeader UnPack(ByteBuffer buffer)
    {
        protoID = buffer.ReadUShort();
        protoType = buffer.ReadByte();
        sequenceID = buffer.ReadUInt();
        dataLen = buffer.ReadUInt();
        return this;
    }
}
