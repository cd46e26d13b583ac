/*
 * Carries a float and a mask byte, then a one-byte count, then that many 14-byte robot entries,
 * each encoded by S1BattleProto2022ClientRobotMapData. The outer Pack and UnPack hand the same
 * buffer to each entry in turn, so the entries sit end to end. Because the count is one byte, the
 * list holds at most 255 entries.
 */
using System.Collections.Generic;

// S -> C, 10203. Wire order of ServerMapSync, robotidList behind its count.
public class S1BattleProto2022ClientServerMapSync : S1ProtoBase
{
    public float yaw_offset;
    public byte anchor_mask;
    public byte robotidListLen;
    public List<S1BattleProto2022ClientRobotMapData> robotidList = new List<S1BattleProto2022ClientRobotMapData>();

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteFloat(yaw_offset);
        buffer.WriteByte(anchor_mask);
        buffer.WriteByte(robotidListLen);
        // Loops to robotidListLen, not robotidList.Count, so set the count to the list's size
        // before packing; a larger count makes the indexer throw.
        for (int i = 0; i < robotidListLen; i++)
        {
            robotidList[i].Pack(buffer);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        yaw_offset = buffer.ReadFloat();
        anchor_mask = buffer.ReadByte();
        robotidListLen = buffer.ReadByte();
        for (int i = 0; i < robotidListLen; i++)
        {
            // Appends to the list, so a new instance ends with exactly robotidListLen entries, and
            // a count of 0 leaves it empty.
            robotidList.Add((S1BattleProto2022ClientRobotMapData)new S1BattleProto2022ClientRobotMapData().UnPack(header, buffer));
        }
        return this;
    }

    public override int GetSize()
    {
        // For 3 robots: 6 + 3 × 14 = 48 bytes. The 6 is the float, the mask byte and the count
        // byte.
        return 6 + robotidListLen * 14;
    }
}

// One robot of S1BattleProto2022ClientServerMapSync; wire order of Client.Tcp.RobotMapData.
public class S1BattleProto2022ClientRobotMapData : S1ProtoBase
{
    public byte joinstate;
    public byte isAlive;
    public float x;
    public float y;
    public float yaw;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(joinstate);
        buffer.WriteByte(isAlive);
        buffer.WriteFloat(x);
        buffer.WriteFloat(y);
        buffer.WriteFloat(yaw);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        joinstate = buffer.ReadByte();
        isAlive = buffer.ReadByte();
        x = buffer.ReadFloat();
        y = buffer.ReadFloat();
        yaw = buffer.ReadFloat();
        return this;
    }

    /// <summary>
    /// 14 = joinstate and isAlive (1 each) + x, y and yaw (4 each).
    /// </summary>
    public override int GetSize()
    {
        return 14;
    }
}
