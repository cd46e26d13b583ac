/*
 * Lists serial-number check results for one robot as robotID, moduleNum and moduleNumMax bytes,
 * then moduleNumMax SNCodeData records handled by their own Pack and UnPack.
 */
using System.Collections.Generic;

public class S1BattleProto2023ClientSNCodeState : S1ProtoBase
{
    public byte robotID;

    public byte moduleNum;

    public byte moduleNumMax = 24;
    public List<S1BattleProto2023ClientSNCodeData> SNCode = new List<S1BattleProto2023ClientSNCodeData>();

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.robotID);
        buffer.WriteByte(this.moduleNum);
        buffer.WriteByte(this.moduleNumMax);
        // The loop iterates moduleNumMax (default 24), not moduleNum, so SNCode needs at least
        // that many records. moduleNum is only carried.
        for (int idx = 0;  idx < this.moduleNumMax;  idx += 1)
        {
            this.SNCode[idx].Pack(buffer);
        }
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.robotID = buffer.ReadByte();
        this.moduleNum = buffer.ReadByte();
        this.moduleNumMax = buffer.ReadByte();
        for (int idx = 0;  idx < this.moduleNumMax;  idx += 1)
        {
            this.SNCode.Add((S1BattleProto2023ClientSNCodeData)new S1BattleProto2023ClientSNCodeData().UnPack(header, buffer));
        }
        return this;
    }

    override public int GetSize()
    {
        // Three header bytes plus 24 records × 4 bytes gives 99.
        return 99;
    }
}
