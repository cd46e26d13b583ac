/*
 * Sends a table of penalty entries as uploadType, a count byte, then that many PenaltyInfo
 * records, each handled by the record's own Pack and UnPack.
 */
using System.ComponentModel;
using System.Collections.Generic;

public class S1BattleProto2023ClientPenaltyTableInfos : S1ProtoBase
{
    public byte infosLen = 56;
    [Description("判罚信息表")]
    public List<S1BattleProto2023ClientPenaltyInfo> infos = new List<S1BattleProto2023ClientPenaltyInfo>();

    [Description("判罚上传类型 0 自动，1手动")]
    public byte uploadType;

    override public void Pack(ByteBuffer buffer)
    {
        // uploadType goes first on the wire even though it is declared after the list, and UnPack
        // mirrors this order.
        buffer.WriteByte(this.uploadType);
        buffer.WriteByte(this.infosLen);
        // infos needs at least infosLen entries (default 56) or the indexer throws.
        for (int idx = 0;  idx < this.infosLen;  idx += 1)
        {
            this.infos[idx].Pack(buffer);
        }
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.uploadType = buffer.ReadByte();
        this.infosLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.infosLen;  idx += 1)
        {
            this.infos.Add((S1BattleProto2023ClientPenaltyInfo)new S1BattleProto2023ClientPenaltyInfo().UnPack(header, buffer));
        }
        return this;
    }

    override public int GetSize()
    {
        // Two bytes plus 56 × 130 gives 7282, which holds only for the default count.
        return 7282;
    }
}
