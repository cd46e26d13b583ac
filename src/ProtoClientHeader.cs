using System.Runtime.InteropServices;

/// <summary>
/// The S0 frame header: protoid, then datalen body bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ProtoClientHeader
{
    public ushort protoid;
    public ushort datalen;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ProtoV1Header
{
    public ushort protoid;
    public ushort datalen;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class ProtoV3Header
{
    public ushort protoid;
    public ushort datalen;
}
