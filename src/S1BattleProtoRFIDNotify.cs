// S -> C, 10071. Wire order of Client.Tcp.RFIDNotify.
public class S1BattleProtoRFIDNotify : S1ProtoBase
{
    public byte s0id;
    public byte flag;
    public byte type;
    public byte area;
    public byte data0;
    public byte data1;
    public byte data2;
    public byte data3;
    public byte data4;
    public byte data5;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(s0id);
        buffer.WriteByte(flag);
        buffer.WriteByte(type);
        buffer.WriteByte(area);
        buffer.WriteByte(data0);
        buffer.WriteByte(data1);
        buffer.WriteByte(data2);
        buffer.WriteByte(data3);
        buffer.WriteByte(data4);
        buffer.WriteByte(data5);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        s0id = buffer.ReadByte();
        flag = buffer.ReadByte();
        type = buffer.ReadByte();
        area = buffer.ReadByte();
        // data0 to data5 are six separate fields in fixed order, read one by one as Pack writes
        // them.
        data0 = buffer.ReadByte();
        data1 = buffer.ReadByte();
        data2 = buffer.ReadByte();
        data3 = buffer.ReadByte();
        data4 = buffer.ReadByte();
        data5 = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // Ten fields of one byte each: 10. A field added here needs its width added too.
        return 10;
    }
}
