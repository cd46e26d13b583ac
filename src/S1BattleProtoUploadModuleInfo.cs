// S1 -> C 上传机器人模块状态数据
public class S1BattleProtoUploadModuleInfo : S1ProtoBase
{
    public int dataLen;
    public string data;
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(dataLen);
        buffer.WriteString(data, dataLen);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // The int length is read first and then passed to ReadString, so the string is read using
        // the length that comes before it on the wire.
        dataLen = buffer.ReadInt();
        data = buffer.ReadString(dataLen);
        return this;
    }

    public override int GetSize()
    {
        // Four bytes for the length field plus dataLen bytes of string data.
        return sizeof(int) + dataLen;
    }
}
