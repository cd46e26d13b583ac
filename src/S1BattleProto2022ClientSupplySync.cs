/*
 * Carries eleven fixed 4-byte members, then two int lists, error codes first. Each list goes out
 * as its count followed by that many ints. Each count is read before its items, so the reader
 * learns each list's size from the stream itself.
 */
using System.Collections.Generic;

// S -> C, 10126. Wire order of SupplySync, each list behind its count.
public class S1BattleProto2022ClientSupplySync : S1ProtoBase
{
    public int SupplyId;
    public int Connect;
    public int State;
    public int UsableBullets;
    public int UsedBullets;
    public int ReadyBox;
    public int FreedBox;
    public float Timespan;
    public int NextaddBullets;
    public int MakerRobotid;
    public int MakeBullets;
    public int ErrorCodeArrListLen;
    public List<int> ErrorCodeArrList = new List<int>();
    public int RfidRobotIdListLen;
    public List<int> RfidRobotIdList = new List<int>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(SupplyId);
        buffer.WriteInt(Connect);
        buffer.WriteInt(State);
        buffer.WriteInt(UsableBullets);
        buffer.WriteInt(UsedBullets);
        buffer.WriteInt(ReadyBox);
        buffer.WriteInt(FreedBox);
        buffer.WriteFloat(Timespan);
        buffer.WriteInt(NextaddBullets);
        buffer.WriteInt(MakerRobotid);
        buffer.WriteInt(MakeBullets);
        buffer.WriteInt(ErrorCodeArrListLen);
        // Iterates to ErrorCodeArrListLen rather than the list's Count, so that field must equal
        // ErrorCodeArrList.Count before Pack; a larger value makes the indexer throw. The same
        // holds for the RFID list below.
        for (int i = 0; i < ErrorCodeArrListLen; i++)
        {
            buffer.WriteInt(ErrorCodeArrList[i]);
        }
        buffer.WriteInt(RfidRobotIdListLen);
        for (int i = 0; i < RfidRobotIdListLen; i++)
        {
            buffer.WriteInt(RfidRobotIdList[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        SupplyId = buffer.ReadInt();
        Connect = buffer.ReadInt();
        State = buffer.ReadInt();
        UsableBullets = buffer.ReadInt();
        UsedBullets = buffer.ReadInt();
        ReadyBox = buffer.ReadInt();
        FreedBox = buffer.ReadInt();
        Timespan = buffer.ReadFloat();
        NextaddBullets = buffer.ReadInt();
        MakerRobotid = buffer.ReadInt();
        MakeBullets = buffer.ReadInt();
        ErrorCodeArrListLen = buffer.ReadInt();
        for (int i = 0; i < ErrorCodeArrListLen; i++)
        {
            // Appends, so a freshly built object ends with exactly the stated number of entries. A
            // zero count reads no items and moves straight on to the next count.
            ErrorCodeArrList.Add(buffer.ReadInt());
        }
        RfidRobotIdListLen = buffer.ReadInt();
        for (int i = 0; i < RfidRobotIdListLen; i++)
        {
            RfidRobotIdList.Add(buffer.ReadInt());
        }
        return this;
    }

    public override int GetSize()
    {
        // 52 = 11 × 4 for the fixed members + 2 × 4 for the two counts. With 3 error codes and 2
        // robot ids the size is 52 + 12 + 8 = 72.
        return 52 + ErrorCodeArrListLen * 4 + RfidRobotIdListLen * 4;
    }
}
