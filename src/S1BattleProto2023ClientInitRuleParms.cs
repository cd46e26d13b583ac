/*
 * Delivers rule parameters to the client as five length-prefixed ushort arrays, with one
 * standalone ushort between the third and fourth. Each array goes out as a count byte followed by
 * that many ushorts. UnPack reads each count first and then appends exactly that many values. The
 * count fields default to 5, 5, 5, 4 and 4, and GetSize assumes those defaults.
 */
using System.ComponentModel;
using System.Collections.Generic;


//测试服的时候可能会有规则确定不下来或者频繁调整的参数，需要同步给客户端不能hardcode
public class S1BattleProto2023ClientInitRuleParms : S1ProtoBase
{
    /// <summary>
    /// Each count is a byte, so at most 255 entries per array fit on the wire. Pack trusts the
    /// count field, not the list's Count.
    /// </summary>
    [Description("矿石等级上限")]
    public byte GoldMineralCoinsLen = 5;

    [Description("金矿不同等级的金币价值")]
    public List<ushort> GoldMineralCoins = new List<ushort>();

    public byte SilverMineralCoinsLen = 5;
    [Description("银矿不同等级的金币价值")]
    public List<ushort> SilverMineralCoins = new List<ushort>();

    public byte MineralLevelThresholdLen = 5;
    [Description("工程不同矿石等级的累计金币阈值限制( coins < x时,允许被选择)")]
    public List<ushort> ExchangeMineralLevelThreshold = new List<ushort>();

    public ushort OpenShellHpThredshold;

    public byte FirstAssemblyRewardGoldLen = 4;
    [Description("不同等级首次装配金币奖励")]
    public List<ushort> FirstAssemblyReward = new List<ushort>();

    public byte OtherAssemblyGoldRewardLen = 4;
    [Description("不同等级非首次装配金币奖励")]
    public List<ushort> OtherAssemblyReward = new List<ushort>();


    override public void Pack(ByteBuffer buffer)
    {

        buffer.WriteByte(this.GoldMineralCoinsLen);
        // The list is indexed up to the count, so each list must hold at least as many items as
        // its count field or the List indexer throws ArgumentOutOfRangeException. Items beyond the
        // count are not sent.
        for (int idx = 0;  idx < this.GoldMineralCoinsLen;  idx += 1)
        {
            buffer.WriteUShort(this.GoldMineralCoins[idx]);
        }
        buffer.WriteByte(this.SilverMineralCoinsLen);
        for (int idx = 0;  idx < this.SilverMineralCoinsLen;  idx += 1)
        {
            buffer.WriteUShort(this.SilverMineralCoins[idx]);
        }
        buffer.WriteByte(this.MineralLevelThresholdLen);
        for (int idx = 0;  idx < this.MineralLevelThresholdLen;  idx += 1)
        {
            buffer.WriteUShort(this.ExchangeMineralLevelThreshold[idx]);
        }
        // This value has no count prefix and sits between the threshold array and the
        // first-assembly array, so UnPack must read it at the same point.
        buffer.WriteUShort(this.OpenShellHpThredshold);
        buffer.WriteByte(this.FirstAssemblyRewardGoldLen);
        for (int idx = 0;  idx < this.FirstAssemblyRewardGoldLen;  idx += 1)
        {
            buffer.WriteUShort(this.FirstAssemblyReward[idx]);
        }
        buffer.WriteByte(this.OtherAssemblyGoldRewardLen);
        for (int idx = 0;  idx < this.OtherAssemblyGoldRewardLen;  idx += 1)
        {
            buffer.WriteUShort(this.OtherAssemblyReward[idx]);
        }

    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // Values are appended with Add rather than assigned, so UnPack expects a fresh instance.
        // On a reused one, earlier values would stay at the front of each list.
        this.GoldMineralCoinsLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.GoldMineralCoinsLen;  idx += 1)
        {
            this.GoldMineralCoins.Add(buffer.ReadUShort());
        }
        this.SilverMineralCoinsLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.SilverMineralCoinsLen;  idx += 1)
        {
            this.SilverMineralCoins.Add(buffer.ReadUShort());
        }
        this.MineralLevelThresholdLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.MineralLevelThresholdLen;  idx += 1)
        {
            this.ExchangeMineralLevelThreshold.Add(buffer.ReadUShort());
        }
        this.OpenShellHpThredshold = buffer.ReadUShort();
        this.FirstAssemblyRewardGoldLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.FirstAssemblyRewardGoldLen;  idx += 1)
        {
            this.FirstAssemblyReward.Add(buffer.ReadUShort());
        }
        this.OtherAssemblyGoldRewardLen = buffer.ReadByte();
        for (int idx = 0;  idx < this.OtherAssemblyGoldRewardLen;  idx += 1)
        {
            this.OtherAssemblyReward.Add(buffer.ReadUShort());
        }
        return this;
    }

    override public int GetSize()
    {
        // With the default counts, 5 count bytes plus (5+5+5+4+4)×2 = 46 array bytes plus 2 for
        // OpenShellHpThredshold gives 53. Other counts change the real length but not this value.
        return 53;
    }
}
