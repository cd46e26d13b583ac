// S -> C, 10113. No struct states this message: members in the order ProtoManager sets them.
// ProtoManager fills data by index, so data holds dataLen entries from the start.
public class S1BattleProto2022ClientTalentDataNotify : S1ProtoBase
{
    public byte robotid;
    /// <summary>
    /// Starts at 4 to match the four preallocated entries below, so a new object packs four default
    /// entries. Pack trusts this value, not data.Length.
    /// </summary>
    public byte dataLen = 4;
    /// <summary>
    /// UnPack discards this array and allocates a new one of dataLen elements, so these
    /// preallocated instances matter only until the first UnPack.
    /// </summary>
    public S1BattleProto2022ClientTalentData[] data =
    {
        new S1BattleProto2022ClientTalentData(),
        new S1BattleProto2022ClientTalentData(),
        new S1BattleProto2022ClientTalentData(),
        new S1BattleProto2022ClientTalentData(),
    };
    public byte isBalance;
    public byte isTempAutomaticCtrl;
    public byte canChangeManualCtrl;
    public byte ctrlType;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(robotid);
        buffer.WriteByte(dataLen);
        // Requires data.Length >= dataLen: a larger dataLen throws IndexOutOfRangeException, and a
        // smaller one writes only the leading entries.
        for (int i = 0; i < dataLen; i++)
        {
            data[i].Pack(buffer);
        }
        buffer.WriteByte(isBalance);
        buffer.WriteByte(isTempAutomaticCtrl);
        buffer.WriteByte(canChangeManualCtrl);
        buffer.WriteByte(ctrlType);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        robotid = buffer.ReadByte();
        dataLen = buffer.ReadByte();
        // A dataLen of 0 yields an empty array; the loop then reads nothing and moves on to
        // isBalance.
        data = new S1BattleProto2022ClientTalentData[dataLen];
        for (int i = 0; i < dataLen; i++)
        {
            data[i] = (S1BattleProto2022ClientTalentData)new S1BattleProto2022ClientTalentData().UnPack(header, buffer);
        }
        isBalance = buffer.ReadByte();
        isTempAutomaticCtrl = buffer.ReadByte();
        canChangeManualCtrl = buffer.ReadByte();
        ctrlType = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 6 = robotid, dataLen and the four trailing bytes. With the default dataLen of 4 the size
        // is 6 + 4 × 56 = 230.
        return 6 + dataLen * 56;
    }
}

// One entry of S1BattleProto2022ClientTalentDataNotify.data.
public class S1BattleProto2022ClientTalentData : S1ProtoBase
{
    public string 性能类型;
    public int 性能等级;
    public int 血量上限;
    public int 底盘功率上限;
    public int 枪口热量上限;
    public int 枪口热量每秒冷却值;
    public int 射击初速度上限;

    public override void Pack(ByteBuffer buffer)
    {
        // The string takes a fixed 32-byte slot, matching ReadString(32) and the 56 in GetSize.
        buffer.WriteString(性能类型, 32);
        buffer.WriteInt(性能等级);
        buffer.WriteInt(血量上限);
        buffer.WriteInt(底盘功率上限);
        buffer.WriteInt(枪口热量上限);
        buffer.WriteInt(枪口热量每秒冷却值);
        buffer.WriteInt(射击初速度上限);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        性能类型 = buffer.ReadString(32);
        性能等级 = buffer.ReadInt();
        血量上限 = buffer.ReadInt();
        底盘功率上限 = buffer.ReadInt();
        枪口热量上限 = buffer.ReadInt();
        枪口热量每秒冷却值 = buffer.ReadInt();
        射击初速度上限 = buffer.ReadInt();
        return this;
    }

    public override int GetSize()
    {
        // 56 = 32 for the string + 6 × 4 for the ints.
        return 56;
    }
}
