// S -> C
public class S1BattleProtoShareBulletReq : S1ProtoBase            // 通知弹药信息改变
{
    public sbyte team_id = default;         // 队伍ID 0,1
    public sbyte bullet_index = default;    // 带上弹药的序号     0 1 2
    /// <summary>
    /// Writes team_id and then bullet_index as signed bytes, and UnPack reads them back in the same
    /// order.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteSByte(team_id);
        buffer.WriteSByte(bullet_index);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        team_id = buffer.ReadSByte();
        bullet_index = buffer.ReadSByte();
        return this;
    }

    public override int GetSize()
    {
        // The message always holds two signed bytes, so its size is always 2.
        return sizeof(sbyte) * 2;
    }
}
