// S -> C, 10058. Wire order of Client.Tcp.RobotStatusNotify.
public class S1BattleProto2022ClientRobotStatusNotify : S1ProtoBase
{
    public int RobotUserId;
    public byte ConnState;
    public byte JoinState;
    public byte SurvivalState;
    public int DeathSubState;
    public byte WifiWeak;
    public byte ModuleOnline;
    public byte BatteryLow;
    public byte IdConflict;
    public byte IsCanReliveByClient;

    /// <summary>
    /// RobotUserId and DeathSubState are ints and the other eight members are bytes. The two ints
    /// are interleaved with the bytes, so they land at offsets 0 and 7, and each position depends
    /// on every member before it.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteInt(RobotUserId);
        buffer.WriteByte(ConnState);
        buffer.WriteByte(JoinState);
        buffer.WriteByte(SurvivalState);
        buffer.WriteInt(DeathSubState);
        buffer.WriteByte(WifiWeak);
        buffer.WriteByte(ModuleOnline);
        buffer.WriteByte(BatteryLow);
        buffer.WriteByte(IdConflict);
        buffer.WriteByte(IsCanReliveByClient);
    }

    /// <summary>
    /// Returns this after the last read, so the caller can use the filled object directly.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        RobotUserId = buffer.ReadInt();
        ConnState = buffer.ReadByte();
        JoinState = buffer.ReadByte();
        SurvivalState = buffer.ReadByte();
        DeathSubState = buffer.ReadInt();
        WifiWeak = buffer.ReadByte();
        ModuleOnline = buffer.ReadByte();
        BatteryLow = buffer.ReadByte();
        IdConflict = buffer.ReadByte();
        IsCanReliveByClient = buffer.ReadByte();
        return this;
    }

    /// <summary>
    /// 16 = two ints of 4 bytes + eight single bytes. A new member means changing Pack, UnPack and
    /// this total together.
    /// </summary>
    public override int GetSize()
    {
        return 16;
    }
}
