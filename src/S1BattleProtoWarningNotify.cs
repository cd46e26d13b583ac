// S -> C
public class S1BattleProtoWarningNotify : S1ProtoBase           // 通知在线的队员玩家警报
{
    public ulong player_uid = default;      // 玩家UID
    public byte warning_level = default;    // 警告等级 1或者2
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteULong(player_uid);
        buffer.WriteByte(warning_level);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        player_uid = buffer.ReadULong();
        warning_level = buffer.ReadByte();

        return this;
    }

    public override int GetSize()
    {
        // An 8-byte UID plus a 1-byte level gives 9 bytes, matching the ULong-then-Byte order that
        // Pack writes.
        return sizeof(ulong) * 1 + sizeof(byte) * 1;
    }
}
