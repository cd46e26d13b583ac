// S -> C, 10285.
public class S1BattleProto2022DartInfoToSiloEnv : S1ProtoBase
{
    public byte dart_robot_connected_state;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(dart_robot_connected_state);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        dart_robot_connected_state = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // The payload is the single byte dart_robot_connected_state, so it is one byte whatever
        // the value (0 to 255).
        return 1;
    }
}
