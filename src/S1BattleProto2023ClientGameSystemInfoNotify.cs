/// <summary>
/// Tells the client the current match token as a ushort tokenLen followed by a fixed-width string
/// field of S1ProtoStrLen.TOKEN bytes, written and read in the same order. tokenLen is sent as
/// stored rather than computed from the string.
/// </summary>
public class S1BattleProto2023ClientGameSystemInfoNotify : S1ProtoBase
{
    public ushort  tokenLen;

    [Length("S1Common.Buff_Len_256")]
    public string  curMatchToken;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(this.tokenLen);
        buffer.WriteString(this.curMatchToken, S1ProtoStrLen.TOKEN);

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.tokenLen = buffer.ReadUShort();
        this.curMatchToken = buffer.ReadString(S1ProtoStrLen.TOKEN);
        return this;
    }

    override public int GetSize()
    {
        return 258;
    }
}
