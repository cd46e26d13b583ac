/*
 * Builds or parses S1 wire data over one MemoryStream. The empty constructor makes a buffer for
 * writing and the byte-array constructor makes one for reading; only one of the BinaryWriter and
 * BinaryReader is created. Calling the other side's methods therefore hits a null field. Numbers
 * use BinaryWriter and BinaryReader byte order, which is little-endian.
 */
using System;
using System.IO;
using System.Text;

/// <summary>
/// Little-endian reader and writer of the S1 wire format. A string is a fixed width of UTF-8 bytes,
/// zero padded; trailing zeros are dropped on read.
/// </summary>
public class ByteBuffer
{
    private MemoryStream m_stream;
    private BinaryWriter m_writer;
    private BinaryReader m_reader;

    public ByteBuffer()
    {
        m_stream = new MemoryStream();
        m_writer = new BinaryWriter(m_stream);
    }

    /// <summary>
    /// A null array is read as an empty stream, so the first fixed-size read throws
    /// EndOfStreamException.
    /// </summary>
    public ByteBuffer(byte[] data)
    {
        m_stream = new MemoryStream(data ?? new byte[0]);
        m_reader = new BinaryReader(m_stream);
    }

    public void WriteByte(byte v) { m_writer.Write(v); }
    public void WriteSByte(sbyte v) { m_writer.Write(v); }
    public void WriteShort(short v) { m_writer.Write(v); }
    public void WriteUShort(ushort v) { m_writer.Write(v); }
    public void WriteInt(int v) { m_writer.Write(v); }
    public void WriteUInt(uint v) { m_writer.Write(v); }
    public void WriteLong(long v) { m_writer.Write(v); }
    public void WriteULong(ulong v) { m_writer.Write(v); }
    public void WriteFloat(float v) { m_writer.Write(v); }
    public void WriteBytes(byte[] v) { m_writer.Write(v); }

    /// <summary>
    /// Always writes exactly len bytes, zero padded. Longer UTF-8 input is cut at a byte, not at a
    /// character: "héllo" with len 3 keeps 68 C3 A9, which is "hé".
    /// </summary>
    public void WriteString(string v, int len)
    {
        byte[] fixedBytes = new byte[len];
        byte[] src = Encoding.UTF8.GetBytes(v ?? "");
        Array.Copy(src, fixedBytes, Math.Min(src.Length, len));
        m_writer.Write(fixedBytes);
    }

    public byte ReadByte() { return m_reader.ReadByte(); }
    public sbyte ReadSByte() { return m_reader.ReadSByte(); }
    public short ReadShort() { return m_reader.ReadInt16(); }
    public ushort ReadUShort() { return m_reader.ReadUInt16(); }
    public int ReadInt() { return m_reader.ReadInt32(); }
    public uint ReadUInt() { return m_reader.ReadUInt32(); }
    public long ReadLong() { return m_reader.ReadInt64(); }
    public ulong ReadULong() { return m_reader.ReadUInt64(); }
    public float ReadFloat() { return m_reader.ReadSingle(); }
    public byte[] ReadBytes(int len) { return m_reader.ReadBytes(len); }

    /// <summary>
    /// ReadBytes can return fewer than len bytes at the end of the stream. Only trailing zeros are
    /// dropped, so 41 00 42 00 becomes "A\0B".
    /// </summary>
    public string ReadString(int len)
    {
        byte[] data = m_reader.ReadBytes(len);
        int end = data.Length;
        while (end > 0 && data[end - 1] == 0)
            end--;
        return Encoding.UTF8.GetString(data, 0, end);
    }

    /// <summary>
    /// Flushes the writer so that everything written is in the stream. ToArray returns the whole
    /// stream, whatever its Position.
    /// </summary>
    public byte[] ToBytes()
    {
        if (m_writer != null)
            m_writer.Flush();
        return m_stream.ToArray();
    }

    /// <summary>
    /// Rewinds for re-reading. On a write buffer, later writes overwrite from the start.
    /// </summary>
    public void resetPosition()
    {
        m_stream.Position = 0;
    }
}
