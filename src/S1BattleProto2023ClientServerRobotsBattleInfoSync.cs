/*
 * Syncs battle info for many robots at once as a count byte followed by that many 45-byte
 * RobotBattleInfo records. Each record is passed to the record's own Pack and UnPack.
 */
using System.ComponentModel;
using System.Collections.Generic;

[Description("机器人战斗相关信息同步客户端-RobotsBattleInfoSync")]
public class S1BattleProto2023ClientServerRobotsBattleInfoSync : S1ProtoBase
{
    public byte RobotsNum = 22;
    [Description("每个机器人的战斗信息")]
    public List<S1BattleProto2023ClientRobotBattleInfo> RobotsBattleInfoSyncDatas = new List<S1BattleProto2023ClientRobotBattleInfo>();

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.RobotsNum);
        // RobotsBattleInfoSyncDatas must hold at least RobotsNum entries (default 22) or the
        // indexer throws.
        for (int idx = 0;  idx < this.RobotsNum;  idx += 1)
        {
            this.RobotsBattleInfoSyncDatas[idx].Pack(buffer);
        }
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.RobotsNum = buffer.ReadByte();
        for (int idx = 0;  idx < this.RobotsNum;  idx += 1)
        {
            this.RobotsBattleInfoSyncDatas.Add((S1BattleProto2023ClientRobotBattleInfo)new S1BattleProto2023ClientRobotBattleInfo().UnPack(header, buffer));
        }
        return this;
    }

    override public int GetSize()
    {
        // 1 + 22 × 45 gives 991. A different RobotsNum changes the real length but not this
        // constant.
        return 991;
    }
}
