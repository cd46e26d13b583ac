/*
 * Carries a scene state notice: the state as an int, the time left, the team count, then one hurt
 * sum and one killed count per team. The per-team values are interleaved on the wire: hurt sum
 * then killed count for team 0, then the same for team 1, and so on.
 */
using System.Collections.Generic;

// S -> C
public class S1BattleProtoSceneStateNotify : S1ProtoBase
{
    public e_Scene_StateType state = default;       // 当前状态, 
    public int time_left = default;             // 剩余时间
    public int team_count = default;    //队伍数量
    public List<int> team_hurt_sum = new List<int> { };
    public List<int> team_bekill_count = new List<int> { };
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt((int)state);
        buffer.WriteInt(time_left);
        buffer.WriteInt(team_count);
        for (int i = 0; i < team_count; i++)
        {
            // Both lists need at least team_count entries before Pack runs, or the indexers throw.
            buffer.WriteInt(team_hurt_sum[i]);
            buffer.WriteInt(team_bekill_count[i]);
        }
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        state = (e_Scene_StateType)buffer.ReadInt();
        time_left = buffer.ReadInt();
        team_count = buffer.ReadInt();
        for (int i = 0; i < team_count; i++)
        {
            team_hurt_sum.Add(buffer.ReadInt());
            team_bekill_count.Add(buffer.ReadInt());
        }

        return this;
    }

    public override int GetSize()
    {
        // Three ints plus two per team. For example, with 2 teams the size is 4 * (3 + 4) = 28
        // bytes.
        return sizeof(int) * (3 + 2 * team_count);
    }
}
