/*
 * Describes one module's version status as three id/type bytes, two fixed 32-byte version strings
 * (latest, then current) and two trailing status bytes. Pack and UnPack both use exactly that
 * order.
 */
using System.ComponentModel;

public class S1BattleProto2023ClientModuleVersionData : S1ProtoBase
{
    [Description("模块id")]
    public byte moudleID;

    [Description("模块类型")]
    public byte moudleType;

    [Description("模块子类型")]
    public byte moudleSubType;

    [Description("模块最新版本号")]
    [Length("S1Common.Buff_Len_32")]
    public string newMoudleVersion;

    [Description("模块当前版本号")]
    [Length("S1Common.Buff_Len_32")]
    public string curMoudleVersion;

    [Description("模块当前状态 0：查询无果 1：已是最新 2：低于最新 3: 高于最新 4:服务器解析出错")]
    public byte versionState;

    [Description("是否重要模块")]
    public byte moudleIsImportant;

    override public void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(this.moudleID);
        buffer.WriteByte(this.moudleType);
        buffer.WriteByte(this.moudleSubType);
        // Both strings take a fixed 32-byte width whatever their text length, which keeps every
        // record the same size inside the state message's array.
        buffer.WriteString(this.newMoudleVersion, 32);
        buffer.WriteString(this.curMoudleVersion, 32);
        buffer.WriteByte(this.versionState);
        buffer.WriteByte(this.moudleIsImportant);
    }

    override public S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        this.moudleID = buffer.ReadByte();
        this.moudleType = buffer.ReadByte();
        this.moudleSubType = buffer.ReadByte();
        this.newMoudleVersion = buffer.ReadString(32);
        this.curMoudleVersion = buffer.ReadString(32);
        this.versionState = buffer.ReadByte();
        this.moudleIsImportant = buffer.ReadByte();
        return this;
    }

    override public int GetSize()
    {
        // Three bytes, plus 32 and 32 for the strings, plus 2 bytes gives 69.
        return 69;
    }
}
