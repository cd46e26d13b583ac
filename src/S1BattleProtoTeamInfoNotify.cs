// 队伍信息 S1 -> C
public class S1BattleProtoTeamInfoNotify : S1ProtoBase
{
    /// <summary>
    /// This is the byte count passed to WriteString and ReadString and added in GetSize, so it must
    /// be set before Pack or GetSize runs. With 20, the message is 4 + 20 = 24 bytes.
    /// </summary>
    public int dataLen;
    public string data;
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(dataLen);
        buffer.WriteString(data, dataLen);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        dataLen = buffer.ReadInt();
        data = buffer.ReadString(dataLen);
        return this;
    }

    public override int GetSize()
    {
        return sizeof(int) + dataLen;
    }
}
