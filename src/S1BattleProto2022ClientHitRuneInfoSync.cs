/*
 * Carries single-byte members with a variable run of ring bytes in the middle. ListCnt is written,
 * then that many RingNumber bytes, then the last three members, so every member after the list
 * moves with its length.
 */
using System.Collections.Generic;

// S -> C, 10231. Wire order of HitRuneInfoSync, RingNumber behind its count ListCnt.
public class S1BattleProto2022ClientHitRuneInfoSync : S1ProtoBase
{
    public byte TeamId;
    public byte RobotId;
    public byte IsCanHit;
    public byte TotalRingNumber;
    public byte CurTargetArm;
    /// <summary>
    /// Pack uses this field, not RingNumber.Count, so it must not exceed the list's Count. UnPack
    /// sets it from the wire.
    /// </summary>
    public byte ListCnt;
    public List<byte> RingNumber = new List<byte>();
    public byte AverageRing;
    public byte HitArmorCnt;
    public byte CurTargetGroup;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(TeamId);
        buffer.WriteByte(RobotId);
        buffer.WriteByte(IsCanHit);
        buffer.WriteByte(TotalRingNumber);
        buffer.WriteByte(CurTargetArm);
        buffer.WriteByte(ListCnt);
        for (int i = 0; i < ListCnt; i++)
        {
            buffer.WriteByte(RingNumber[i]);
        }
        buffer.WriteByte(AverageRing);
        buffer.WriteByte(HitArmorCnt);
        buffer.WriteByte(CurTargetGroup);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        TeamId = buffer.ReadByte();
        RobotId = buffer.ReadByte();
        IsCanHit = buffer.ReadByte();
        TotalRingNumber = buffer.ReadByte();
        CurTargetArm = buffer.ReadByte();
        ListCnt = buffer.ReadByte();
        for (int i = 0; i < ListCnt; i++)
        {
            // Appends without clearing the list, so entries from an earlier UnPack on the same
            // instance remain.
            RingNumber.Add(buffer.ReadByte());
        }
        AverageRing = buffer.ReadByte();
        HitArmorCnt = buffer.ReadByte();
        CurTargetGroup = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Nine fixed bytes plus one per ring: a ListCnt of 4 gives 13.
        return 9 + ListCnt;
    }
}
