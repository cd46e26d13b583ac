/*
 * Reports module versions for one robot as three header bytes followed by a run of
 * ModuleVersionData records. Each record is packed and unpacked by its own methods, in list order.
 */
using System.Collections.Generic;

public class S1BattleProto2023ClientModuleVersionState : S1ProtoBase
{
    public byte robotID;

    public byte moduleNum;

    public byte moduleNumMax = 24;
    public List<S1BattleProto2023ClientModuleVersionData> ModuleVersion = new List<S1BattleProto2023ClientModuleVersionData>();

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.robotID);
        buffer.WriteByte(this.moduleNum);
        buffer.WriteByte(this.moduleNumMax);
        // The loop runs to moduleNumMax, not moduleNum, so ModuleVersion must hold at least
        // moduleNumMax records (default 24). moduleNum is only passed through.
        for (int idx = 0;  idx < this.moduleNumMax;  idx += 1)
        {
            this.ModuleVersion[idx].Pack(buffer);
        }
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.robotID = buffer.ReadByte();
        this.moduleNum = buffer.ReadByte();
        this.moduleNumMax = buffer.ReadByte();
        for (int idx = 0;  idx < this.moduleNumMax;  idx += 1)
        {
            this.ModuleVersion.Add((S1BattleProto2023ClientModuleVersionData)new S1BattleProto2023ClientModuleVersionData().UnPack(header, buffer));
        }
        return this;
    }

    override public int GetSize()
    {
        // Three header bytes plus 24 records × 69 bytes gives 1659.
        return 1659;
    }
}
