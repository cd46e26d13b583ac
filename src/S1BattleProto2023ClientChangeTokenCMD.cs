/// <summary>
/// Carries a replacement token. Pack writes the stored len as a ushort, then the token into a
/// fixed-width field of S1ProtoStrLen.TOKEN bytes, and UnPack reads them back in that order. len is
/// sent as stored, not measured from the string, and the 258 from GetSize assumes a 256-byte field.
/// </summary>
public class S1BattleProto2023ClientChangeTokenCMD : S1ProtoBase
{
    public ushort len;

    [Length("S1Common.Buff_Len_256")]
    public string newToken;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(len);
        buffer.WriteString(this.newToken, S1ProtoStrLen.TOKEN);

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.len = buffer.ReadUShort();
        this.newToken = buffer.ReadString(S1ProtoStrLen.TOKEN);
        return this;
    }

    override public int GetSize()
    {
        return 258;
    }
}
