/*
 * Serializes the match status message: a command code, game mode and stage bytes, the time
 * remaining in the stage, and a 64-bit timestamp. Both directions follow the same order, so the
 * timestamp always starts at byte offset 6, after 2 + 1 + 1 + 2 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("比赛状态信息0x0001 AllRobot 1Hz-StuGameStatus")]
    public class S1BattleProto2022StuGameStatus : S1ProtoBase
    {
        public ushort cmd = default;
        [System.ComponentModel.Description("比赛类型")]
        public byte GameMode = default;
        [System.ComponentModel.Description("比赛阶段")]
        public byte GameStatus = default;
        [System.ComponentModel.Description("当前阶段剩余时间")]
        public ushort RemainTime = default;
        [System.ComponentModel.Description("机器人接收到该指令的精确unix时间(ms), 服务器这不做处理，占据协议字段")]
        public ulong SyncTimeStamp = default;

        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(cmd);
            buffer.WriteByte(GameMode);
            buffer.WriteByte(GameStatus);
            buffer.WriteUShort(RemainTime);
            buffer.WriteULong(SyncTimeStamp);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            cmd = buffer.ReadUShort();
            GameMode = buffer.ReadByte();
            GameStatus = buffer.ReadByte();
            RemainTime = buffer.ReadUShort();
            SyncTimeStamp = buffer.ReadULong();

            return this;
        }

        public override int GetSize()
        {
            // 2 + 2 + 2 + 8 = 14 bytes. RemainTime is counted separately from cmd, although both
            // are ushorts.
            return sizeof(ushort) + sizeof(byte) * 2 + sizeof(ushort) + sizeof(ulong);
        }
    }
}
