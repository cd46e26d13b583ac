// S -> C, 10322. Robots in the order of Client.Tcp.RadarMarkPositionInfo, each mark state
// behind its robot's x and y as ProtoManager sets them.
public class S1BattleProto2022CustomClientRadarMarkPositionInfo : S1ProtoBase
{
    /// <summary>
    /// Each robot takes a 5-byte group: x and y as unsigned 16-bit values (0 to 65535), then one
    /// mark-state byte. There are twelve groups: the six robot names plain, then the same six with
    /// the Friend prefix.
    /// </summary>
    public ushort HeroPosX;
    public ushort HeroPosY;
    public byte HeroPosMarkState;
    public ushort EngineerPosX;
    public ushort EngineerPosY;
    public byte EngineerPosMarkState;
    public ushort Infan3PosX;
    public ushort Infan3PosY;
    public byte Infan3PosMarkState;
    public ushort Infan4PosX;
    public ushort Infan4PosY;
    public byte Infan4PosMarkState;
    public ushort UavPosX;
    public ushort UavPosY;
    public byte UavPosMarkState;
    public ushort SentryPosX;
    public ushort SentryPosY;
    public byte SentryPosMarkState;
    /// <summary>
    /// The Friend groups come after the six plain groups on the wire, so FriendHeroPosX starts at
    /// byte offset 30 (6 groups × 5 bytes).
    /// </summary>
    public ushort FriendHeroPosX;
    public ushort FriendHeroPosY;
    public byte FriendHeroPosMarkState;
    public ushort FriendEngineerPosX;
    public ushort FriendEngineerPosY;
    public byte FriendEngineerPosMarkState;
    public ushort FriendInfan3PosX;
    public ushort FriendInfan3PosY;
    public byte FriendInfan3PosMarkState;
    public ushort FriendInfan4PosX;
    public ushort FriendInfan4PosY;
    public byte FriendInfan4PosMarkState;
    public ushort FriendUavPosX;
    public ushort FriendUavPosY;
    public byte FriendUavPosMarkState;
    public ushort FriendSentryPosX;
    public ushort FriendSentryPosY;
    public byte FriendSentryPosMarkState;

    /// <summary>
    /// Writes every field in declaration order with no tags or lengths, so the order is the whole
    /// format. Any field moved, added or dropped here must be matched in UnPack and in the fixed
    /// count in GetSize, or the receiver's fields shift.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteUShort(HeroPosX);
        buffer.WriteUShort(HeroPosY);
        buffer.WriteByte(HeroPosMarkState);
        buffer.WriteUShort(EngineerPosX);
        buffer.WriteUShort(EngineerPosY);
        buffer.WriteByte(EngineerPosMarkState);
        buffer.WriteUShort(Infan3PosX);
        buffer.WriteUShort(Infan3PosY);
        buffer.WriteByte(Infan3PosMarkState);
        buffer.WriteUShort(Infan4PosX);
        buffer.WriteUShort(Infan4PosY);
        buffer.WriteByte(Infan4PosMarkState);
        buffer.WriteUShort(UavPosX);
        buffer.WriteUShort(UavPosY);
        buffer.WriteByte(UavPosMarkState);
        buffer.WriteUShort(SentryPosX);
        buffer.WriteUShort(SentryPosY);
        buffer.WriteByte(SentryPosMarkState);
        buffer.WriteUShort(FriendHeroPosX);
        buffer.WriteUShort(FriendHeroPosY);
        buffer.WriteByte(FriendHeroPosMarkState);
        buffer.WriteUShort(FriendEngineerPosX);
        buffer.WriteUShort(FriendEngineerPosY);
        buffer.WriteByte(FriendEngineerPosMarkState);
        buffer.WriteUShort(FriendInfan3PosX);
        buffer.WriteUShort(FriendInfan3PosY);
        buffer.WriteByte(FriendInfan3PosMarkState);
        buffer.WriteUShort(FriendInfan4PosX);
        buffer.WriteUShort(FriendInfan4PosY);
        buffer.WriteByte(FriendInfan4PosMarkState);
        buffer.WriteUShort(FriendUavPosX);
        buffer.WriteUShort(FriendUavPosY);
        buffer.WriteByte(FriendUavPosMarkState);
        buffer.WriteUShort(FriendSentryPosX);
        buffer.WriteUShort(FriendSentryPosY);
        buffer.WriteByte(FriendSentryPosMarkState);
    }

    /// <summary>
    /// Reads the same sequence Pack writes and fills this instance's fields in place before
    /// returning it. One read out of step throws off every later field. For example, skipping
    /// HeroPosMarkState would pull that byte into EngineerPosX and shift all 55 bytes after it.
    /// </summary>
    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        HeroPosX = buffer.ReadUShort();
        HeroPosY = buffer.ReadUShort();
        HeroPosMarkState = buffer.ReadByte();
        EngineerPosX = buffer.ReadUShort();
        EngineerPosY = buffer.ReadUShort();
        EngineerPosMarkState = buffer.ReadByte();
        Infan3PosX = buffer.ReadUShort();
        Infan3PosY = buffer.ReadUShort();
        Infan3PosMarkState = buffer.ReadByte();
        Infan4PosX = buffer.ReadUShort();
        Infan4PosY = buffer.ReadUShort();
        Infan4PosMarkState = buffer.ReadByte();
        UavPosX = buffer.ReadUShort();
        UavPosY = buffer.ReadUShort();
        UavPosMarkState = buffer.ReadByte();
        SentryPosX = buffer.ReadUShort();
        SentryPosY = buffer.ReadUShort();
        SentryPosMarkState = buffer.ReadByte();
        FriendHeroPosX = buffer.ReadUShort();
        FriendHeroPosY = buffer.ReadUShort();
        FriendHeroPosMarkState = buffer.ReadByte();
        FriendEngineerPosX = buffer.ReadUShort();
        FriendEngineerPosY = buffer.ReadUShort();
        FriendEngineerPosMarkState = buffer.ReadByte();
        FriendInfan3PosX = buffer.ReadUShort();
        FriendInfan3PosY = buffer.ReadUShort();
        FriendInfan3PosMarkState = buffer.ReadByte();
        FriendInfan4PosX = buffer.ReadUShort();
        FriendInfan4PosY = buffer.ReadUShort();
        FriendInfan4PosMarkState = buffer.ReadByte();
        FriendUavPosX = buffer.ReadUShort();
        FriendUavPosY = buffer.ReadUShort();
        FriendUavPosMarkState = buffer.ReadByte();
        FriendSentryPosX = buffer.ReadUShort();
        FriendSentryPosY = buffer.ReadUShort();
        FriendSentryPosMarkState = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Fixed size, traced from Pack: 12 groups × (2 + 2 + 1 bytes) = 24 ushort writes of 2
        // bytes plus 12 byte writes = 48 + 12 = 60. It does not follow the fields by itself, so it
        // must be edited whenever a field changes.
        return 60;
    }
}
