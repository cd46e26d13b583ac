/*
 * Sends five independent lists. Each is a one-byte count taken from the list's Count, followed by
 * its entries: one byte each for the error lists and one ushort each for the value lists. UnPack
 * reads the lists in the same order, with each count deciding how many entries go into that list.
 * GetSize adds five count bytes to the widths of the entries.
 */
using System.Collections.Generic;

// S -> C, 10199. No struct states this message and ProtoManager sets no counts: each list
// goes out as a count byte (its Count) and then its entries.
public class S1BattleProto2022ClientExceptionRobotDataNotify : S1ProtoBase
{
    public List<byte> robotCapErrorList = new List<byte>();
    public List<ushort> capValueList = new List<ushort>();
    public List<byte> robotCapErrorList2 = new List<byte>();
    public List<ushort> capValueList2 = new List<ushort>();
    public List<byte> RFIDDetectErrorList = new List<byte>();

    public override void Pack(ByteBuffer buffer)
    {
        // The cast keeps only the low eight bits of Count, so each list must hold at most 255
        // entries for UnPack to read back a count that matches the entries written.
        buffer.WriteByte((byte)robotCapErrorList.Count);
        for (int i = 0; i < robotCapErrorList.Count; i++)
        {
            buffer.WriteByte(robotCapErrorList[i]);
        }
        buffer.WriteByte((byte)capValueList.Count);
        for (int i = 0; i < capValueList.Count; i++)
        {
            buffer.WriteUShort(capValueList[i]);
        }
        buffer.WriteByte((byte)robotCapErrorList2.Count);
        for (int i = 0; i < robotCapErrorList2.Count; i++)
        {
            buffer.WriteByte(robotCapErrorList2[i]);
        }
        buffer.WriteByte((byte)capValueList2.Count);
        for (int i = 0; i < capValueList2.Count; i++)
        {
            buffer.WriteUShort(capValueList2[i]);
        }
        buffer.WriteByte((byte)RFIDDetectErrorList.Count);
        for (int i = 0; i < RFIDDetectErrorList.Count; i++)
        {
            buffer.WriteByte(RFIDDetectErrorList[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // Counts are read into locals rather than stored, since each list's Count serves as its
        // count again after reading. Entries are appended to whatever the lists already hold.
        int robotCapErrorListCount = buffer.ReadByte();
        for (int i = 0; i < robotCapErrorListCount; i++)
        {
            robotCapErrorList.Add(buffer.ReadByte());
        }
        int capValueListCount = buffer.ReadByte();
        for (int i = 0; i < capValueListCount; i++)
        {
            capValueList.Add(buffer.ReadUShort());
        }
        int robotCapErrorList2Count = buffer.ReadByte();
        for (int i = 0; i < robotCapErrorList2Count; i++)
        {
            robotCapErrorList2.Add(buffer.ReadByte());
        }
        int capValueList2Count = buffer.ReadByte();
        for (int i = 0; i < capValueList2Count; i++)
        {
            capValueList2.Add(buffer.ReadUShort());
        }
        int RFIDDetectErrorListCount = buffer.ReadByte();
        for (int i = 0; i < RFIDDetectErrorListCount; i++)
        {
            RFIDDetectErrorList.Add(buffer.ReadByte());
        }
        return this;
    }

    public override int GetSize()
    {
        // Five count bytes, plus 1 per byte entry and 2 per ushort entry. Two cap errors and two
        // cap values, with the rest empty, give 5 + 2 + 4 = 11.
        return 5 + robotCapErrorList.Count * 1 + capValueList.Count * 2 + robotCapErrorList2.Count * 1 + capValueList2.Count * 2 + RFIDDetectErrorList.Count * 1;
    }
}
