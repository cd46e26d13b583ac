/*
 * Serializes an armor state notice as a 64-bit player UID followed by three signed 16-bit values
 * for the module id, plate count and a custom value. Pack and UnPack keep that order, and GetSize
 * is 8 + 3 * 2 = 14 bytes.
 */
using System;

public class S1BattleProto_Base_Armor_State_Notify : S1ProtoBase
{
    public UInt64 player_uid = default;     //玩家UID
    public Int16 armor_id = default;        //装甲模块ID
    public Int16 armor_count = default;     //装甲片数量
    public Int16 armor_value = default;     //自定义值
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(player_uid);     //玩家UID
        buffer.WriteShort(armor_id);        //装甲模块ID
        buffer.WriteShort(armor_count);     //装甲片数量
        buffer.WriteShort(armor_value);     //自定义值
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_uid = buffer.ReadULong();     //玩家UID
        armor_id = buffer.ReadShort();        //装甲模块ID
        armor_count = buffer.ReadShort();     //装甲片数量
        armor_value = buffer.ReadShort();     //自定义值
        return this;
    }

    public override int GetSize()
    {
        return sizeof(UInt64) + sizeof(Int16) * 3;
    }
}
