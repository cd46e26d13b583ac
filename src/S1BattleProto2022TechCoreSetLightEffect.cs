/*
 * Encodes a light-effect command as a byte-counted list of light controls followed by two module
 * bytes. Each control is a fixed 12-byte record that ends in a 3-byte colour. Pack and UnPack go
 * down the nesting from message to each control and from each control to its colour, with every
 * level writing or reading the same buffer in turn. Sizes add up the same way: 3 bytes of the
 * message's own plus 12 per control.
 */
using System.Collections.Generic;

// S -> C, 10313. No struct states this message: members in the order ProtoManager sets them.
// ProtoManager sets no count, so LightCtrls goes out as a count byte (its Count) and then
// its entries.
public class S1BattleProto2022TechCoreSetLightEffect : S1ProtoBase
{
    public List<S1BattleProto2022TechCoreLightEffect> LightCtrls = new List<S1BattleProto2022TechCoreLightEffect>();
    public byte ModuleType;
    /// <summary>
    /// ModuleType and ModuleID follow the whole list on the wire, so the receiver can reach them
    /// only after reading exactly the counted number of controls.
    /// </summary>
    public byte ModuleID;

    public override void Pack(ByteBuffer buffer)
    {
        // The count is one byte, so it holds 0 to 255. With an empty list just this 0 byte is
        // written before the two module bytes.
        buffer.WriteByte((byte)LightCtrls.Count);
        for (int i = 0; i < LightCtrls.Count; i++)
        {
            LightCtrls[i].Pack(buffer);
        }
        buffer.WriteByte(ModuleType);
        buffer.WriteByte(ModuleID);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        // The count read here sets how many 12-byte controls are consumed before ModuleType is
        // read.
        int LightCtrlsCount = buffer.ReadByte();
        for (int i = 0; i < LightCtrlsCount; i++)
        {
            // A new control is built for each entry and filled from the buffer. The cast is sound
            // because that control's UnPack returns itself. Entries are added after any already in
            // the list.
            LightCtrls.Add((S1BattleProto2022TechCoreLightEffect)new S1BattleProto2022TechCoreLightEffect().UnPack(header, buffer));
        }
        ModuleType = buffer.ReadByte();
        ModuleID = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // 1 count byte + ModuleType + ModuleID = 3, plus 12 per control. For example, two controls
        // give 3 + 24 = 27.
        return 3 + LightCtrls.Count * 12;
    }
}

// One light control of S1BattleProto2022TechCoreSetLightEffect. No struct states it: members in
// the order ProtoManager sets them.
public class S1BattleProto2022TechCoreLightEffect : S1ProtoBase
{
    public byte Effect;
    public ushort Penrod;
    /// <summary>
    /// TargetAngel is the only signed field here, written and read as a 16-bit short (-32768 to
    /// 32767).
    /// </summary>
    public short TargetAngel;
    public ushort FlowShiftTimeMs;
    public ushort BreathTimeMs;
    public S1BattleProto2022_LedColor Color = new S1BattleProto2022_LedColor();

    /// <summary>
    /// Writes the four ushorts and the signed short in this exact order, then hands the same buffer
    /// to Color. The colour's 3 bytes therefore close each 12-byte record.
    /// </summary>
    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(Effect);
        buffer.WriteUShort(Penrod);
        buffer.WriteShort(TargetAngel);
        buffer.WriteUShort(FlowShiftTimeMs);
        buffer.WriteUShort(BreathTimeMs);
        Color.Pack(buffer);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        Effect = buffer.ReadByte();
        Penrod = buffer.ReadUShort();
        TargetAngel = buffer.ReadShort();
        FlowShiftTimeMs = buffer.ReadUShort();
        BreathTimeMs = buffer.ReadUShort();
        Color.UnPack(header, buffer);
        return this;
    }

    public override int GetSize()
    {
        // Effect 1 + Penrod 2 + TargetAngel 2 + FlowShiftTimeMs 2 + BreathTimeMs 2 + colour 3 =
        // 12.
        return 12;
    }
}

// Colour of one S1BattleProto2022TechCoreLightEffect.
public class S1BattleProto2022_LedColor : S1ProtoBase
{
    public byte R;
    public byte G;
    public byte B;

    public override void Pack(ByteBuffer buffer)
    {
        buffer.WriteByte(R);
        buffer.WriteByte(G);
        buffer.WriteByte(B);
    }

    public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
    {
        R = buffer.ReadByte();
        G = buffer.ReadByte();
        B = buffer.ReadByte();
        return this;
    }

    public override int GetSize()
    {
        // One byte each for R, G and B, so every channel ranges 0 to 255.
        return 3;
    }
}
