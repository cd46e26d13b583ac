using System.Runtime.InteropServices;

// Structs that only name their place in a marshaled layout. No file reads a field of them and no
// file states their fields, so they are declared with none.

namespace Client.Tcp
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ArmorParaConfigItem
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HealthCalc
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GameLimit
    {
    }
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TeamInfo
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct module_errorcode
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ElevatorReport
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct robot_data_sync
{
}
