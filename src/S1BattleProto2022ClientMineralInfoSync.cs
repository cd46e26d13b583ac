/*
 * Sends six single-byte members, then two byte lists, red before blue, each behind a length byte
 * held in its own field. Pack relies on the length fields. UnPack sets them from the wire and
 * appends that many bytes to each list. GetSize adds both lengths to the eight fixed bytes.
 */
using System.Collections.Generic;

// S -> C, 10158. No struct states this message: members in the order ProtoManager sets them,
// each list behind its count.
public class S1BattleProto2022ClientMineralInfoSync : S1ProtoBase
{
    public byte IsRedConnect;
    public byte IsBlueConnect;
    public byte RedGoldCount;
    public byte RedSilverCount;
    public byte BlueGoldCount;
    public byte BlueSilverCount;
    /// <summary>
    /// Must not exceed RedInfraredState.Count when packing, or the index throws;
    /// BlueInfraredStateListLen follows the same rule for its list.
    /// </summary>
    public byte RedInfraredStateListLen;
    public List<byte> RedInfraredState = new List<byte>();
    public byte BlueInfraredStateListLen;
    public List<byte> BlueInfraredState = new List<byte>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(IsRedConnect);
        buffer.WriteByte(IsBlueConnect);
        buffer.WriteByte(RedGoldCount);
        buffer.WriteByte(RedSilverCount);
        buffer.WriteByte(BlueGoldCount);
        buffer.WriteByte(BlueSilverCount);
        buffer.WriteByte(RedInfraredStateListLen);
        for (int i = 0; i < RedInfraredStateListLen; i++)
        {
            buffer.WriteByte(RedInfraredState[i]);
        }
        buffer.WriteByte(BlueInfraredStateListLen);
        for (int i = 0; i < BlueInfraredStateListLen; i++)
        {
            buffer.WriteByte(BlueInfraredState[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        IsRedConnect = buffer.ReadByte();
        IsBlueConnect = buffer.ReadByte();
        RedGoldCount = buffer.ReadByte();
        RedSilverCount = buffer.ReadByte();
        BlueGoldCount = buffer.ReadByte();
        BlueSilverCount = buffer.ReadByte();
        // The blue length byte is only reached after all the red entries, so the red count must be
        // read and its entries consumed first.
        RedInfraredStateListLen = buffer.ReadByte();
        for (int i = 0; i < RedInfraredStateListLen; i++)
        {
            RedInfraredState.Add(buffer.ReadByte());
        }
        BlueInfraredStateListLen = buffer.ReadByte();
        for (int i = 0; i < BlueInfraredStateListLen; i++)
        {
            BlueInfraredState.Add(buffer.ReadByte());
        }
        return this;
    }

    public override int GetSize()
    {
        // Six fixed bytes and two length bytes make 8. Three red and two blue entries give 8 + 3 +
        // 2 = 13.
        return 8 + RedInfraredStateListLen + BlueInfraredStateListLen;
    }
}
