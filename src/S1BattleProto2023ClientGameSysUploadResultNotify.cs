/*
 * Sends one signed result byte that reports how the match-data uploads went, so Pack, UnPack and
 * GetSize all deal with exactly 1 byte.
 */
using System.ComponentModel;

[Description("通知赛事数据上报情况")]
public class S1BattleProto2023ClientGameSysUploadResultNotify : S1ProtoBase
{
    /// <summary>
    /// The field is sbyte so that the negative failure codes -1 and -2 survive a round trip
    /// unchanged.
    /// </summary>
    [Description(" 2:提交 match info 成功\n 1:提交 game result 成功\n-1:提交 game result 失败\n-2:提交 match info 失败")]
    public sbyte  result;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteSByte(this.result);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.result = buffer.ReadSByte();
        return this;
    }

    override public int GetSize()
    {
        return 1;
    }
}
