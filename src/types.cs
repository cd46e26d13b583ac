/*
 * Declares fixed binary layouts for event, test, control and game-status messages, plus a small
 * table of remote event codes. Every type except RemoteEventDef uses sequential layout with Pack =
 * 1. Fields therefore sit back to back in declaration order with no padding, and only fields take
 * up space; properties and nested enums add none. Values narrower than a byte or word live in
 * backing integers and are exposed through properties. HP_change_event_t masks its nibbles inline,
 * and the other types call ProtoManager's bit helpers with a start bit and a width. Fixed-size
 * arrays are placed inline through ByValArray.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Packed to 13 bytes. The three floats are adjacent at offsets 0, 4 and 8 with no padding, so they
/// form one contiguous run of floats, and mask follows at offset 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class student_custom
{
    public float data_0;
    public float data_1;
    public float data_2;//不采用x,y为了方便在转换用指针数组
    public byte mask;
}
//主控log类型
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class HP_change_event_t
{
    /// <summary>
    /// The class packs to 11 bytes: this byte holds id and type, then hp at offset 1, overflow at 3
    /// and cpuid at 7. innerData is private but, as a field, it is still part of the marshaled
    /// layout; id and type are only views onto it.
    /// </summary>
    private byte innerData;
    public byte id
    {
        set
        {
            // & binds tighter than |, so this is (innerData & 0xF0) | (value & 0x0F): the high
            // nibble is kept and the new id replaces the low one. Example: innerData 0x3A with id
            // = 5 gives 0x30 | 0x05 = 0x35. Ids above 15 lose their high bits, so 0x17 is stored
            // as 7.
            innerData = (byte)(innerData & 0xF0 | (value & 0x0F));
        }
        get
        {
            return (byte)(innerData & 0x0F);
        }
    }

    public byte type
    {
        set
        {
            // type lives in the high nibble. The value is shifted left by four and masked, so only
            // its low four bits survive. Example: innerData 0x35 with type = 0x12 gives 0x05 |
            // 0x20 = 0x25, and the getter then returns 2.
            innerData = (byte)((innerData & 0x0F) | ((value << 4) & 0xF0));
        }
        get
        {
            // Masking before shifting keeps the result in 0..15. Each setter preserves the other
            // nibble, so id and type can be set in either order.
            return (byte)((innerData & 0xF0) >> 4);
        }
    }
    public ushort hp;
    public float overflow;
    public uint cpuid;
};


/// <summary>
/// Packed to 44 bytes. The offsets are shooterID 0, bullet_type 1, speed 2, frequency 6,
/// shoot_cnt_game 10, yaw 12 through z 32, and timeStamp 36. With Pack = 1, speed and frequency sit
/// at offsets that are not multiples of four.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class weapon_fire_event_t
{
    public byte shooterID;
    public byte bullet_type;
    public float speed;
    public float frequency;
    public ushort shoot_cnt_game;
    public float yaw;
    public float pitch;
    public float rollAngle;
    public float x;
    public float y;
    public float z;
    public UInt64 timeStamp;
};


/// <summary>
/// Two bytes in total: orderServerType at offset 0 and buffid at offset 1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class order_server_event_t
{
    public byte orderServerType;
    public byte buffid;
    
};


[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotRfidData
{
    /// <summary>
    /// The class packs to 8 bytes: this byte, time at offset 1, and five data bytes at offset 3.
    /// The three properties over innerData1 pass the ranges (0,5), (5,1) and (6,2), which together
    /// cover all eight bits without overlapping.
    /// </summary>
    private byte innerData1;
    public byte type
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData1, value, 0, 5);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData1, 0, 5);
        }
    }

    public byte ifOffocoal
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData1, value, 5, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData1, 5, 1);
        }
    }

    public byte effect
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData1, value, 6, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData1, 6, 2);
        }
    }

    /// <summary>
    /// CardId has no storage of its own; it is read from and written into bits 12..15 of time.
    /// Setting CardId therefore changes time, and assigning time overwrites CardId. CardId ranges
    /// over 0..15.
    /// </summary>
    public ushort time;
    public ushort CardId
    {
        set
        {
            ProtoManager.SetBitValueFromUInt16(ref time, value, 12, 4);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt16(time, 12, 4);
        }
    }
    /// <summary>
    /// Marshaled as exactly five bytes inline, after time. The managed array is a reference field
    /// with no initializer, so a new instance holds null until an array is assigned.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] data;
};



/// <summary>
/// Packed to 16 bytes: eight single-byte fields at offsets 0..7, then the UInt64 timestamp at
/// offset 8. Unlike RobotRfidData, this layout has no bit fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotRfidData2020
{
    public byte type;
    public byte area;
    public byte data0;
    public byte data1;
    public byte data2;
    public byte data3;
    public byte data4;
    public byte data5;
    public UInt64 timestamp;
};


/// <summary>
/// This is a struct, so assignment and argument passing copy all seven bytes. Setting a bit
/// property on a copy held in a local variable leaves the original unchanged. The seven private
/// bytes make up the whole layout, and every property is a view onto one of them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct MoudleNum
{
    byte innerData1;
    byte innerData2;
    byte innerData3;
    byte innerData4;
    byte innerData5;
    byte innerData6;
    byte innerData7;
    /// <summary>
    /// innerData1 holds two 4-bit counts: smallStrikeNum at bits 0..3 and bigStrikeNum at bits
    /// 4..7, each 0..15.
    /// </summary>
    public byte smallStrikeNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData1, value, 0, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData1, 0, 4);
        }
    }
    public byte bigStrikeNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData1, value, 4, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData1, 4, 4);
        }
    }
    /// <summary>
    /// innerData2 splits as 4 + 2 + 2 bits: lightBarNUm holds 0..15, while powerNum and
    /// smallShootNum each hold 0..3.
    /// </summary>
    public byte lightBarNUm
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData2, value, 0, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData2, 0, 4);
        }
    }
    public byte powerNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData2, value, 4, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData2, 4, 2);
        }
    }
    public byte smallShootNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData2, value, 6, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData2, 6, 2);
        }
    }
    /// <summary>
    /// innerData3 holds four 2-bit counts (bigShootNum, cameraNum, rfidNum, uwbNum), each limited
    /// to 0..3.
    /// </summary>
    public byte bigShootNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData3, value, 0, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData3, 0, 2);
        }
    }
    public byte cameraNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData3, value, 2, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData3, 2, 2);
        }
    }
    public byte rfidNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData3, value, 4, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData3, 4, 2);
        }
    }
    public byte uwbNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData3, value, 6, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData3, 6, 2);
        }
    }
    /// <summary>
    /// innerData4 is eight one-bit flags, from smallArmorImp at bit 0 to rfidImp at bit 7. Each
    /// flag accepts only 0 or 1.
    /// </summary>
    public byte smallArmorImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 0, 1);
        }
    }
    public byte bigArmorImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 1, 1);
        }
    }
    public byte lightBrdImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 2, 1);
        }
    }
    public byte powerBrdImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 3, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 3, 1);
        }
    }
    public byte smallShotImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 4, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 4, 1);
        }
    }
    public byte bigShotImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 5, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 5, 1);
        }
    }
    public byte cameraImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 6, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 6, 1);
        }
    }
    public byte rfidImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData4, value, 7, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData4, 7, 1);
        }
    }
    /// <summary>
    /// innerData5 is laid out as uwbImp bit 0, capNum bit 1 (so only 0 or 1), capImp bit 2,
    /// extTypeANum bits 3..5 (0..7), and extTypeAImp bit 6. No property reaches bit 7.
    /// </summary>
    public byte uwbImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData5, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData5, 0, 1);
        }
    }
    public byte capNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData5, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData5, 1, 1);
        }
    }
    public byte capImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData5, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData5, 2, 1);
        }
    }
    public byte extTypeANum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData5, value, 3, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData5, 3, 3);
        }
    }
    public byte extTypeAImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData5, value, 6, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData5, 6, 1);
        }
    }
    /// <summary>
    /// innerData6 is laid out as extTypeBNum bits 0..1, extTypeBImp bit 2, extTypeCNum bits 3..4,
    /// extTypeCImp bit 5, and res bits 6..7.
    /// </summary>
    public byte extTypeBNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData6, value, 0, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData6, 0, 2);
        }
    }
    public byte extTypeBImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData6, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData6, 2, 1);
        }
    }
    public byte extTypeCNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData6, value, 3, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData6, 3, 2);
        }
    }
    public byte extTypeCImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData6, value, 5, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData6, 5, 1);
        }
    }
    public byte res
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData6, value, 6, 2);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData6, 6, 2);
        }
    }

    /// <summary>
    /// innerData7 holds two flags at bits 0 and 1, and res2 takes the remaining six bits, 2..7.
    /// </summary>
    public byte laserDetNum
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData7, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData7, 0, 1);
        }
    }
    public byte laserDetImp
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData7, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData7, 1, 1);
        }
    }
    public byte res2
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData7, value, 2, 6);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData7, 2, 6);
        }
    }
};


/// <summary>
/// progress, time_remain and utc take seven bytes, so robot begins at offset 7.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class robots_data_sync
{
    public byte progress;
    public UInt16 time_remain;
    public uint utc;
    public robot_data_sync robot;
};

/// <summary>
/// Packed to 8 bytes: opt_code and data as UInt16 values, then robotIdentifier at offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class CONTROL_CMD_T
{
    public UInt16 opt_code;
    public UInt16 data;
    public UInt32 robotIdentifier;
};
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotBuffAck
{
    public UInt16 CmdID;
    public UInt16 BuffMask;
};

/// <summary>
/// Packed to 384 bytes: seq, the 64-bit curTime at offset 4, wifiTime at 12, and the 368-byte
/// payload from offset 16. TestTimeDelayUpData declares curTime as 32-bit, so the two data layouts
/// differ by four bytes (384 against 380).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayDownData
{
    public UInt32 seq;
    public Int64 curTime;
    public UInt32 wifiTime;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 368)]
    public byte[] data;
};


[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayDownComplete
{
    public UInt32 count;
};


/// <summary>
/// Ten header bytes are followed by 187 UInt16 entries (374 bytes), for 384 bytes in total.
/// TestTimeDelayUpRecord has the identical field sequence, so the two share one byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayDownRecord
{
    public uint globalDelay;
    public uint uartDelay;
    public byte uartLossCnt;
    public byte wifiLossCnt;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 187)]
    public UInt16[] wifiLossTab;
};


/// <summary>
/// Packed to 8 bytes: count, then interval at offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayUpStartAck
{
    public uint count;
    public uint interval;
};


/// <summary>
/// Packed to 380 bytes: three 32-bit fields, then the 368-byte payload at offset 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayUpData
{
    public uint seq;
    public uint curTime;
    public uint wifiTime;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 368)]
    public byte[] data;
};

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class TestTimeDelayUpRecord
{
    public uint globalDelay;
    public uint uartDelay;
    public byte uartLossCnt;
    public byte wifiLossCnt;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 187)]
    public UInt16[] wifiLossTab;
};

/// <summary>
/// Three bytes: Winner follows the 16-bit CmdID directly, with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotResultAck
{
    public UInt16 CmdID;
    public byte Winner;
};
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class RobotPowerStatus
{
    public byte robotid;
    public byte status;
};
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class newheartbeat
{
    public UInt32 robotIdentifier;
};
/// <summary>
/// A one-byte struct. innerdata is public, so the whole byte can be written at once. The four flag
/// properties below use bits 0..3, and no property reaches bits 4..7.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ArmorHitedLightSetting
{
    public byte innerdata;
    public byte serverControll
    {
        set
        {
            ProtoManager.SetBitValue(ref innerdata, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerdata, 0, 1);
        }
    }
    public byte setSmallAttack
    {
        set
        {
            ProtoManager.SetBitValue(ref innerdata, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerdata, 1, 1);
        }
    }
    public byte setGolfAttack
    {
        set
        {
            ProtoManager.SetBitValue(ref innerdata, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerdata, 2, 1);
        }
    }
    public byte setCollisionAttack
    {
        set
        {
            ProtoManager.SetBitValue(ref innerdata, value, 3, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerdata, 3, 1);
        }
    }
};

/// <summary>
/// These are static int fields rather than const. They therefore cannot serve as switch case
/// labels, and they can be reassigned at runtime.
/// </summary>
public static class RemoteEventDef
{
    public static int RE_EnergyArmorHit = 1;//energy wheel hit robot return nil
    public static int RE_BaseStataionArmorHit = 2;//base station hit robot return hitted color        
}


////////////////////////////兵种对抗
//比赛状态数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuGameStatus
{
    /// <summary>
    /// Nested enum, so it adds no bytes to the layout. Its values 1..3 fit the 4-bit GameMode field
    /// once cast to byte.
    /// </summary>
    public enum GameModeType
    {
        Standard = 1,
        Individual = 2,
        ICRA = 3
    }

    /// <summary>
    /// Offsets are cmd 0, innerData 2 (GameMode in the low nibble, GameStatus in the high nibble),
    /// RemainTime 3 and SyncTimeStamp 5, for 13 bytes in total.
    /// </summary>
    public UInt16 cmd;
    byte innerData = 0;
    public byte GameMode
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData, value, 0, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData, 0, 4);
        }
    }
    public byte GameStatus
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData, value, 4, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData, 4, 4);
        }
    }
    /// <summary>
    /// Field initializers only set a freshly constructed instance; bytes marshaled into the object
    /// replace them.
    /// </summary>
    public UInt16 RemainTime = 0;
    public UInt64 SyncTimeStamp = 0;

};

//比赛结果数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuGameResult
{
    /// <summary>
    /// Three bytes: winner sits at offset 2, right after cmd.
    /// </summary>
    public UInt16 cmd;
    public byte winner = 0;
};

//机器人血量数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotCurrentHP
{
    /// <summary>
    /// The eight HP values follow cmd at offsets 2, 4, …, 16, for 18 bytes. Which value belongs to
    /// which robot is fixed purely by declaration order, so reordering these fields changes the
    /// mapping.
    /// </summary>
    public UInt16 cmd;
    public UInt16 Hero = 0;
    public UInt16 Sapper = 0;
    public UInt16 Infantry_1 = 0;
    public UInt16 Infantry_2 = 0;
    public UInt16 Infantry_3 = 0;
    public UInt16 Guard = 0;
    public UInt16 Outpost = 0;
    public UInt16 Base = 0;
};


//场地buff及debuff状态数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuICRA_Buff_Debuff_Zone_Status
{
    /// <summary>
    /// Nested enums add no bytes. ZoneStatus matches the one-bit status fields, and the
    /// ZoneStatusInfo values 1..6 fit the three-bit info fields, which hold at most 7.
    /// </summary>
    public enum ZoneStatus
    {
        Disable = 0,
        Enable = 1
    }

    public enum ZoneStatusInfo
    {
        RedAddHpZone = 1,
        RedAddBulletZone = 2,
        BlueAddHpZone = 3,
        BlueAddBulletZone = 4,
        BanShootZone = 5,
        BanMoveZone = 6
    }

    /// <summary>
    /// Five bytes in total: cmd, then three bytes that each pack two zones as a one-bit status plus
    /// three bits of info.
    /// </summary>
    public UInt16 cmd;
    byte innerDataF1F2 = 0;
    byte innerDataF3F4 = 0;
    byte innerDataF5F6 = 0;
    /// <summary>
    /// In each byte the odd-numbered zone takes the low half (status bit 0, info bits 1..3) and the
    /// even-numbered zone the high half (status bit 4, info bits 5..7). Example, reading the
    /// arguments as start bit and width: F1Status = 1 and F1StatusInfo = 5 (BanShootZone) give
    /// 0b1011 = 0x0B in innerDataF1F2.
    /// </summary>
    public byte F1Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF1F2, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF1F2, 0, 1);
        }
    }
    public byte F1StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF1F2, value, 1, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF1F2, 1, 3);
        }
    }
    public byte F2Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF1F2, value, 4, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF1F2, 4, 1);
        }
    }
    public byte F2StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF1F2, value, 5, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF1F2, 5, 3);
        }
    }

    /// <summary>
    /// Same split as F1/F2, applied to innerDataF3F4.
    /// </summary>
    public byte F3Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF3F4, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF3F4, 0, 1);
        }
    }
    public byte F3StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF3F4, value, 1, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF3F4, 1, 3);
        }
    }
    public byte F4Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF3F4, value, 4, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF3F4, 4, 1);
        }
    }
    public byte F4StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF3F4, value, 5, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF3F4, 5, 3);
        }
    }

    /// <summary>
    /// Same split again, applied to innerDataF5F6.
    /// </summary>
    public byte F5Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF5F6, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF5F6, 0, 1);
        }
    }
    public byte F5StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF5F6, value, 1, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF5F6, 1, 3);
        }
    }
    public byte F6Status
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF5F6, value, 4, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF5F6, 4, 1);
        }
    }
    public byte F6StatusInfo
    {
        set
        {
            ProtoManager.SetBitValue(ref innerDataF5F6, value, 5, 3);
        }
        get
        {
            return ProtoManager.GetBitValue(innerDataF5F6, 5, 3);
        }
    }
};


//场地事件数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuEnvStatus
{
    /// <summary>
    /// The values 0 and 1 suit the one-bit point fields below.
    /// </summary>
    public enum Status
    {
        Disable = 0,
        Enable = 1
    }

    public UInt16 cmd;
    /// <summary>
    /// cmd plus this single UInt32 give 6 bytes. Every field below is a bit range inside innerData,
    /// from bit 0 up to bit 29.
    /// </summary>
    uint innerData = 0;
    /// <summary>
    /// The three add-blood points use one bit each, at bits 0, 1 and 2.
    /// </summary>
    public UInt32 Num1AddBloodPointStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 0, 1);
        }
    }

    public UInt32 Num2AddBloodPointStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 1, 1);
        }
    }
    public UInt32 Num3AddBloodPointStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 2, 1);
        }
    }

    /// <summary>
    /// SmallRuneStatus and BigRuneStatus take two bits each (0..3), at bits 3..4 and 5..6.
    /// </summary>
    public UInt32 SmallRuneStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 3, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 3, 2);
        }
    }

    public UInt32 BigRuneStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 5, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 5, 2);
        }
    }

    /// <summary>
    /// CenterUpland and Trapezoid take two bits each, at bits 7..8 and 9..10.
    /// </summary>
    public UInt32 CenterUpland
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 7, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 7, 2);
        }
    }

    public UInt32 Trapezoid
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 9, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 9, 2);
        }
    }

    /// <summary>
    /// Nine bits at 11..19, so the stored time ranges over 0..511; larger values do not fit in the
    /// field.
    /// </summary>
    public UInt32 LastHittedByDartTime
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 11, 9);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 11, 9);
        }
    }

    /// <summary>
    /// Three bits at 20..22, giving values 0..7.
    /// </summary>
    public UInt32 LastHittedByDartTarget
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 20, 3);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 20, 3);
        }
    }


    /// <summary>
    /// CenterPointStatus, Fortress and Outpost take two bits each, at bits 23..24, 25..26 and
    /// 27..28.
    /// </summary>
    public UInt32 CenterPointStatus
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 23, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 23, 2);
        }
    }

    public UInt32 Fortress
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 25, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 25, 2);
        }
    }

    public UInt32 Outpost
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 27, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 27, 2);
        }
    }

    /// <summary>
    /// Base is the highest field, at bit 29; no property covers bits 30 and 31.
    /// </summary>
    public UInt32 Base
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerData, value, 29, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerData, 29, 1);
        }
    }
};


//全局补给区补血、弹药
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuSupplyStatus
{
    /// <summary>
    /// Six bytes: cmd, then four single-byte fields at offsets 2..5.
    /// </summary>
    public UInt16 cmd;
    public byte SupplyEnvID = 0;
    public byte SupplyRobotID = 0;
    public byte SupplyEnvStatus = 0;
    public byte bulletsNum = 0;
};


/// <summary>
/// Unlike its neighbours, this type has no leading cmd field: it is just three bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuSupplyCtrl
{
    public byte supplyid = 0;
    public byte robotid = 0;
    public byte bullets = 0;
};

//警告信息
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuWarning
{
    /// <summary>
    /// Five bytes: cmd, then three single-byte warning fields.
    /// </summary>
    public UInt16 cmd;
    public byte lastWarningLevel = 0;
    public byte lastWarningRobot = 0;
    public byte warningCount = 0;
};


//飞镖落点倒计时时间
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuMissileRemainingTime
{
    /// <summary>
    /// Five bytes: cmdid, time at offset 2, and dartinfo at offset 3. dartinfo is public, so it can
    /// be set whole. The three properties below each take three bits (values 0..7) across bits
    /// 0..8, and bits 9..15 have no property.
    /// </summary>
    public UInt16 cmdid = 0;
    public byte time;
    public UInt16 dartinfo = 0;
    public UInt16 own_last_dart_hit_target
    {
        set
        {
            ProtoManager.SetBitValueFromUInt16(ref dartinfo, value, 0, 3);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt16(dartinfo, 0, 3);
        }
    }
    public UInt16 last_hited_target_hited_count
    {
        set
        {
            ProtoManager.SetBitValueFromUInt16(ref dartinfo, value, 3, 3);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt16(dartinfo, 3, 3);
        }
    }
    public UInt16 own_dart_aim
    {
        set
        {
            ProtoManager.SetBitValueFromUInt16(ref dartinfo, value, 6, 3);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt16(dartinfo, 6, 3);
        }
    }
};


//机器人状态数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotData
{
    /// <summary>
    /// Packed to 29 bytes. cmd comes first, then robotid and robot_level, the two HP values at
    /// offsets 4 and 6, the nine shooter limits from offset 8, max_chassis_power at 26, and
    /// mains_power_innerdata at 28.
    /// </summary>
    public UInt16 cmd;
    public byte robotid = 0;
    public byte robot_level;
    public UInt16 robot_remainhp = 0;
    public UInt16 robot_maxhp = 0;
    public UInt16 small_shooter0_heat_cooling_rate = 0;
    public UInt16 small_shooter0_heat_cooling_limit = 0;
    public UInt16 small_shooter0_speed_limit = 0;
    public UInt16 small_shooter1_heat_cooling_rate = 0;
    public UInt16 small_shooter1_heat_cooling_limit = 0;
    public UInt16 small_shooter1_speed_limit = 0;
    public UInt16 big_shooter_heat_cooling_rate = 0;
    public UInt16 big_shooter_heat_cooling_limit = 0;
    public UInt16 big_shooter_speed_limit = 0;
    public UInt16 max_chassis_power = 0;
    /// <summary>
    /// Three one-bit output flags: gimbal at bit 0, chassis at bit 1, shooter at bit 2. Bits 3..7
    /// have no property.
    /// </summary>
    byte mains_power_innerdata = 0;
    public byte mains_power_gimbal_output
    {
        set
        {
            ProtoManager.SetBitValue(ref mains_power_innerdata, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(mains_power_innerdata, 0, 1);
        }
    }
    public byte mains_power_chassis_output
    {
        set
        {
            ProtoManager.SetBitValue(ref mains_power_innerdata, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(mains_power_innerdata, 1, 1);
        }
    }
    public byte mains_power_shooter_output
    {
        set
        {
            ProtoManager.SetBitValue(ref mains_power_innerdata, value, 2, 1);
        }
        get
        {
            return ProtoManager.GetBitValue(mains_power_innerdata, 2, 1);
        }
    }
};


//实时功率热量数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuPowerAndHeatData
{
    /// <summary>
    /// Packed to 18 bytes. chassis_power is a float at offset 6, which Pack = 1 leaves unaligned;
    /// the heat values sit at offsets 12, 14 and 16.
    /// </summary>
    public UInt16 cmd;
    public UInt16 chassis_volt = 0;
    public UInt16 chassis_current = 0;
    public float chassis_power = 0;
    public UInt16 chassis_power_buffer = 0;
    public UInt16 small_shooter0_heat = 0;
    public UInt16 small_shooter1_heat = 0;
    public UInt16 big_shooter_shooter_heat = 0;
};

//机器人位置数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotPos
{
    /// <summary>
    /// Packed to 18 bytes: cmd, then four floats starting at offset 2.
    /// </summary>
    public UInt16 cmd;
    public float x = 0;
    public float y = 0;
    public float z = 0;
    public float yaw = 0;
};

//機器人增益：机器人buff
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotBuff
{
    /// <summary>
    /// Packed to 10 bytes, with the widths alternating between one and two bytes. CoolBuff sits at
    /// offset 3 and AttackBuff at offset 7, so each field's width must match the sender's exactly.
    /// </summary>
    public UInt16 cmd;
    public byte HealBuff = 0;
    public UInt16 CoolBuff = 0;
    public byte DefenceBuff = 0;
    public byte DefenceDeBuff = 0;
    public UInt16 AttackBuff = 0;
    public byte RemainingEnergy = 0;
};


//空中机器人能量状态数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuAreialEnergy
{
    /// <summary>
    /// Four bytes: cmd, then two single-byte fields.
    /// </summary>
    public UInt16 cmd;
    public byte airePlaneStatus = 0;
    public byte remainTime = 0;
};

//伤害状态数据
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotHurt
{
    public UInt16 cmd;

    /// <summary>
    /// With cmd, the type is three bytes. This byte holds armor in the low nibble and hurttype in
    /// the high nibble, each 0..15.
    /// </summary>
    byte innerData;
    public byte armor
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData, value, 0, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData, 0, 4);
        }
    }

    public byte hurttype
    {
        set
        {
            ProtoManager.SetBitValue(ref innerData, value, 4, 4);
        }
        get
        {
            return ProtoManager.GetBitValue(innerData, 4, 4);
        }
    }
};


//自定义数据内容
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuCommunicationSubCmdGuardDecision
{
    /// <summary>
    /// Packed to 17 bytes: three UInt16 ids, seven noiseData bytes at offset 6, and innerdata at
    /// offset 13.
    /// </summary>
    public ushort dataid;
    public ushort senderid;
    public ushort receiverid;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] noiseData;
    /// <summary>
    /// innerdata is public and can be set whole. The properties cover bits 0..23, and bits 24..31
    /// have none.
    /// </summary>
    public uint innerdata;
    /// <summary>
    /// The two revive flags are one bit each, at bits 0 and 1.
    /// </summary>
    public uint is_confirm_revive
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 0, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 0, 1);
        }
    }
    public uint is_buy_revive
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 1, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 1, 1);
        }
    }

    /// <summary>
    /// Eleven bits at 2..12, giving values 0..2047.
    /// </summary>
    public uint want_exchange_available_bullet_num
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 2, 11);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 2, 11);
        }
    }

    /// <summary>
    /// Four bits each (0..15): the remote bullet count at bits 13..16 and the remote heal count at
    /// bits 17..20.
    /// </summary>
    public uint want_exchange_remote_available_bullet_count
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 13, 4);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 13, 4);
        }
    }
    public uint want_exchange_remote_heal_count
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 17, 4);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 17, 4);
        }
    }
    /// <summary>
    /// Two bits at 21..22 (0..3); the windmill flag follows at bit 23.
    /// </summary>
    public uint want_change_formtype
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 21, 2);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 21, 2);
        }
    }

    public uint want_activate_windmill
    {
        set
        {
            ProtoManager.SetBitValueFromUInt32(ref innerdata, value, 23, 1);
        }
        get
        {
            return ProtoManager.GetBitValueFromUInt32(innerdata, 23, 1);
        }
    }
};
