/*
 * Converts game protocol messages between C# objects and bytes for socket traffic. Static helpers
 * copy marshalable structs to and from byte arrays through a temporary unmanaged buffer, report
 * the marshaled sizes of three header types, and read or write bit fields packed inside byte,
 * UInt16 and UInt32 values. GetByteBuffer_Of_Proto bridges from Lua: given a protocol ID and a
 * LuaTable body, it builds the matching message object, copies each field out of the table by key
 * with a numeric cast, and returns that message's Pack output in a new ByteBuffer. The helpers
 * share nothing except one lock object per conversion method, and the lazily created singleton
 * carries no fields.
 */
using System;
using System.Runtime.InteropServices;
using NLua;
using System.Linq.Expressions;
using Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet;

//socket 协议管理类
//支持多种通讯协议
public class ProtoManager
{
    /// <summary>
    /// The one instance handed out by Instance. It stays null until Instance is first read and is
    /// only assigned while m_singlelock is held.
    /// </summary>
    private static ProtoManager m_instance;
    /// <summary>
    /// Guards creation of m_instance so that two threads reading Instance for the first time cannot
    /// each build their own ProtoManager; nothing else locks on it.
    /// </summary>
    static object m_singlelock = new object();
    /// <summary>
    /// Lazily created shared instance using double-checked locking. The class has no instance
    /// fields or instance methods in this code, and every conversion, bit and packing helper below
    /// is static, so those helpers can be called without ever touching Instance.
    /// </summary>
    public static ProtoManager Instance
    {
        get
        {
            // The unlocked check keeps every read after the first creation free of locking cost.
            if (m_instance == null)
            {
                // Only the threads that saw null at the same moment contend here, and it happens
                // once in the program's life.
                lock (m_singlelock)
                {
                    // Second check inside the lock: a thread that waited while another thread
                    // created the instance must find it set and not construct a second one.
                    if (m_instance == null)
                    {
                        m_instance = new ProtoManager();
                    }
                }
            }
            // After the first creation every caller gets this same reference.
            return m_instance;
        }
    }

    /// <summary>
    /// Private so that Instance is the only way to obtain an object; the constructor itself does no
    /// setup.
    /// </summary>
    ProtoManager()
    {

    }

    #region 供外部调用的转换函数

    //把一个结构体转换为一个字节数组
    static object m_lockS2B = new object();
    /// <summary>
    /// Copies a marshalable struct, or a class with a declared layout, into a new byte array whose
    /// length is Marshal.SizeOf of the object. The bytes follow the unmanaged layout, so field
    /// order and padding come from the type's layout attributes rather than from the managed
    /// object, and the length equals what the header size helpers below return for their types.
    /// </summary>
    public static byte[] StructToBytes(object structObj)
    {
        // m_lockS2B serializes calls to this method only; BytesToStruct and ByteToStructure use
        // their own lock objects, so a conversion in one direction can run at the same time as one
        // in the other direction on another thread.
        lock(m_lockS2B)
        {
            // A null object has no size to marshal, so the method returns null and the caller must
            // handle that before writing the result anywhere.
            if (structObj == null)
            {
                return null;
            }
            // An exact byte[] type check: such an argument is returned as the very same array, not
            // a copy, so ready-made payloads can go through the same path, and a caller that later
            // changes that array also changes what it passed in.
            if (structObj.GetType() == typeof(byte[]))
            {
                return (byte[])structObj;
            }
            //得到结构体的大小
            int size = Marshal.SizeOf(structObj);
            //创建byte数组
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);

            // StructureToPtr was called with fDeleteOld false because the block was freshly
            // allocated and holds nothing to release; the unmanaged block was freed before this
            // return, so the managed array is the only copy left.
            return bytes;
        }

    }
    //把一个字节数组转到一个结构体
    static object m_lockB2S = new object();
    /// <summary>
    /// Reads Marshal.SizeOf(type) bytes starting at startIndex and marshals them into a new boxed
    /// instance of type, returning null instead of throwing when fewer bytes remain. Example: for a
    /// 12-byte type and a 20-byte array, startIndex 8 leaves exactly 12 bytes and succeeds, while
    /// startIndex 9 leaves 11 and yields null. bytes must not be null, since its Length is read
    /// first. Bytes past the struct are ignored, so a buffer holding several structs can be walked
    /// by advancing startIndex by the size each time.
    /// </summary>
    public static object BytesToStruct(byte[] bytes, int startIndex, System.Type type)
    {
        // Serializes calls to this method alone; it does not exclude StructToBytes or
        // ByteToStructure running on other threads.
        lock (m_lockB2S)
        {
            //得到结构体的体积
            int size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小
            if (size > bytes.Length - startIndex)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, startIndex, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

    }
    //把一个字节数组转到一个结构体
    static object m_lockTB2S = new object();
    /// <summary>
    /// Generic counterpart of BytesToStruct that always reads from index 0 and returns the result
    /// already cast to T. The caller must supply at least Marshal.SizeOf(typeof(T)) bytes: a
    /// shorter buffer makes Marshal.Copy throw instead of returning null. Bytes beyond the struct
    /// size are ignored.
    /// </summary>
    public static T ByteToStructure<T>(byte[] dataBuffer)
    {
        // Own lock object, so this method is serialized only against other calls of itself.
        lock (m_lockTB2S)
        {
            // Starts as null so the variable is definitely assigned on every path; after a
            // successful copy it holds the boxed T created by PtrToStructure.
            object structure = null;
            // Size of T's unmanaged layout, which can exceed the sum of its fields: a struct of
            // one int and one byte with default sequential layout marshals as 8 bytes because of
            // padding, so dataBuffer must then hold 8 bytes, not 5.
            int size = Marshal.SizeOf(typeof(T));
            // Allocated before the try so that finally only ever frees memory that was actually
            // obtained; if AllocHGlobal itself throws there is nothing to release.
            IntPtr allocIntPtr = Marshal.AllocHGlobal(size);
            // Everything that can fail after the allocation sits inside this try so the unmanaged
            // block cannot leak.
            try
            {
                // Copies exactly size bytes from the front of dataBuffer; this is the call that
                // throws ArgumentOutOfRangeException when the buffer is too short.
                Marshal.Copy(dataBuffer, 0, allocIntPtr, size);
                // PtrToStructure builds a new managed object from the unmanaged bytes, so the
                // value returned does not refer to the block freed just below.
                structure = Marshal.PtrToStructure(allocIntPtr, typeof(T));
            }
            finally
            {
                // Runs whether Copy or PtrToStructure threw or not, so each call releases exactly
                // the one allocation it made.
                Marshal.FreeHGlobal(allocIntPtr);
            }
            // Unboxes, or casts for a reference type, to T; PtrToStructure was asked for
            // typeof(T), so the object is already of that type.
            return (T)structure;
        }

    }

    //给客户端的客户端协议包头大小
    public static int GetPCHeaderLen()
    {
        // Marshaled byte size of ProtoClientHeader, the same count StructToBytes yields for one
        // instance of it, so a buffer holding that header followed by a body can be split at this
        // offset and the header read with BytesToStruct at index 0.
        return Marshal.SizeOf(typeof(ProtoClientHeader));
    }
    //PC端支持版本3协议 包头大小
    public static int GetV3HeaderLen()
    {
        // Same measure for ProtoV3Header; the size comes from the type's unmanaged layout, so it
        // changes automatically if fields are added to that type.
        return Marshal.SizeOf(typeof(ProtoV3Header));
    }
    //PC端支持版本1协议 包头大小
    public static int GetV1HeaderLen()
    {
        // Same measure for ProtoV1Header; each call recomputes the size through Marshal.SizeOf
        // rather than caching it.
        return Marshal.SizeOf(typeof(ProtoV1Header));
    }
    #endregion

    #region 位操作 供外部调用的函数

    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static byte GetBitValue(byte srcValue, byte bitIndex, byte bitLen)
    {
        //特殊处理不然1左移2，左移1变成1
        byte sign = 1;
        // Builds a mask of bitLen low one-bits by shifting left and adding one, bitLen minus one
        // times: bitLen 3 gives 1, 3, 7, that is 0b111. bitLen 0 or 1 leaves the loop unrun and
        // the mask at 1, so both read a single bit; bitLen 8 or more gives 0xFF because the byte
        // cast drops anything higher each step.
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (byte)((sign << 1) + 1);
        }

        // Moves the wanted field down to bit 0 and masks off everything above it. Example:
        // srcValue 180 (0b10110100), bitIndex 2, bitLen 3: 180 >> 2 is 45 (0b101101), and 45 & 7
        // is 5 (0b101), the value held in bits 2 to 4. A field reaching past bit 7 returns only
        // the bits that exist, and bitIndex 8 to 31 yields 0.
        return (byte)((srcValue >> bitIndex) & sign);
    }
    /// <summary>
    /// Overwrites bits bitIndex to bitIndex + bitLen - 1 of srcValue with setValue, leaves the
    /// other bits untouched and writes the result back through ref. It builds the same mask as
    /// GetBitValue, so a value written with a given bitIndex and bitLen reads back with the same
    /// two arguments.
    /// </summary>
    public static void SetBitValue(ref byte srcValue, byte setValue, byte bitIndex, byte bitLen)
    {
        byte sign = 1;
        // Same low-ones mask as in GetBitValue: bitLen 3 produces 0b111.
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (byte)((sign << 1) + 1);
        }
        // Moves the mask up to the field and inverts it, giving ones everywhere except the field.
        // Example: bitLen 3 at bitIndex 2 gives 0b00011100, inverted 0b11100011 (227); the
        // inversion happens on an int, and the byte cast keeps only the low eight bits.
        sign = (byte)~(sign << bitIndex);
        // & binds tighter than | in C#, so the field is cleared first and setValue is then ORed in
        // at its position. Example with srcValue 180 and setValue 2: 180 & 227 is 160
        // (0b10100000), 2 << 2 is 8, result 168 (0b10101000). setValue is shifted but not masked,
        // so it must fit in bitLen bits or it also sets bits above the field.
        srcValue = (byte)(srcValue & sign | (setValue << bitIndex));
    }

    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static UInt16 GetBitValueFromUInt16(UInt16 srcValue, byte bitIndex, byte bitLen)
    {
        // A field ending past bit 15 cannot exist in a UInt16, so such arguments throw rather than
        // return a partial value; bitIndex 10 with bitLen 8 sums to 18 and throws, while bitIndex
        // 8 with bitLen 8 sums to exactly 16 and is accepted.
        if (bitIndex + bitLen > 16)
        {
            throw new System.Exception("GetBitValueFromUInt16: Error");
        }

        if (bitIndex + bitLen >16)
        {
            return 0;
        }

        // Number of bits above the field; shifting left by it pushes those bits out of the low 16
        // bits. For bitIndex 4 and bitLen 8 it is 16 - 12 = 4.
        int moveright = 16 - (bitIndex + bitLen);

        // srcValue is promoted to int for the shift, so & 0xffff is what discards the bits pushed
        // past bit 15; the right shift by moveright + bitIndex then drops the bits below the field
        // and lands it at bit 0. Example: 0xABCD with bitIndex 4 and bitLen 8: 0xABCD << 4 is
        // 0xABCD0, masked 0xBCD0, >> 8 gives 0xBC (188), which is bits 4 to 11. bitLen 0 shifts
        // everything out and returns 0. The value never exceeds 0xFFFF, so Convert.ToUInt16 cannot
        // overflow.
        return System.Convert.ToUInt16(((srcValue << moveright) & 0xffff) >> (moveright + bitIndex));
    }
    /// <summary>
    /// UInt16 form of SetBitValue: clears a field of bitLen bits at bitIndex and ORs setValue into
    /// it, writing back through ref. The arguments are not range-checked here; any part of the
    /// field or of setValue that lands above bit 15 is cut off by the UInt16 casts.
    /// </summary>
    public static void SetBitValueFromUInt16(ref UInt16 srcValue, UInt16 setValue, byte bitIndex, byte bitLen)
    {
        UInt16 sign = 1;
        // Builds bitLen low ones as in the byte version; the UInt16 cast after each step keeps the
        // mask to 16 bits, so bitLen 16 gives 0xFFFF.
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (UInt16)((sign << 1) + 1);
        }
        // sign << bitIndex is computed as an int, the inversion also sets all upper int bits, and
        // the cast trims back to 16. Example: bitLen 8 at bitIndex 4: 0x00FF << 4 is 0x0FF0,
        // inverted and trimmed 0xF00F.
        sign = (UInt16)~(sign << bitIndex);
        // Clears the field and inserts setValue: 0xABCD & 0xF00F is 0xA00D, setValue 0x12 shifted
        // by 4 is 0x120, giving 0xA12D. As in the byte version, setValue has to fit in bitLen
        // bits, and any bits shifted past bit 15 are lost in the cast.
        srcValue = (UInt16)((srcValue & sign) | (setValue << bitIndex));
    }


    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static UInt32 GetBitValueFromUInt32(UInt32 srcValue, byte bitIndex, byte bitLen)
    {
        // Rejects fields that end past bit 31, mirroring the UInt16 getter: bitIndex 24 with
        // bitLen 9 sums to 33 and throws, while bitIndex 0 with bitLen 32 is accepted and returns
        // the whole value.
        if (bitIndex + bitLen > 32)
        {
            throw new System.Exception("GetBitValueFromUInt32: Error");
        }

        if (bitIndex + bitLen > 32)
        {
            return 0;
        }

        // Bits above the field; for bitIndex 8 and bitLen 16 it is 32 - 24 = 8.
        int moveright = 32 - (bitIndex + bitLen);

        // Works directly on uint, so the left shift alone drops the bits above 31. Example:
        // 0x12345678 with bitIndex 8 and bitLen 16: << 8 gives 0x34567800, >> 16 gives 0x3456,
        // which is bits 8 to 23. C# uses only the low five bits of a uint shift count, so the
        // counts must stay below 32, which holds whenever bitLen is at least 1, since moveright +
        // bitIndex equals 32 - bitLen.
        return ((srcValue << moveright) & 0xffffffff) >> (moveright + bitIndex);
    }
    /// <summary>
    /// UInt32 form of SetBitValue with the same contract: no range check, setValue must fit in
    /// bitLen bits, and the result is written back through ref.
    /// </summary>
    public static void SetBitValueFromUInt32(ref UInt32 srcValue, UInt32 setValue, byte bitIndex, byte bitLen)
    {
        UInt32 sign = 1;
        // Low-ones mask on uint; bitLen 32 builds 0xFFFFFFFF after 31 steps without overflowing.
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (sign << 1) + 1;
        }
        // Ones everywhere except the field; bitLen 4 at bitIndex 28 gives ~0xF0000000, which is
        // 0x0FFFFFFF.
        sign = ~(sign << bitIndex);
        // Example using that field: srcValue 0xFFFFFFFF with setValue 0x5 becomes 0x0FFFFFFF |
        // 0x50000000 = 0x5FFFFFFF. Bits of setValue shifted past bit 31 are dropped by the uint
        // shift.
        srcValue = (srcValue & sign) | (setValue << bitIndex);
    }
    #endregion

    #region Byte数据特殊处理

    public static ByteBuffer GetByteBuffer_Of_Proto(int protoID, LuaTable body)
    {
        // Robot status notify. Each branch builds its message object fresh, so values from an
        // earlier call never leak into the next packet.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotStatusNotify)
        {
             // Keys are looked up by exact, case-sensitive name, so the Lua side must spell each
             // one as written here (JoinState, not joinState); a misspelled key silently packs 0.
             S1BattleProto2022ClientRobotStatusNotify proto = new S1BattleProto2022ClientRobotStatusNotify();
                proto.JoinState = (byte)Convert.ToDouble(body["JoinState"]); 
                proto.ConnState = (byte)Convert.ToDouble(body["ConnState"]); 
                // DeathSubState and RobotUserId are the two int fields of this message; the other
                // eight keys are cast to byte and so carry only 0 to 255.
                proto.DeathSubState = (int)Convert.ToDouble(body["DeathSubState"]); 
                proto.ModuleOnline = (byte)Convert.ToDouble(body["ModuleOnline"]); 
                proto.IdConflict = (byte)Convert.ToDouble(body["IdConflict"]); 
                proto.SurvivalState = (byte)Convert.ToDouble(body["SurvivalState"]); 
                proto.BatteryLow = (byte)Convert.ToDouble(body["BatteryLow"]); 
                proto.WifiWeak = (byte)Convert.ToDouble(body["WifiWeak"]); 
                proto.RobotUserId = (int)Convert.ToDouble(body["RobotUserId"]); 
                proto.IsCanReliveByClient = (byte)Convert.ToDouble(body["IsCanReliveByClient"]); 
            // Field values reach the byte stream only through Pack, so every assignment has to
            // happen before this call; the buffer is new per call and owned by the caller from
            // here on.
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Module error info: one value per module flag or count. Assignments only set fields on
        // the object, so their order here has no effect on the packed output; the layout is
        // decided inside Pack.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotModuleErrorInfo)
        {
             S1BattleProto2022ClientsRobotModuleErrorInfo proto = new S1BattleProto2022ClientsRobotModuleErrorInfo();
                proto.bigshooterDetect = (byte)Convert.ToDouble(body["bigshooterDetect"]); 
                proto.camera = (byte)Convert.ToDouble(body["camera"]); 
                proto.capNum = (byte)Convert.ToDouble(body["capNum"]); 
                proto.powerNum = (byte)Convert.ToDouble(body["powerNum"]); 
                proto.strike6 = (byte)Convert.ToDouble(body["strike6"]); 
                proto.bigShooterDetectNum = (byte)Convert.ToDouble(body["bigShooterDetectNum"]); 
                proto.blood1 = (byte)Convert.ToDouble(body["blood1"]); 
                proto.bloodNum = (byte)Convert.ToDouble(body["bloodNum"]); 
                // Keys with a leading underscore, such as _armor7, are distinct entries from any
                // key of the same name without it; blood0 and _blood0, for example, are read
                // separately and both must be present to be non-zero.
                proto._armor7 = (byte)Convert.ToDouble(body["_armor7"]); 
                proto._armor3 = (byte)Convert.ToDouble(body["_armor3"]); 
                proto.uwbNum = (byte)Convert.ToDouble(body["uwbNum"]); 
                proto.strike0 = (byte)Convert.ToDouble(body["strike0"]); 
                proto.strike1 = (byte)Convert.ToDouble(body["strike1"]); 
                proto.strike3 = (byte)Convert.ToDouble(body["strike3"]); 
                proto.strike2 = (byte)Convert.ToDouble(body["strike2"]); 
                proto._rfid0 = (byte)Convert.ToDouble(body["_rfid0"]); 
                proto.blood2 = (byte)Convert.ToDouble(body["blood2"]); 
                proto.blood0 = (byte)Convert.ToDouble(body["blood0"]); 
                proto.strikeNum = (byte)Convert.ToDouble(body["strikeNum"]); 
                proto.laserDet = (byte)Convert.ToDouble(body["laserDet"]); 
                proto.laserDetNum = (byte)Convert.ToDouble(body["laserDetNum"]); 
                proto._blood0 = (byte)Convert.ToDouble(body["_blood0"]); 
                // robotId is the one int field of this message; every other key here is cast to
                // byte, so a value such as 300 sent for a byte key cannot come out as 300.
                proto.robotId = (int)Convert.ToDouble(body["robotId"]); 
                proto._cap = (byte)Convert.ToDouble(body["_cap"]); 
                proto._armor9 = (byte)Convert.ToDouble(body["_armor9"]); 
                proto.power = (byte)Convert.ToDouble(body["power"]); 
                proto._armor8 = (byte)Convert.ToDouble(body["_armor8"]); 
                proto._armor6 = (byte)Convert.ToDouble(body["_armor6"]); 
                proto._armor5 = (byte)Convert.ToDouble(body["_armor5"]); 
                proto.strike9 = (byte)Convert.ToDouble(body["strike9"]); 
                proto.rfid1 = (byte)Convert.ToDouble(body["rfid1"]); 
                proto._armor4 = (byte)Convert.ToDouble(body["_armor4"]); 
                proto._armor2 = (byte)Convert.ToDouble(body["_armor2"]); 
                proto._armor1 = (byte)Convert.ToDouble(body["_armor1"]); 
                proto.ishasExShooter = (byte)Convert.ToDouble(body["ishasExShooter"]); 
                proto.rfidNum = (byte)Convert.ToDouble(body["rfidNum"]); 
                proto._uwb = (byte)Convert.ToDouble(body["_uwb"]); 
                proto._rfid1 = (byte)Convert.ToDouble(body["_rfid1"]); 
                proto._shooterDetect2 = (byte)Convert.ToDouble(body["_shooterDetect2"]); 
                proto._shooterDetect1 = (byte)Convert.ToDouble(body["_shooterDetect1"]); 
                proto.rfid0 = (byte)Convert.ToDouble(body["rfid0"]); 
                proto._shooterDetect0 = (byte)Convert.ToDouble(body["_shooterDetect0"]); 
                proto._blood1 = (byte)Convert.ToDouble(body["_blood1"]); 
                proto._camera = (byte)Convert.ToDouble(body["_camera"]); 
                proto.samllshooterDetect0 = (byte)Convert.ToDouble(body["samllshooterDetect0"]); 
                proto.cap = (byte)Convert.ToDouble(body["cap"]); 
                proto.strike5 = (byte)Convert.ToDouble(body["strike5"]); 
                proto._power = (byte)Convert.ToDouble(body["_power"]); 
                proto._armor0 = (byte)Convert.ToDouble(body["_armor0"]); 
                proto.strike4 = (byte)Convert.ToDouble(body["strike4"]); 
                proto.cameraNum = (byte)Convert.ToDouble(body["cameraNum"]); 
                proto.samllShooterDetectNum = (byte)Convert.ToDouble(body["samllShooterDetectNum"]); 
                proto.uwb = (byte)Convert.ToDouble(body["uwb"]); 
                proto.strike7 = (byte)Convert.ToDouble(body["strike7"]); 
                proto.strike8 = (byte)Convert.ToDouble(body["strike8"]); 
                proto.samllshooterDetect1 = (byte)Convert.ToDouble(body["samllshooterDetect1"]); 
                proto._mainController = (byte)Convert.ToDouble(body["_mainController"]); 
                proto._laserDet = (byte)Convert.ToDouble(body["_laserDet"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Talent data: proto.data is written by index and never grown here, so it must already
        // hold at least as many entries as the longest of the seven Lua lists; a longer list runs
        // past its end and throws.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTalentDataNotify)
        {
             S1BattleProto2022ClientTalentDataNotify proto = new S1BattleProto2022ClientTalentDataNotify();
                // robotid is cast to byte here even though the talent entries below use int
                // values.
                proto.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                    // The Lua keys values2 to values5 feed locals with an extra suffix in their
                    // names; only the key strings matter to the table sent from Lua.
                    LuaTable types = (LuaTable)body["types"];
                    LuaTable levels = (LuaTable)body["levels"];
                    LuaTable values1 = (LuaTable)body["values1"];
                    LuaTable values2_6 = (LuaTable)body["values2"];
                    LuaTable values3_7 = (LuaTable)body["values3"];
                    LuaTable values4_8 = (LuaTable)body["values4"];
                    LuaTable values5_9 = (LuaTable)body["values5"];
                    // Each list has its own counter starting at 0, so element n of every list is
                    // written into data[n], keeping the nth type, level and values in the same
                    // entry. If the lists differ in length, the later entries keep whatever the
                    // proto object held for the fields of the shorter lists.
                    int cnttypes = 0;
                    foreach (object item in types.Values)
                    {
                        proto.data[cnttypes++].性能类型 = (string)item;
                    }  
                int cntlevels = 0;
                foreach (object item in levels.Values)
                {
                    // Levels are truncated to int, so 2.0 gives 2 and 2.7 also gives 2.
                    proto.data[cntlevels++].性能等级 = (int)Convert.ToDouble(item);
                }  
                int cntvalues1 = 0;
                foreach (object item in values1.Values)
                {
                    // Each values list fills one int column of data: values1 the first, values2
                    // the second, and so on through values5.
                    proto.data[cntvalues1++].血量上限 = (int)Convert.ToDouble(item);
                }  
                int cntvalues2 = 0;
                foreach (object item in values2_6.Values)
                {
                    proto.data[cntvalues2++].底盘功率上限 = (int)Convert.ToDouble(item);
                }  
                int cntvalues3 = 0;
                foreach (object item in values3_7.Values)
                {
                    proto.data[cntvalues3++].枪口热量上限 = (int)Convert.ToDouble(item);
                }  
                int cntvalues4 = 0;
                foreach (object item in values4_8.Values)
                {
                    proto.data[cntvalues4++].枪口热量每秒冷却值 = (int)Convert.ToDouble(item);
                }  
                int cntvalues5 = 0;
                foreach (object item in values5_9.Values)
                {
                    proto.data[cntvalues5++].射击初速度上限 = (int)Convert.ToDouble(item);
                }  
                // The four control flags come after the lists; since each just sets a field,
                // moving them would not change the packed result.
                proto.isBalance = (byte)Convert.ToDouble(body["isBalance"]); 
                proto.isTempAutomaticCtrl = (byte)Convert.ToDouble(body["isTempAutomaticCtrl"]); 
                proto.canChangeManualCtrl = (byte)Convert.ToDouble(body["canChangeManualCtrl"]); 
                proto.ctrlType = (byte)Convert.ToDouble(body["ctrlType"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Supply status: Cmd is ushort and the remaining four fields are bytes, so BulletsNum here
        // is limited to 0 to 255.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuSupplyStatus)
        {
             S1BattleProto2022StuSupplyStatus proto = new S1BattleProto2022StuSupplyStatus();
                proto.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                proto.SupplyEnvId = (byte)Convert.ToDouble(body["SupplyEnvId"]); 
                proto.SupplyRobotId = (byte)Convert.ToDouble(body["SupplyRobotId"]); 
                proto.SupplyEnvStatus = (byte)Convert.ToDouble(body["SupplyEnvStatus"]); 
                proto.BulletsNum = (byte)Convert.ToDouble(body["BulletsNum"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Exception robot data: five lists are filled with Add, unlike the indexed writes in the
        // talent branch, so they grow to the Lua list lengths; any entries the proto lists already
        // held stay in front of the new ones.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientExceptionRobotDataNotify)
        {
             S1BattleProto2022ClientExceptionRobotDataNotify proto = new S1BattleProto2022ClientExceptionRobotDataNotify();
                    LuaTable robotCapErrorList = (LuaTable)body["robotCapErrorList"];
                    LuaTable capValueList = (LuaTable)body["capValueList"];
                    LuaTable robotCapErrorList2 = (LuaTable)body["robotCapErrorList2"];
                    LuaTable capValueList2 = (LuaTable)body["capValueList2"];
                    // The Lua key is RFIDDetectErrorList in capitals; the local name differs only
                    // in case, and the key spelling is what the table must use.
                    LuaTable rfidDetectErrorList = (LuaTable)body["RFIDDetectErrorList"];

                    // Every one of the five Lua lists must be present: a missing key casts to a
                    // null LuaTable and reading .Values from it throws NullReferenceException.
                    foreach (object item in robotCapErrorList.Values)
                    {
                        // The two robotCapErrorList lists take bytes while the two capValueList
                        // lists take ushort values, so 1200 fits a cap value but not an error
                        // entry.
                        proto.robotCapErrorList.Add((byte)Convert.ToDouble(item));
                    }
                    foreach (object item in capValueList.Values)
                    {
                        proto.capValueList.Add((ushort)Convert.ToDouble(item));
                    }
                    foreach (object item in robotCapErrorList2.Values)
                    {
                        proto.robotCapErrorList2.Add((byte)Convert.ToDouble(item));
                    }
                    foreach (object item in capValueList2.Values)
                    {
                        proto.capValueList2.Add((ushort)Convert.ToDouble(item));
                    }
                    foreach (object item in rfidDetectErrorList.Values)
                    {
                        proto.RFIDDetectErrorList.Add((byte)Convert.ToDouble(item));
                    }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuGameStatus)
        {
             S1BattleProto2022StuGameStatus proto = new S1BattleProto2022StuGameStatus();
                proto.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                proto.GameMode = (byte)Convert.ToDouble(body["GameMode"]); 
                proto.GameStatus = (byte)Convert.ToDouble(body["GameStatus"]); 
                // RemainTime is truncated to whole units, so 179.6 becomes 179.
                proto.RemainTime = (ushort)Convert.ToDouble(body["RemainTime"]); 
                proto.SyncTimeStamp = (ulong)Convert.ToDouble(body["SyncTimeStamp"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Environment status: nearly every field is uint, but Base and Outpost at the end are
        // bytes and accept only 0 to 255.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuEnvStatus)
        {
             S1BattleProto2022StuEnvStatus proto = new S1BattleProto2022StuEnvStatus();
                proto.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                proto.Num1AddBloodPointStatus = (uint)Convert.ToDouble(body["Num1AddBloodPointStatus"]); 
                proto.Num2AddBloodPointStatus = (uint)Convert.ToDouble(body["Num2AddBloodPointStatus"]); 
                proto.Num3AddBloodPointStatus = (uint)Convert.ToDouble(body["Num3AddBloodPointStatus"]); 
                proto.SmallRuneStatus = (uint)Convert.ToDouble(body["SmallRuneStatus"]); 
                proto.BigRuneStatus = (uint)Convert.ToDouble(body["BigRuneStatus"]); 
                proto.CenterUpland = (uint)Convert.ToDouble(body["CenterUpland"]); 
                proto.Trapezoid = (uint)Convert.ToDouble(body["Trapezoid"]); 
                proto.CenterPointStatus = (uint)Convert.ToDouble(body["CenterPointStatus"]); 
                proto.LastHittedByDartTarget = (uint)Convert.ToDouble(body["LastHittedByDartTarget"]); 
                proto.LastHittedByDartTime = (uint)Convert.ToDouble(body["LastHittedByDartTime"]); 
                proto.Fortress = (uint)Convert.ToDouble(body["Fortress"]); 
                proto.Base = (byte)Convert.ToDouble(body["Base"]); 
                proto.Outpost = (byte)Convert.ToDouble(body["Outpost"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Current HP: all nine values are ushort, covering 0 to 65535; a negative Lua number is
        // not clamped to 0 by this cast.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuRobotCurrentHP)
        {
             S1BattleProto2022StuRobotCurrentHP proto = new S1BattleProto2022StuRobotCurrentHP();
                proto.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                proto.Hero = (ushort)Convert.ToDouble(body["Hero"]); 
                proto.Sapper = (ushort)Convert.ToDouble(body["Sapper"]); 
                proto.Infantry_1 = (ushort)Convert.ToDouble(body["Infantry_1"]); 
                proto.Infantry_2 = (ushort)Convert.ToDouble(body["Infantry_2"]); 
                proto.Infantry_3 = (ushort)Convert.ToDouble(body["Infantry_3"]); 
                proto.Guard = (ushort)Convert.ToDouble(body["Guard"]); 
                proto.Outpost = (ushort)Convert.ToDouble(body["Outpost"]); 
                proto.Base = (ushort)Convert.ToDouble(body["Base"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // RFID status: the area flags are uint except EnemyFortressGainPoint, which is cast to
        // byte; every key must match the Lua table character for character, including
        // OwnTransitionHighwayaUp and EnemyTransitionHighwayaUp.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuRFIDStatus)
        {
             S1BattleProto2022StuRFIDStatus proto = new S1BattleProto2022StuRFIDStatus();
                proto.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                proto.OwnBaseArea = (uint)Convert.ToDouble(body["OwnBaseArea"]); 
                proto.OwnCenterUplandArea = (uint)Convert.ToDouble(body["OwnCenterUplandArea"]); 
                proto.EnemyCenterUplandArea = (uint)Convert.ToDouble(body["EnemyCenterUplandArea"]); 
                proto.OwnTrapezoidUplandArea = (uint)Convert.ToDouble(body["OwnTrapezoidUplandArea"]); 
                proto.EnemyTrapezoidUplandArea = (uint)Convert.ToDouble(body["EnemyTrapezoidUplandArea"]); 
                proto.OwnFlyAreaFront = (uint)Convert.ToDouble(body["OwnFlyAreaFront"]); 
                proto.EnemyFlyAreaFront = (uint)Convert.ToDouble(body["EnemyFlyAreaFront"]); 
                proto.OwnFlyAreaBack = (uint)Convert.ToDouble(body["OwnFlyAreaBack"]); 
                proto.EnemyFlyAreaBack = (uint)Convert.ToDouble(body["EnemyFlyAreaBack"]); 
                proto.OwnTransitionHighwayaUp = (uint)Convert.ToDouble(body["OwnTransitionHighwayaUp"]); 
                proto.OwnTransitionHighwayDown = (uint)Convert.ToDouble(body["OwnTransitionHighwayDown"]); 
                proto.EnemyTransitionHighwayaUp = (uint)Convert.ToDouble(body["EnemyTransitionHighwayaUp"]); 
                proto.EnemyTransitionHighwayDown = (uint)Convert.ToDouble(body["EnemyTransitionHighwayDown"]); 
                proto.OwnTransitionRoadUp = (uint)Convert.ToDouble(body["OwnTransitionRoadUp"]); 
                proto.OwnTransitionRoadDown = (uint)Convert.ToDouble(body["OwnTransitionRoadDown"]); 
                proto.EnemyTransitionRoadUp = (uint)Convert.ToDouble(body["EnemyTransitionRoadUp"]); 
                proto.EnemyTransitionRoadDown = (uint)Convert.ToDouble(body["EnemyTransitionRoadDown"]); 
                proto.OwnOutpostArea = (uint)Convert.ToDouble(body["OwnOutpostArea"]); 
                proto.OwnHpPointArea = (uint)Convert.ToDouble(body["OwnHpPointArea"]); 
                proto.OwnIslandArea = (uint)Convert.ToDouble(body["OwnIslandArea"]); 
                proto.EnemyIslandArea = (uint)Convert.ToDouble(body["EnemyIslandArea"]); 
                proto.OwnExchangeArea = (uint)Convert.ToDouble(body["OwnExchangeArea"]); 
                proto.CenterPointArea = (uint)Convert.ToDouble(body["CenterPointArea"]); 
                proto.OwnFortressGainPoint = (uint)Convert.ToDouble(body["OwnFortressGainPoint"]); 
                proto.EnemyFortressGainPoint = (byte)Convert.ToDouble(body["EnemyFortressGainPoint"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Client command: TargetPosX and TargetPosY are narrowed from double to float, keeping
        // about seven significant digits, so 12.3456789 is stored as roughly 12.345679.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuClientSendCMD)
        {
             S1BattleProto2022StuClientSendCMD proto = new S1BattleProto2022StuClientSendCMD();
                proto.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                proto.TargetPosX = (float)Convert.ToDouble(body["TargetPosX"]); 
                proto.TargetPosY = (float)Convert.ToDouble(body["TargetPosY"]); 
                proto.CmdKeyboard = (byte)Convert.ToDouble(body["CmdKeyboard"]); 
                // TargetRobotId is a byte here, while the radar info branch further down uses
                // ushort for a key of the same name.
                proto.TargetRobotId = (byte)Convert.ToDouble(body["TargetRobotId"]); 
                proto.CmdSource = (ushort)Convert.ToDouble(body["CmdSource"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Fortress gain info: the two bullet counts are int and may be negative; progress, state
        // and scope values are bytes, so a progress of 100 fits but 256 does not.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientFortressGainPointInfo)
        {
             S1BattleProto2022ClientFortressGainPointInfo proto = new S1BattleProto2022ClientFortressGainPointInfo();
                proto.RedFortAreaBulletNum = (int)Convert.ToDouble(body["RedFortAreaBulletNum"]); 
                proto.BlueFortAreaBulletNum = (int)Convert.ToDouble(body["BlueFortAreaBulletNum"]); 
                proto.RedFortAreaInvasionProgress = (byte)Convert.ToDouble(body["RedFortAreaInvasionProgress"]); 
                proto.BlueFortAreaInvasionProgress = (byte)Convert.ToDouble(body["BlueFortAreaInvasionProgress"]); 
                proto.RedFortAreaInvasionState = (byte)Convert.ToDouble(body["RedFortAreaInvasionState"]); 
                proto.BlueFortAreaInvasionState = (byte)Convert.ToDouble(body["BlueFortAreaInvasionState"]); 
                proto.RedFortAreaValidScope = (byte)Convert.ToDouble(body["RedFortAreaValidScope"]); 
                proto.BlueFortAreaValidScope = (byte)Convert.ToDouble(body["BlueFortAreaValidScope"]); 
                proto.FortAreaInvasionProgressMax = (byte)Convert.ToDouble(body["FortAreaInvasionProgressMax"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Server sync: scalar header fields first, then two lists of nested records. Each list
        // element in Lua must itself be a table, because the foreach casts every value to LuaTable
        // and a plain number would throw InvalidCastException.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerSync)
        {
             S1BattleProto2022ClientsServerSync proto = new S1BattleProto2022ClientsServerSync();
                // PassTime, LeftTime and CenterPointCoolTime are floats; fractional seconds are
                // kept.
                proto.PassTime = (float)Convert.ToDouble(body["PassTime"]); 
                proto.LeftTime = (float)Convert.ToDouble(body["LeftTime"]); 
                proto.CenterPointCoolTime = (float)Convert.ToDouble(body["CenterPointCoolTime"]); 
                // TeamInfosLen is copied from the body as given and not computed from the
                // TeamInfos list below, so the Lua side has to send a length that agrees with the
                // number of entries it sends.
                proto.TeamInfosLen = (int)Convert.ToDouble(body["TeamInfosLen"]); 
                proto.curProgress = (int)Convert.ToDouble(body["curProgress"]); 
                proto.isPaused = (byte)Convert.ToDouble(body["isPaused"]); 
                    LuaTable teamInfos = (LuaTable)body["TeamInfos"];
                int cntTeamInfos = 0;
                // Each pass appends a fresh team record and then fills it through cntTeamInfos;
                // that index names the record just added as long as TeamInfos held no entries
                // before the loop.
                foreach (LuaTable item in teamInfos.Values)
                {
                    proto.TeamInfos.Add(new S1BattleProto2022ClientTeamInfo());
                    proto.TeamInfos[cntTeamInfos].TotalHP = (uint)Convert.ToDouble(item["TotalHP"]); 
                    proto.TeamInfos[cntTeamInfos].CurrentHP = (uint)Convert.ToDouble(item["CurrentHP"]); 
                    proto.TeamInfos[cntTeamInfos].Warning1Count = (ushort)Convert.ToDouble(item["Warning1Count"]); 
                    proto.TeamInfos[cntTeamInfos].Warning2Count = (ushort)Convert.ToDouble(item["Warning2Count"]); 
                    proto.TeamInfos[cntTeamInfos].Warning3Count = (ushort)Convert.ToDouble(item["Warning3Count"]); 
                    proto.TeamInfos[cntTeamInfos].TotalHurt = (ushort)Convert.ToDouble(item["TotalHurt"]); 
                    // Bullet counts here are signed short, from -32768 to 32767, while the warning
                    // counts above are ushort.
                    proto.TeamInfos[cntTeamInfos].BigBulletAvailableNum = (short)Convert.ToDouble(item["BigBulletAvailableNum"]); 
                    proto.TeamInfos[cntTeamInfos].BigBulletQuotaNum = (short)Convert.ToDouble(item["BigBulletQuotaNum"]); 
                    proto.TeamInfos[cntTeamInfos].BigBulletCanBuyNum = (short)Convert.ToDouble(item["BigBulletCanBuyNum"]); 
                    proto.TeamInfos[cntTeamInfos].SmallBulletAvailableNum = (short)Convert.ToDouble(item["SmallBulletAvailableNum"]); 
                    proto.TeamInfos[cntTeamInfos].SmallBulletQuotaNum = (short)Convert.ToDouble(item["SmallBulletQuotaNum"]); 
                    proto.TeamInfos[cntTeamInfos].SmallBulletCanBuyNum = (short)Convert.ToDouble(item["SmallBulletCanBuyNum"]); 
                    proto.TeamInfos[cntTeamInfos].AirSupportNum = (ushort)Convert.ToDouble(item["AirSupportNum"]); 
                    proto.TeamInfos[cntTeamInfos].BloodPack = (uint)Convert.ToDouble(item["BloodPack"]); 
                    proto.TeamInfos[cntTeamInfos].CenterPointEnergy = (uint)Convert.ToDouble(item["CenterPointEnergy"]); 
                    // Coin values are int, so 12000.0 is packed as 12000 with any fraction
                    // dropped.
                    proto.TeamInfos[cntTeamInfos].TeamAvaliableCoinsNum = (int)Convert.ToDouble(item["TeamAvaliableCoinsNum"]); 
                     proto.TeamInfos[cntTeamInfos].TotalCoins = (int)Convert.ToDouble(item["TotalCoins"]); 
                    cntTeamInfos++;
                }
                // RobotsSyncDatasLen, like TeamInfosLen, comes from its own key and is not counted
                // from the list.
                proto.RobotsSyncDatasLen = (int)Convert.ToDouble(body["RobotsSyncDatasLen"]); 
                    LuaTable robotsSyncDatas = (LuaTable)body["RobotsSyncDatas"];
                int cntRobotsSyncDatas = 0;
                // Same append-then-index pattern as the team loop, with its own counter starting
                // at 0.
                foreach (LuaTable item in robotsSyncDatas.Values)
                {
                    proto.RobotsSyncDatas.Add(new S1BattleProto2022ClientRobotSyncData());
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].UserId = (ushort)Convert.ToDouble(item["UserId"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurHp = (ushort)Convert.ToDouble(item["CurHp"]); 
                    // Voltage, Current and the other float fields are narrowed from double, so
                    // they carry single precision only.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Voltage = (float)Convert.ToDouble(item["Voltage"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Current = (float)Convert.ToDouble(item["Current"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Rssi = (byte)Convert.ToDouble(item["Rssi"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurPower = (float)Convert.ToDouble(item["CurPower"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].YellowWarningCount = (byte)Convert.ToDouble(item["YellowWarningCount"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].PowerBuffer = (float)Convert.ToDouble(item["PowerBuffer"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallSpeed1 = (float)Convert.ToDouble(item["CurSmallSpeed1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallFreq1 = (float)Convert.ToDouble(item["CurSmallFreq1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergy1 = (float)Convert.ToDouble(item["CurSmallHeatEnergy1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergyCoolRate1 = (float)Convert.ToDouble(item["CurSmallHeatEnergyCoolRate1"]); 
                    // Shot and bullet counters are int while the speeds, frequencies and heat
                    // values around them are floats.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].SmallShootNum1 = (int)Convert.ToDouble(item["SmallShootNum1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].SmallLeftBulletsNum1 = (int)Convert.ToDouble(item["SmallLeftBulletsNum1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallSpeed2 = (float)Convert.ToDouble(item["CurSmallSpeed2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallFreq2 = (float)Convert.ToDouble(item["CurSmallFreq2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergy2 = (float)Convert.ToDouble(item["CurSmallHeatEnergy2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergyCoolRate2 = (float)Convert.ToDouble(item["CurSmallHeatEnergyCoolRate2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].SmallShootNum2 = (int)Convert.ToDouble(item["SmallShootNum2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].SmallLeftBulletsNum2 = (int)Convert.ToDouble(item["SmallLeftBulletsNum2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurBigSpeed = (float)Convert.ToDouble(item["CurBigSpeed"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurBigFreq = (float)Convert.ToDouble(item["CurBigFreq"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurBigHeatEnergy = (float)Convert.ToDouble(item["CurBigHeatEnergy"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurBigHeatEnergyCoolRate = (float)Convert.ToDouble(item["CurBigHeatEnergyCoolRate"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].BigBulletsShootCnt = (int)Convert.ToDouble(item["BigBulletsShootCnt"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].BigLeftBulletCnt = (int)Convert.ToDouble(item["BigLeftBulletCnt"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurExp = (float)Convert.ToDouble(item["CurExp"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ByAttackTotal = (int)Convert.ToDouble(item["ByAttackTotal"]); 
                    // The values from MurderId to RebornRFID are bytes, so each has to lie within
                    // 0 to 255.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].MurderId = (byte)Convert.ToDouble(item["MurderId"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Power = (byte)Convert.ToDouble(item["Power"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RfidNum = (byte)Convert.ToDouble(item["RfidNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Rfid0 = (byte)Convert.ToDouble(item["Rfid0"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Rfid1 = (byte)Convert.ToDouble(item["Rfid1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].BloodNum = (byte)Convert.ToDouble(item["BloodNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Blood0 = (byte)Convert.ToDouble(item["Blood0"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Blood1 = (byte)Convert.ToDouble(item["Blood1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Blood2 = (byte)Convert.ToDouble(item["Blood2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetectNum = (byte)Convert.ToDouble(item["ShooterDetectNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect0 = (byte)Convert.ToDouble(item["ShooterDetect0"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect1 = (byte)Convert.ToDouble(item["ShooterDetect1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect2 = (byte)Convert.ToDouble(item["ShooterDetect2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect0 = (byte)Convert.ToDouble(item["HasshooterDetect0"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect1 = (byte)Convert.ToDouble(item["HasshooterDetect1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect2 = (byte)Convert.ToDouble(item["HasshooterDetect2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].UwbNum = (byte)Convert.ToDouble(item["UwbNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Uwb = (byte)Convert.ToDouble(item["Uwb"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].StrikeNum = (byte)Convert.ToDouble(item["StrikeNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike0 = (byte)Convert.ToDouble(item["Strike0"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike1 = (byte)Convert.ToDouble(item["Strike1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike2 = (byte)Convert.ToDouble(item["Strike2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike3 = (byte)Convert.ToDouble(item["Strike3"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike4 = (byte)Convert.ToDouble(item["Strike4"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike5 = (byte)Convert.ToDouble(item["Strike5"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike6 = (byte)Convert.ToDouble(item["Strike6"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike7 = (byte)Convert.ToDouble(item["Strike7"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike8 = (byte)Convert.ToDouble(item["Strike8"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Strike9 = (byte)Convert.ToDouble(item["Strike9"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CameraNum = (byte)Convert.ToDouble(item["CameraNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Camera = (byte)Convert.ToDouble(item["Camera"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CapNum = (byte)Convert.ToDouble(item["CapNum"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Cap = (byte)Convert.ToDouble(item["Cap"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RebornRFID = (byte)Convert.ToDouble(item["RebornRFID"]); 
                    // X, Y, Z and Compass are copied as floats without any unit conversion; the
                    // three custom data values after them are floats as well.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].X = (float)Convert.ToDouble(item["X"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Y = (float)Convert.ToDouble(item["Y"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Z = (float)Convert.ToDouble(item["Z"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Compass = (float)Convert.ToDouble(item["Compass"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData1 = (float)Convert.ToDouble(item["CoustomData1"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData2 = (float)Convert.ToDouble(item["CoustomData2"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData3 = (float)Convert.ToDouble(item["CoustomData3"]); 
                    // Mask is a byte, so only its low eight bits can be carried.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].Mask = (byte)Convert.ToDouble(item["Mask"]); 
                        // RtsDmgData is a nested table inside each robot entry; an absent key
                        // casts to null, and reading rtsDmgData fields then throws
                        // NullReferenceException, so every robot entry has to carry it.
                        LuaTable rtsDmgData = (LuaTable)item["RtsDmgData"];
                    // Unlike the list records, this sub-record is created and assigned before its
                    // fields are written, replacing whatever the new robot record held in that
                    // slot.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData = new S1BattleProto2022ClientHpChangeDetailVal();
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByBullet = (int)Convert.ToDouble(rtsDmgData["ByBullet"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByGolf = (int)Convert.ToDouble(rtsDmgData["ByGolf"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByMissile = (int)Convert.ToDouble(rtsDmgData["ByMissile"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverSpeed = (int)Convert.ToDouble(rtsDmgData["ByOverSpeed"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByoverFreq = (int)Convert.ToDouble(rtsDmgData["ByoverFreq"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverPower = (int)Convert.ToDouble(rtsDmgData["ByOverPower"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverHeat = (int)Convert.ToDouble(rtsDmgData["ByOverHeat"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByModuleOffline = (int)Convert.ToDouble(rtsDmgData["ByModuleOffline"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByPunish = (int)Convert.ToDouble(rtsDmgData["ByPunish"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByKill = (int)Convert.ToDouble(rtsDmgData["ByKill"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByCrash = (int)Convert.ToDouble(rtsDmgData["ByCrash"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByWifiOffline = (int)Convert.ToDouble(rtsDmgData["ByWifiOffline"]); 
                    // All is copied from the table like the other damage counts; it is not summed
                    // from them here.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.All = (int)Convert.ToDouble(rtsDmgData["All"]); 
                    // The performance point and the three level values are int.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].CurrentPerformancePoint = (int)Convert.ToDouble(item["CurrentPerformancePoint"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].HpLevel = (int)Convert.ToDouble(item["HpLevel"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ChassisPowerLevel = (int)Convert.ToDouble(item["ChassisPowerLevel"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].ShootSpeedLevel = (int)Convert.ToDouble(item["ShootSpeedLevel"]); 
                    // The two chassis energy values are ushort, 0 to 65535.
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].curChassisEnergy = (ushort)Convert.ToDouble(item["curChassisEnergy"]); 
                    proto.RobotsSyncDatas[cntRobotsSyncDatas].fixChassisEnergy = (ushort)Convert.ToDouble(item["fixChassisEnergy"]); 
                    cntRobotsSyncDatas++;
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Shield data: the two HasShield values are bytes and the amounts and shieldMax int; no
        // check here ties redShield or blueShield to shieldMax.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSHIELDDATA)
        {
             S1BattleProto2022ClientSHIELDDATA proto = new S1BattleProto2022ClientSHIELDDATA();
                proto.redHasShield = (byte)Convert.ToDouble(body["redHasShield"]); 
                proto.blueHasShield = (byte)Convert.ToDouble(body["blueHasShield"]); 
                proto.redShield = (int)Convert.ToDouble(body["redShield"]); 
                proto.blueShield = (int)Convert.ToDouble(body["blueShield"]); 
                proto.shieldMax = (int)Convert.ToDouble(body["shieldMax"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Buff add: player_uid and buff_uid are ulong but pass through double, so identifiers
        // above 2^53 cannot travel exactly through this path.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffAddNotify)
        {
             S1BattleProtoBuffAddNotify proto = new S1BattleProtoBuffAddNotify();
                proto.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                proto.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
                proto.buff_tid = (uint)Convert.ToDouble(body["buff_tid"]); 
                proto.buff_level = (uint)Convert.ToDouble(body["buff_level"]); 
                proto.buff_visible = (byte)Convert.ToDouble(body["buff_visible"]); 
                // The two buff times are floats, so 2.5 seconds stays 2.5.
                proto.buff_max_time = (float)Convert.ToDouble(body["buff_max_time"]); 
                proto.buff_left_time = (float)Convert.ToDouble(body["buff_left_time"]); 
                // msg_params goes through Convert.ToString: a missing key gives an empty string
                // rather than null, and a number is turned into its text form using the current
                // culture.
                proto.msg_params = Convert.ToString(body["msg_params"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Buff modify: the same fields as the add notify plus update_progress, a byte read between
        // buff_left_time and msg_params.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffModifyNotify)
        {
             S1BattleProtoBuffModifyNotify proto = new S1BattleProtoBuffModifyNotify();
                proto.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                proto.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
                proto.buff_tid = (uint)Convert.ToDouble(body["buff_tid"]); 
                proto.buff_level = (uint)Convert.ToDouble(body["buff_level"]); 
                proto.buff_visible = (byte)Convert.ToDouble(body["buff_visible"]); 
                proto.buff_max_time = (float)Convert.ToDouble(body["buff_max_time"]); 
                proto.buff_left_time = (float)Convert.ToDouble(body["buff_left_time"]); 
                proto.update_progress = (byte)Convert.ToDouble(body["update_progress"]); 
                proto.msg_params = Convert.ToString(body["msg_params"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Buff delete: only the two identifiers are sent, both subject to the same double
        // precision limit as in the add and modify branches.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffDelNotify)
        {
             S1BattleProtoBuffDelNotify proto = new S1BattleProtoBuffDelNotify();
                proto.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                proto.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // The ID name and the class name differ here: ID_S1BattleProto2022ClientAirplaneStatusInfo
        // builds an S1BattleProto2022AirplaneStatusNotify, so searching for the class by the ID
        // name will not find it.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientAirplaneStatusInfo)
        {
             S1BattleProto2022AirplaneStatusNotify proto = new S1BattleProto2022AirplaneStatusNotify();
                proto.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                proto.isFire = (byte)Convert.ToDouble(body["isFire"]); 
                // The forbid and free-fire times are int, so fractional times are cut to whole
                // units.
                proto.leftForbidTime = (int)Convert.ToDouble(body["leftForbidTime"]); 
                proto.autoPayForFireTime = (byte)Convert.ToDouble(body["autoPayForFireTime"]); 
                proto.leftFreeFireTime = (int)Convert.ToDouble(body["leftFreeFireTime"]); 
                // canCallAirSupport, costForThisTime and curBullet are signed short, while
                // maxBullet and the two counters after it are ushort.
                proto.canCallAirSupport = (short)Convert.ToDouble(body["canCallAirSupport"]); 
                proto.costForThisTime = (short)Convert.ToDouble(body["costForThisTime"]); 
                proto.curBullet = (short)Convert.ToDouble(body["curBullet"]); 
                proto.maxBullet = (ushort)Convert.ToDouble(body["maxBullet"]); 
                proto.usedSupportCount = (ushort)Convert.ToDouble(body["usedSupportCount"]); 
                proto.costPerSecond = (ushort)Convert.ToDouble(body["costPerSecond"]); 
                // dmg is uint, so it takes non-negative totals up to 4294967295.
                proto.dmg = (uint)Convert.ToDouble(body["dmg"]); 
                proto.leftFireTimeToMax = (int)Convert.ToDouble(body["leftFireTimeToMax"]); 
                proto.oneSupportTimeMax = (int)Convert.ToDouble(body["oneSupportTimeMax"]); 
                proto.shooterOffLeftTime = (int)Convert.ToDouble(body["shooterOffLeftTime"]); 
                proto.laserCounterProgress = (ushort)Convert.ToDouble(body["laserCounterProgress"]); 
                proto.laserCounterProgressLimit = (ushort)Convert.ToDouble(body["laserCounterProgressLimit"]); 
                proto.laserDetectDifficultyLevel = (byte)Convert.ToDouble(body["laserDetectDifficultyLevel"]); 
                proto.laserLockShooterCnt = (byte)Convert.ToDouble(body["laserLockShooterCnt"]); 
                proto.laserLockShooterLeftTime = (ushort)Convert.ToDouble(body["laserLockShooterLeftTime"]); 
                proto.laserLockShooterTriggerFixCnt = (byte)Convert.ToDouble(body["laserLockShooterTriggerFixCnt"]); 
                proto.isLaserTrigger = (byte)Convert.ToDouble(body["isLaserTrigger"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Hero deploy mode: loadingTime and loadingMaxTime are floats, canDeployment is a signed
        // short rather than a byte flag, and the two bullet counts are ushort.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022HeroDeployModeInfoNotify)
        {
             S1BattleProto2022HeroDeployModeInfoNotify proto = new S1BattleProto2022HeroDeployModeInfoNotify();
                proto.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                proto.deployState = (byte)Convert.ToDouble(body["deployState"]); 
                proto.canDeployment = (short)Convert.ToDouble(body["canDeployment"]); 
                proto.loadingTime = (float)Convert.ToDouble(body["loadingTime"]); 
                proto.loadingMaxTime = (float)Convert.ToDouble(body["loadingMaxTime"]); 
                proto.maxSnipeBullet = (ushort)Convert.ToDouble(body["maxSnipeBullet"]); 
                proto.snipeHitBullet = (ushort)Convert.ToDouble(body["snipeHitBullet"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Guard special mechanism: all seven fields are bytes, including the three use counts at
        // the end.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022GuardSpecialMechanismInfoNotify)
        {
             S1BattleProto2022GuardSpecialMechanismInfoNotify proto = new S1BattleProto2022GuardSpecialMechanismInfoNotify();
                proto.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                proto.formType = (byte)Convert.ToDouble(body["formType"]); 
                proto.isInFormTypeCd = (byte)Convert.ToDouble(body["isInFormTypeCd"]); 
                proto.formTypeLevel = (byte)Convert.ToDouble(body["formTypeLevel"]); 
                proto.atkTypeHightLevelUseTime = (byte)Convert.ToDouble(body["atkTypeHightLevelUseTime"]); 
                proto.deffenseTypeHightLevelUseTime = (byte)Convert.ToDouble(body["deffenseTypeHightLevelUseTime"]); 
                proto.moveTypeHightLevelUseTime = (byte)Convert.ToDouble(body["moveTypeHightLevelUseTime"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Robot battle info: each element is cast to LuaTable again at every field access rather
        // than once per element, which gives the same values; a non-table element throws on the
        // first access.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientServerRobotsBattleInfoSync)
        {
             S1BattleProto2023ClientServerRobotsBattleInfoSync proto = new S1BattleProto2023ClientServerRobotsBattleInfoSync();
                    LuaTable robotsBattleInfoSyncDatas = (LuaTable)body["RobotsBattleInfoSyncDatas"];
                    int cntRobotsBattleInfoSyncDatas = 0;
                    foreach (object item in robotsBattleInfoSyncDatas.Values)
                    {
                        // Record appended first and then filled through
                        // cntRobotsBattleInfoSyncDatas, which points at the entry just added when
                        // the list starts empty.
                        proto.RobotsBattleInfoSyncDatas.Add(new S1BattleProto2023ClientRobotBattleInfo());
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].Robots0id = (byte)Convert.ToDouble(((LuaTable)item)["Robots0id"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BattleState = (byte)Convert.ToDouble(((LuaTable)item)["BattleState"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteHeal = (byte)Convert.ToDouble(((LuaTable)item)["CanRemoteHeal"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteExchangeSmallBullet = (byte)Convert.ToDouble(((LuaTable)item)["CanRemoteExchangeSmallBullet"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteExchangeBigBullet = (byte)Convert.ToDouble(((LuaTable)item)["CanRemoteExchangeBigBullet"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].RemaindBuyRevivalCount = (byte)Convert.ToDouble(((LuaTable)item)["RemaindBuyRevivalCount"]);
                        // BuyRevivalPrice is int and BattleStateCountDown a float; the flags
                        // around them are bytes.
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BuyRevivalPrice = (int)Convert.ToDouble(((LuaTable)item)["BuyRevivalPrice"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BattleStateCountDown = (float)Convert.ToDouble(((LuaTable)item)["BattleStateCountDown"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].IsOnHpPoint = (byte)Convert.ToDouble(((LuaTable)item)["IsOnHpPoint"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].ChassisPowerCtrl = (byte)Convert.ToDouble(((LuaTable)item)["ChassisPowerCtrl"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].GimbalPowerCtrl = (byte)Convert.ToDouble(((LuaTable)item)["GimbalPowerCtrl"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].ShooterPowerCtrl = (byte)Convert.ToDouble(((LuaTable)item)["ShooterPowerCtrl"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isOccupiedFort = (byte)Convert.ToDouble(((LuaTable)item)["isOccupiedFort"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isGaussianBlur = (byte)Convert.ToDouble(((LuaTable)item)["isGaussianBlur"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isAtExchangeRFID = (byte)Convert.ToDouble(((LuaTable)item)["isAtExchangeRFID"]);
                        // The two lock times are signed short; blindTimeByMissile further down is
                        // ushort.
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].shootSpeedExceededLockTime = (short)Convert.ToDouble(((LuaTable)item)["shootSpeedExceededLockTime"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisExceededLockTime = (short)Convert.ToDouble(((LuaTable)item)["chassisExceededLockTime"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].heatExceededLock = (byte)Convert.ToDouble(((LuaTable)item)["heatExceededLock"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisWeakState = (byte)Convert.ToDouble(((LuaTable)item)["chassisWeakState"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].blindTimeByMissile = (ushort)Convert.ToDouble(((LuaTable)item)["blindTimeByMissile"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isOnSupplyBulletArea = (byte)Convert.ToDouble(((LuaTable)item)["isOnSupplyBulletArea"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].hpWeakState = (byte)Convert.ToDouble(((LuaTable)item)["hpWeakState"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].reviveSpeedUp = (byte)Convert.ToDouble(((LuaTable)item)["reviveSpeedUp"]);
                        // The chassis energy limit and initial energy are int, and the rebuild
                        // progress values ushort.
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisEnergyLimit = (int)Convert.ToDouble(((LuaTable)item)["chassisEnergyLimit"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].initialChassisEnergy = (int)Convert.ToDouble(((LuaTable)item)["initialChassisEnergy"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].rebuildProgress = (ushort)Convert.ToDouble(((LuaTable)item)["rebuildProgress"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].rebuildProgressMaxInTeam = (ushort)Convert.ToDouble(((LuaTable)item)["rebuildProgressMaxInTeam"]);
                        proto.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isCharging = (byte)Convert.ToDouble(((LuaTable)item)["isCharging"]);
                        cntRobotsBattleInfoSyncDatas++;
                    }
                // RobotsNum is read after the loop from its own key; it is not the count of
                // RobotsBattleInfoSyncDatas.
                proto.RobotsNum = (byte)Convert.ToDouble(body["RobotsNum"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Team supply info: prices are floats and package bullet counts int, so a price of 7.5
        // stays 7.5 while a bullet count of 7.5 becomes 7.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientTeamSupplyInfoSync)
        {
             S1BattleProto2023ClientTeamSupplyInfoSync proto = new S1BattleProto2023ClientTeamSupplyInfoSync();
                // Teamid and the four counts before the prices are bytes.
                proto.Teamid = (byte)Convert.ToDouble(body["Teamid"]); 
                proto.ExchangeSmallBulletPackageCount = (byte)Convert.ToDouble(body["ExchangeSmallBulletPackageCount"]); 
                proto.ExchangeBigBulletPackageCount = (byte)Convert.ToDouble(body["ExchangeBigBulletPackageCount"]); 
                proto.ExchangeRemoteHealCount = (byte)Convert.ToDouble(body["ExchangeRemoteHealCount"]); 
                proto.SentryRemainRevivalCount = (byte)Convert.ToDouble(body["SentryRemainRevivalCount"]); 
                proto.SmallBulletPackageUnitPrice = (float)Convert.ToDouble(body["SmallBulletPackageUnitPrice"]); 
                proto.BigBulletPackageUnitPrice = (float)Convert.ToDouble(body["BigBulletPackageUnitPrice"]); 
                proto.BigBulletUnitPrice = (float)Convert.ToDouble(body["BigBulletUnitPrice"]); 
                proto.SmallBulletUnitPrice = (float)Convert.ToDouble(body["SmallBulletUnitPrice"]); 
                proto.CurrentRemoteHealPrice = (float)Convert.ToDouble(body["CurrentRemoteHealPrice"]); 
                proto.SentryControlPrice = (float)Convert.ToDouble(body["SentryControlPrice"]); 
                proto.SmallBulletPackageBulletNum = (int)Convert.ToDouble(body["SmallBulletPackageBulletNum"]); 
                proto.BigBulletPackageBulletNum = (int)Convert.ToDouble(body["BigBulletPackageBulletNum"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Control zone info: occupy rates, total times and outpost speeds are floats; the two
        // flags are bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientTeamControlZoneInfoSync)
        {
             S1BattleProto2023ClientTeamControlZoneInfoSync proto = new S1BattleProto2023ClientTeamControlZoneInfoSync();
                proto.IsEffective = (byte)Convert.ToDouble(body["IsEffective"]); 
                proto.RedOccupyRate = (float)Convert.ToDouble(body["RedOccupyRate"]); 
                proto.BlueOccupyRate = (float)Convert.ToDouble(body["BlueOccupyRate"]); 
                proto.IsContention = (byte)Convert.ToDouble(body["IsContention"]); 
                proto.RedOccupyTotalTime = (float)Convert.ToDouble(body["RedOccupyTotalTime"]); 
                proto.BlueOccupyTotalTime = (float)Convert.ToDouble(body["BlueOccupyTotalTime"]); 
                proto.RedOutpostSpeed = (float)Convert.ToDouble(body["RedOutpostSpeed"]); 
                proto.BlueOutpostSpeed = (float)Convert.ToDouble(body["BlueOutpostSpeed"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Radar info to client: TargetRobotId is ushort here, wider than the byte robot IDs in
        // most other branches.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRaderInfoToClient)
        {
             S1BattleProto2022ClientRaderInfoToClient proto = new S1BattleProto2022ClientRaderInfoToClient();
                proto.TargetRobotId = (ushort)Convert.ToDouble(body["TargetRobotId"]); 
                proto.TargetPosX = (float)Convert.ToDouble(body["TargetPosX"]); 
                proto.TargetPosY = (float)Convert.ToDouble(body["TargetPosY"]); 
                proto.TorwardAngle = (float)Convert.ToDouble(body["TorwardAngle"]); 
                // IsHighLight, IsShow and IsMarkFriend are byte flags; MarkProcess is a float.
                proto.IsHighLight = (byte)Convert.ToDouble(body["IsHighLight"]); 
                proto.IsShow = (byte)Convert.ToDouble(body["IsShow"]); 
                proto.MarkProcess = (float)Convert.ToDouble(body["MarkProcess"]); 
                proto.IsMarkFriend = (byte)Convert.ToDouble(body["IsMarkFriend"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Exchange state: position and orientation are six floats; coins_exchange is int and
        // coins_add_rate float, while the levels, IR states and mineral counts are bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientExchangeProStateNotify)
        {
             S1BattleProto2022ClientExchangeProStateNotify proto = new S1BattleProto2022ClientExchangeProStateNotify();
                proto.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                proto.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                proto.exchange_level = (byte)Convert.ToDouble(body["exchange_level"]); 
                proto.IrState = (byte)Convert.ToDouble(body["IrState"]); 
                proto.IR1 = (byte)Convert.ToDouble(body["IR1"]); 
                proto.IR2 = (byte)Convert.ToDouble(body["IR2"]); 
                proto.x = (float)Convert.ToDouble(body["x"]); 
                proto.y = (float)Convert.ToDouble(body["y"]); 
                proto.z = (float)Convert.ToDouble(body["z"]); 
                proto.pitch = (float)Convert.ToDouble(body["pitch"]); 
                proto.roll = (float)Convert.ToDouble(body["roll"]); 
                proto.yaw = (float)Convert.ToDouble(body["yaw"]); 
                proto.error_code = (byte)Convert.ToDouble(body["error_code"]); 
                proto.gold_count = (byte)Convert.ToDouble(body["gold_count"]); 
                proto.silver_count = (byte)Convert.ToDouble(body["silver_count"]); 
                proto.state = (byte)Convert.ToDouble(body["state"]); 
                proto.mineral_rfid_state = (byte)Convert.ToDouble(body["mineral_rfid_state"]); 
                proto.coins_exchange = (int)Convert.ToDouble(body["coins_exchange"]); 
                proto.coins_add_rate = (float)Convert.ToDouble(body["coins_add_rate"]); 
                proto.engineer_level = (byte)Convert.ToDouble(body["engineer_level"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Tech core state: a large flat message read key by key. Timing fields are ushort (0 to
        // 65535) except left_penalty_time_to_start_cooperate, which is int, and error_code here is
        // ushort whereas most other messages in this method use a byte error code.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClienTechCoreStateNotify)
        {
             S1BattleProto2022ClienTechCoreStateNotify proto = new S1BattleProto2022ClienTechCoreStateNotify();
                proto.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                proto.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                proto.techcore_level = (byte)Convert.ToDouble(body["techcore_level"]); 
                proto.max_level = (byte)Convert.ToDouble(body["max_level"]); 
                proto.can_exchange_levels = (byte)Convert.ToDouble(body["can_exchange_levels"]); 
                proto.x = (float)Convert.ToDouble(body["x"]); 
                proto.y = (float)Convert.ToDouble(body["y"]); 
                proto.z = (float)Convert.ToDouble(body["z"]); 
                proto.pitch = (float)Convert.ToDouble(body["pitch"]); 
                proto.roll = (float)Convert.ToDouble(body["roll"]); 
                proto.yaw = (float)Convert.ToDouble(body["yaw"]); 
                // position_uid is ushort, not a byte like the state fields after it.
                proto.position_uid = (ushort)Convert.ToDouble(body["position_uid"]); 
                proto.state = (byte)Convert.ToDouble(body["state"]); 
                proto.putin_state = (byte)Convert.ToDouble(body["putin_state"]); 
                proto.move_state = (byte)Convert.ToDouble(body["move_state"]); 
                proto.rotate_state = (byte)Convert.ToDouble(body["rotate_state"]); 
                proto.be_robbed = (byte)Convert.ToDouble(body["be_robbed"]); 
                proto.is_assembly_area = (byte)Convert.ToDouble(body["is_assembly_area"]); 
                proto.leave_assembly_countdown = (ushort)Convert.ToDouble(body["leave_assembly_countdown"]); 
                proto.fix_timegap_both_complete = (ushort)Convert.ToDouble(body["fix_timegap_both_complete"]); 
                proto.left_timegap_both_complete = (ushort)Convert.ToDouble(body["left_timegap_both_complete"]); 
                proto.fix_exchange_time_in_max_level = (ushort)Convert.ToDouble(body["fix_exchange_time_in_max_level"]); 
                proto.left_time_in_max_level = (ushort)Convert.ToDouble(body["left_time_in_max_level"]); 
                proto.left_buffer_time_to_be_robbed = (ushort)Convert.ToDouble(body["left_buffer_time_to_be_robbed"]); 
                proto.fix_buffer_time_to_be_robbed = (ushort)Convert.ToDouble(body["fix_buffer_time_to_be_robbed"]); 
                proto.success_times_for_lv1 = (byte)Convert.ToDouble(body["success_times_for_lv1"]); 
                proto.success_times_for_lv2 = (byte)Convert.ToDouble(body["success_times_for_lv2"]); 
                proto.success_times_for_lv3 = (byte)Convert.ToDouble(body["success_times_for_lv3"]); 
                proto.success_times_for_lv4 = (byte)Convert.ToDouble(body["success_times_for_lv4"]); 
                // magnet_current is ushort; the two motor temperatures after it are bytes, so they
                // carry 0 to 255.
                proto.magnet_current = (ushort)Convert.ToDouble(body["magnet_current"]); 
                proto.move_compensation_motor_temperature = (byte)Convert.ToDouble(body["move_compensation_motor_temperature"]); 
                proto.rotation_compensation_motor_temperature = (byte)Convert.ToDouble(body["rotation_compensation_motor_temperature"]); 
                proto.magnet_is_open = (byte)Convert.ToDouble(body["magnet_is_open"]); 
                proto.is_exchanging = (byte)Convert.ToDouble(body["is_exchanging"]); 
                proto.left_time_step1_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step1_for_cooperate"]); 
                proto.left_time_step2_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step2_for_cooperate"]); 
                proto.left_time_step3_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step3_for_cooperate"]); 
                proto.fix_sync_time_fo_cooperate = (ushort)Convert.ToDouble(body["fix_sync_time_fo_cooperate"]); 
                proto.left_penalty_time_to_start_cooperate = (int)Convert.ToDouble(body["left_penalty_time_to_start_cooperate"]); 
                proto.is_enemy_not_ready_to_coopertate = (byte)Convert.ToDouble(body["is_enemy_not_ready_to_coopertate"]); 
                proto.cooperate_soft_stop_duration = (byte)Convert.ToDouble(body["cooperate_soft_stop_duration"]); 
                proto.cooperate_soft_stop_duration_max = (byte)Convert.ToDouble(body["cooperate_soft_stop_duration_max"]); 
                proto.error_code = (ushort)Convert.ToDouble(body["error_code"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Hit rune info: ListCnt is read from its own key before the RingNumber list is appended,
        // and the two are not compared.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientHitRuneInfoSync)
        {
             S1BattleProto2022ClientHitRuneInfoSync proto = new S1BattleProto2022ClientHitRuneInfoSync();
                proto.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                proto.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                proto.IsCanHit = (byte)Convert.ToDouble(body["IsCanHit"]); 
                proto.TotalRingNumber = (byte)Convert.ToDouble(body["TotalRingNumber"]); 
                proto.CurTargetArm = (byte)Convert.ToDouble(body["CurTargetArm"]); 
                proto.CurTargetGroup = (byte)Convert.ToDouble(body["CurTargetGroup"]); 
                proto.AverageRing = (byte)Convert.ToDouble(body["AverageRing"]); 
                proto.HitArmorCnt = (byte)Convert.ToDouble(body["HitArmorCnt"]); 
                    LuaTable ringNumber = (LuaTable)body["RingNumber"];
                proto.ListCnt = (byte)Convert.ToDouble(body["ListCnt"]); 
                foreach (object item in ringNumber.Values)
                {
                    // Each ring value is appended as a byte in the order the Lua list yields them.
                    proto.RingNumber.Add((byte)Convert.ToDouble(item));
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Map sync: robotidList is fetched before the scalars but used after them; each element
        // must be a table with joinstate, isAlive, x, y and yaw.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientServerMapSync)
        {
             S1BattleProto2022ClientServerMapSync proto = new S1BattleProto2022ClientServerMapSync();
                    LuaTable robotidList = (LuaTable)body["robotidList"];
                proto.yaw_offset = (float)Convert.ToDouble(body["yaw_offset"]); 
                proto.anchor_mask = (byte)Convert.ToDouble(body["anchor_mask"]); 
                // robotidListLen is a byte taken from the body, so it stays within 0 to 255 and is
                // independent of the actual list length.
                proto.robotidListLen = (byte)Convert.ToDouble(body["robotidListLen"]); 
                int cntrobotidList = 0;
                foreach (LuaTable item in robotidList.Values)
                {
                    proto.robotidList.Add(new S1BattleProto2022ClientRobotMapData());
                    // joinstate and isAlive are bytes and the position and yaw floats.
                    proto.robotidList[cntrobotidList].joinstate = (byte)Convert.ToDouble(item["joinstate"]); 
                    proto.robotidList[cntrobotidList].isAlive = (byte)Convert.ToDouble(item["isAlive"]); 
                    proto.robotidList[cntrobotidList].x = (float)Convert.ToDouble(item["x"]); 
                    proto.robotidList[cntrobotidList].y = (float)Convert.ToDouble(item["y"]); 
                    proto.robotidList[cntrobotidList].yaw = (float)Convert.ToDouble(item["yaw"]); 
                    cntrobotidList++;
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Base device status: each list element becomes one status record; nearly every field is a
        // byte flag, with DartTargetPosition short, the two IR LED states uint and
        // DartboardServoErrorcode ushort.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientBaseRobotDevStatusSyncData)
        {
             S1BattleProto2022ClientBaseRobotDevStatusSyncData proto = new S1BattleProto2022ClientBaseRobotDevStatusSyncData();
                proto.BaseRobotDevStatusListLen = (byte)Convert.ToDouble(body["BaseRobotDevStatusListLen"]); 
                    LuaTable baseRobotDevStatusList = (LuaTable)body["BaseRobotDevStatusList"];
                int cntBaseRobotDevStatusList = 0;
                // Append-then-index as in the other record lists, with the counter starting at 0.
                foreach (LuaTable item in baseRobotDevStatusList.Values)
                {
                    proto.BaseRobotDevStatusList.Add(new S1BattleProto2022ClientBaseRobotDevStatus());
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].ShellStatus = (byte)Convert.ToDouble(item["ShellStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].Online = (byte)Convert.ToDouble(item["Online"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartTargetPosition = (short)Convert.ToDouble(item["DartTargetPosition"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartTargetIsInplace = (byte)Convert.ToDouble(item["DartTargetIsInplace"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellOneSensorStatus = (byte)Convert.ToDouble(item["BaseShellOneSensorStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellTwoSensorStatus = (byte)Convert.ToDouble(item["BaseShellTwoSensorStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellThreeSensorStatus = (byte)Convert.ToDouble(item["BaseShellThreeSensorStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardSensorStatus = (byte)Convert.ToDouble(item["BaseDartboardSensorStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneBlockStatus = (byte)Convert.ToDouble(item["BaseShellMotoOneBlockStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOnlineStatus = (byte)Convert.ToDouble(item["BaseShellMotoOneOnlineStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoBlockStatus = (byte)Convert.ToDouble(item["BaseShellMotoTwoBlockStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOnlineStatus = (byte)Convert.ToDouble(item["BaseShellMotoTwoOnlineStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeBlockStatus = (byte)Convert.ToDouble(item["BaseShellMotoThreeBlockStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOnlineStatus = (byte)Convert.ToDouble(item["BaseShellMotoThreeOnlineStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMotoBlockStatus = (byte)Convert.ToDouble(item["BaseDartboardMotoBlockStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMotoOnlineStatus = (byte)Convert.ToDouble(item["BaseDartboardMotoOnlineStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellSelfcheckStatus = (byte)Convert.ToDouble(item["BaseShellSelfcheckStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardSelfcheckStatus = (byte)Convert.ToDouble(item["BaseDartboardSelfcheckStatus"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellCloseTimeout = (byte)Convert.ToDouble(item["BaseShellCloseTimeout"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMoveTimeout = (byte)Convert.ToDouble(item["BaseDartboardMoveTimeout"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellOpenTimeout = (byte)Convert.ToDouble(item["BaseShellOpenTimeout"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartBoardIROnline = (byte)Convert.ToDouble(item["DartBoardIROnline"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartBoard_BrokenErr = (byte)Convert.ToDouble(item["DartBoard_BrokenErr"]); 
                    // IRledStatusLeft and IRledStatusRight are uint and pass through double
                    // exactly, since any 32-bit value fits in a double's mantissa.
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].IRledStatusLeft = (uint)Convert.ToDouble(item["IRledStatusLeft"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].IRledStatusRight = (uint)Convert.ToDouble(item["IRledStatusRight"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverHeat = (byte)Convert.ToDouble(item["BaseShellMotoOneOverHeat"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverHeat = (byte)Convert.ToDouble(item["BaseShellMotoTwoOverHeat"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverHeat = (byte)Convert.ToDouble(item["BaseShellMotoThreeOverHeat"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverHeat = (byte)Convert.ToDouble(item["BaseDartBoardMotoOverHeat"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverCurrent = (byte)Convert.ToDouble(item["BaseShellMotoOneOverCurrent"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverCurrent = (byte)Convert.ToDouble(item["BaseShellMotoTwoOverCurrent"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverCurrent = (byte)Convert.ToDouble(item["BaseShellMotoThreeOverCurrent"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverCurrent = (byte)Convert.ToDouble(item["BaseDartBoardMotoOverCurrent"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverSpeed = (byte)Convert.ToDouble(item["BaseShellMotoOneOverSpeed"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverSpeed = (byte)Convert.ToDouble(item["BaseShellMotoTwoOverSpeed"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverSpeed = (byte)Convert.ToDouble(item["BaseShellMotoThreeOverSpeed"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverSpeed = (byte)Convert.ToDouble(item["BaseDartBoardMotoOverSpeed"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartboardServoError = (byte)Convert.ToDouble(item["DartboardServoError"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].NtpTimeStampError = (byte)Convert.ToDouble(item["NtpTimeStampError"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].LedCurrentError = (byte)Convert.ToDouble(item["LedCurrentError"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartboardServoErrorcode = (ushort)Convert.ToDouble(item["DartboardServoErrorcode"]); 
                    proto.BaseRobotDevStatusList[cntBaseRobotDevStatusList].HeartBeatLossRateError = (byte)Convert.ToDouble(item["HeartBeatLossRateError"]); 
                    cntBaseRobotDevStatusList++;
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Gripper state: three length fields and three lists, each length read from its own key
        // just before its list and not compared with the number of elements that follow.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022GripperStateNotify)
        {
             S1BattleProto2022GripperStateNotify proto = new S1BattleProto2022GripperStateNotify();
                proto.IsConnect = (byte)Convert.ToDouble(body["IsConnect"]); 
                proto.IsHasMineralsListLen = (byte)Convert.ToDouble(body["IsHasMineralsListLen"]); 
                    LuaTable isHasMineralsList = (LuaTable)body["IsHasMineralsList"];
                foreach (object item in isHasMineralsList.Values)
                {
                    // Mineral flags, errors and gripper states are all appended as bytes.
                    proto.IsHasMineralsList.Add((byte)Convert.ToDouble(item));
                }
                proto.ErrorsListLen = (byte)Convert.ToDouble(body["ErrorsListLen"]); 
                    LuaTable errorsList = (LuaTable)body["ErrorsList"];
                foreach (object item in errorsList.Values)
                {
                    proto.ErrorsList.Add((byte)Convert.ToDouble(item));
                }
                proto.GrippersStatesListLen = (byte)Convert.ToDouble(body["GrippersStatesListLen"]); 
                    LuaTable gripperStates = (LuaTable)body["GripperStates"];
                foreach (object item in gripperStates.Values)
                {
                    proto.GripperStates.Add((byte)Convert.ToDouble(item));
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Mineral info: both infrared length fields are set before either list, and the lists are
        // filled from RedInfraredState and then BlueInfraredState.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientMineralInfoSync)
        {
             S1BattleProto2022ClientMineralInfoSync proto = new S1BattleProto2022ClientMineralInfoSync();
                proto.IsRedConnect = (byte)Convert.ToDouble(body["IsRedConnect"]); 
                proto.IsBlueConnect = (byte)Convert.ToDouble(body["IsBlueConnect"]); 
                // Gold and silver counts are bytes for both sides.
                proto.RedGoldCount = (byte)Convert.ToDouble(body["RedGoldCount"]); 
                proto.RedSilverCount = (byte)Convert.ToDouble(body["RedSilverCount"]); 
                proto.BlueGoldCount = (byte)Convert.ToDouble(body["BlueGoldCount"]); 
                proto.BlueSilverCount = (byte)Convert.ToDouble(body["BlueSilverCount"]); 
                proto.RedInfraredStateListLen = (byte)Convert.ToDouble(body["RedInfraredStateListLen"]); 
                proto.BlueInfraredStateListLen = (byte)Convert.ToDouble(body["BlueInfraredStateListLen"]); 
                    LuaTable redInfraredState = (LuaTable)body["RedInfraredState"];
                foreach (object item in redInfraredState.Values)
                {
                    proto.RedInfraredState.Add((byte)Convert.ToDouble(item));
                }
                    LuaTable blueInfraredState = (LuaTable)body["BlueInfraredState"];
                foreach (object item in blueInfraredState.Values)
                {
                    proto.BlueInfraredState.Add((byte)Convert.ToDouble(item));
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Flycat status: all thirteen fields are bytes, including the battery level and its two
        // thresholds.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientFlycatStatusSync)
        {
             S1BattleProto2022ClientFlycatStatusSync proto = new S1BattleProto2022ClientFlycatStatusSync();
                proto.team_id = (byte)Convert.ToDouble(body["team_id"]); 
                proto.online = (byte)Convert.ToDouble(body["online"]); 
                proto.sys_state = (byte)Convert.ToDouble(body["sys_state"]); 
                proto.ctrl_state = (byte)Convert.ToDouble(body["ctrl_state"]); 
                proto.work_state = (byte)Convert.ToDouble(body["work_state"]); 
                proto.battery = (byte)Convert.ToDouble(body["battery"]); 
                proto.motor_one_online_error = (byte)Convert.ToDouble(body["motor_one_online_error"]); 
                proto.motor_two_online_error = (byte)Convert.ToDouble(body["motor_two_online_error"]); 
                proto.motor_one_overheat_error = (byte)Convert.ToDouble(body["motor_one_overheat_error"]); 
                proto.motor_two_overheat_error = (byte)Convert.ToDouble(body["motor_two_overheat_error"]); 
                proto.low_battery_warning = (byte)Convert.ToDouble(body["low_battery_warning"]); 
                proto.low_battery_warning_threshold = (byte)Convert.ToDouble(body["low_battery_warning_threshold"]); 
                proto.battery_renew_threshold = (byte)Convert.ToDouble(body["battery_renew_threshold"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Outpost device status: cur_temperature is int and may be negative, spin_speed_ratio is
        // float, the IR LED states uint and the rest bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientOutpostDeviceStatusSync)
        {
             S1BattleProto2022ClientOutpostDeviceStatusSync proto = new S1BattleProto2022ClientOutpostDeviceStatusSync();
                proto.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                proto.online = (byte)Convert.ToDouble(body["online"]); 
                proto.status_code = (byte)Convert.ToDouble(body["status_code"]); 
                proto.cur_temperature = (int)Convert.ToDouble(body["cur_temperature"]); 
                proto.temperature_warning = (byte)Convert.ToDouble(body["temperature_warning"]); 
                proto.spin_speed_ratio = (float)Convert.ToDouble(body["spin_speed_ratio"]); 
                proto.dart_board_ir_online = (byte)Convert.ToDouble(body["dart_board_ir_online"]); 
                proto.motor_speedover_warning = (byte)Convert.ToDouble(body["motor_speedover_warning"]); 
                proto.dart_board_broken_err = (byte)Convert.ToDouble(body["dart_board_broken_err"]); 
                proto.irled_status_left = (uint)Convert.ToDouble(body["irled_status_left"]); 
                proto.irled_status_right = (uint)Convert.ToDouble(body["irled_status_right"]); 
                proto.is_magnet_on = (byte)Convert.ToDouble(body["is_magnet_on"]); 
                proto.action_timeout = (byte)Convert.ToDouble(body["action_timeout"]); 
                proto.motor_online = (byte)Convert.ToDouble(body["motor_online"]); 
                proto.motor_current_warning = (byte)Convert.ToDouble(body["motor_current_warning"]); 
                proto.heartbeat_error = (byte)Convert.ToDouble(body["heartbeat_error"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Supply sync: every count here is int, Timespan is the only float, and both list elements
        // are converted to int.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSupplySync)
        {
             S1BattleProto2022ClientSupplySync proto = new S1BattleProto2022ClientSupplySync();
                proto.SupplyId = (int)Convert.ToDouble(body["SupplyId"]); 
                proto.Connect = (int)Convert.ToDouble(body["Connect"]); 
                proto.State = (int)Convert.ToDouble(body["State"]); 
                proto.UsableBullets = (int)Convert.ToDouble(body["UsableBullets"]); 
                proto.UsedBullets = (int)Convert.ToDouble(body["UsedBullets"]); 
                proto.ReadyBox = (int)Convert.ToDouble(body["ReadyBox"]); 
                proto.FreedBox = (int)Convert.ToDouble(body["FreedBox"]); 
                proto.Timespan = (float)Convert.ToDouble(body["Timespan"]); 
                proto.NextaddBullets = (int)Convert.ToDouble(body["NextaddBullets"]); 
                proto.MakerRobotid = (int)Convert.ToDouble(body["MakerRobotid"]); 
                proto.MakeBullets = (int)Convert.ToDouble(body["MakeBullets"]); 
                // Both list lengths are set from the body before the lists are filled,
                // independently of how many elements follow.
                proto.ErrorCodeArrListLen = (int)Convert.ToDouble(body["ErrorCodeArrListLen"]); 
                proto.RfidRobotIdListLen = (int)Convert.ToDouble(body["RfidRobotIdListLen"]); 
                    LuaTable errorCodeArrList = (LuaTable)body["ErrorCodeArrList"];
                // ErrorCodeArrList and RfidRobotIdList must both exist in the table; a missing one
                // casts to null and throws at .Values.
                foreach (object item in errorCodeArrList.Values)
                {
                    proto.ErrorCodeArrList.Add((int)Convert.ToDouble(item));
                }
                    LuaTable rfidRobotIdList = (LuaTable)body["RfidRobotIdList"];
                foreach (object item in rfidRobotIdList.Values)
                {
                    proto.RfidRobotIdList.Add((int)Convert.ToDouble(item));
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Silo status: SiloDevStatusSyncDataListLen is an int taken from the body, while the
        // record list comes from the key SiloDevStatusDataList, which lacks SyncData in its name.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022SiloDevStatusSyncData)
        {
             S1BattleProto2022SiloDevStatusSyncData proto = new S1BattleProto2022SiloDevStatusSyncData();
                proto.SiloDevStatusSyncDataListLen = (int)Convert.ToDouble(body["SiloDevStatusSyncDataListLen"]); 
                    LuaTable siloDevStatusDataList = (LuaTable)body["SiloDevStatusDataList"];
                int cntSiloDevStatusDataList = 0;
                // Append-then-index again; each element must be a table, and a missing field
                // inside one becomes 0.
                foreach (LuaTable item in siloDevStatusDataList.Values)
                {
                    proto.SiloDevStatusDataList.Add(new S1BattleProto2022SiloDevStatus());
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].Online = (byte)Convert.ToDouble(item["Online"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].DoorStatus = (byte)Convert.ToDouble(item["DoorStatus"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].FloorStatus = (byte)Convert.ToDouble(item["FloorStatus"]); 
                    // Speed and Angle are ushort, so negative angles cannot be carried.
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].Speed = (ushort)Convert.ToDouble(item["Speed"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].Angle = (ushort)Convert.ToDouble(item["Angle"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].Target = (byte)Convert.ToDouble(item["Target"]); 
                    // CountdownTime, ShootCheckCountdownTime and SiloCooldown are floats; the
                    // other fields are integer types.
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CountdownTime = (float)Convert.ToDouble(item["CountdownTime"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ShootCheckCountdownTime = (float)Convert.ToDouble(item["ShootCheckCountdownTime"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].OpenedTimeCount = (int)Convert.ToDouble(item["OpenedTimeCount"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].IsDetectionWindows = (byte)Convert.ToDouble(item["IsDetectionWindows"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].MissileCount = (int)Convert.ToDouble(item["MissileCount"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].IsCanOpen = (byte)Convert.ToDouble(item["IsCanOpen"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].SiloCooldown = (float)Convert.ToDouble(item["SiloCooldown"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].SiloErrorCode = (byte)Convert.ToDouble(item["SiloErrorCode"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].MissileHitCount = (byte)Convert.ToDouble(item["MissileHitCount"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorUp = (byte)Convert.ToDouble(item["ErrorGateSensorUp"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorDown = (byte)Convert.ToDouble(item["ErrorGateSensorDown"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBaseBoardSensor = (byte)Convert.ToDouble(item["ErrorBaseBoardSensor"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorBoth = (byte)Convert.ToDouble(item["ErrorGateSensorBoth"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorMotorBroken = (byte)Convert.ToDouble(item["ErrorMotorBroken"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBrakeConstNo = (byte)Convert.ToDouble(item["ErrorBrakeConstNo"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBrakeConstYes = (byte)Convert.ToDouble(item["ErrorBrakeConstYes"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorFacingObstacle = (byte)Convert.ToDouble(item["ErrorFacingObstacle"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorEmergencyStop = (byte)Convert.ToDouble(item["ErrorEmergencyStop"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorMotorOverHeat = (byte)Convert.ToDouble(item["ErrorMotorOverHeat"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorCloseOverTime = (byte)Convert.ToDouble(item["ErrorCloseOverTime"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorOpenOverTime = (byte)Convert.ToDouble(item["ErrorOpenOverTime"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].NextOpenCoolDown = (byte)Convert.ToDouble(item["NextOpenCoolDown"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].OptionalHitTargets = (byte)Convert.ToDouble(item["OptionalHitTargets"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasOflineError = (byte)Convert.ToDouble(item["CamerasOflineError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasMarkError = (byte)Convert.ToDouble(item["CamerasMarkError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasWorkError = (byte)Convert.ToDouble(item["CamerasWorkError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasOverHeatError = (byte)Convert.ToDouble(item["CamerasOverHeatError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamersaNoFrameError = (byte)Convert.ToDouble(item["CamersaNoFrameError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasFrameRateError = (byte)Convert.ToDouble(item["CamerasFrameRateError"]); 
                    proto.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasTimeStamError = (byte)Convert.ToDouble(item["CamerasTimeStamError"]); 
                    cntSiloDevStatusDataList++;
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Base sync: reads the key RobotsSyncDatasLen, the same key as in the server sync branch,
        // while the list comes from RobotsBaseSyncData.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerBaseSync)
        {
             S1BattleProto2022ClientsServerBaseSync proto = new S1BattleProto2022ClientsServerBaseSync();
                proto.RobotsSyncDatasLen = (int)Convert.ToDouble(body["RobotsSyncDatasLen"]); 
                    LuaTable robotsBaseSyncData = (LuaTable)body["RobotsBaseSyncData"];
                int cntRobotsBaseSyncData = 0;
                foreach (LuaTable item in robotsBaseSyncData.Values)
                {
                    proto.RobotsBaseSyncData.Add(new S1BattleProto2022ClientRobotBaseDataSync());
                    // UserId is ushort, while Id, Type and Level are bytes.
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].UserId = (ushort)Convert.ToDouble(item["UserId"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].Id = (byte)Convert.ToDouble(item["Id"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].Type = (byte)Convert.ToDouble(item["Type"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].Level = (byte)Convert.ToDouble(item["Level"]); 
                    // CpuId is uint; after passing through double any 32-bit ID still arrives
                    // exactly.
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].CpuId = (uint)Convert.ToDouble(item["CpuId"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixHp = (int)Convert.ToDouble(item["FixHp"]); 
                    // FixPower and the two power buffer values are floats.
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPower = (float)Convert.ToDouble(item["FixPower"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPowerBufferRecoverable = (float)Convert.ToDouble(item["FixPowerBufferRecoverable"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPowerBufferUnrecoverable = (float)Convert.ToDouble(item["FixPowerBufferUnrecoverable"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallSpeed = (float)Convert.ToDouble(item["FixSmallSpeed"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallFreq = (float)Convert.ToDouble(item["FixSmallFreq"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergy = (float)Convert.ToDouble(item["FixSmallHeatEnergy"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergyCoolRate = (float)Convert.ToDouble(item["FixSmallHeatEnergyCoolRate"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallSpeed2 = (float)Convert.ToDouble(item["FixSmallSpeed2"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallFreq2 = (float)Convert.ToDouble(item["FixSmallFreq2"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergy2 = (float)Convert.ToDouble(item["FixSmallHeatEnergy2"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergyCoolRate2 = (float)Convert.ToDouble(item["FixSmallHeatEnergyCoolRate2"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigSpeed = (float)Convert.ToDouble(item["FixBigSpeed"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigFreq = (float)Convert.ToDouble(item["FixBigFreq"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigHeatEnergy = (float)Convert.ToDouble(item["FixBigHeatEnergy"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigHeatEnergyCoolRate = (float)Convert.ToDouble(item["FixBigHeatEnergyCoolRate"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].ExpOffer = (float)Convert.ToDouble(item["ExpOffer"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].CurExpAddRate = (float)Convert.ToDouble(item["CurExpAddRate"]); 
                    // CurRebornCd and FixRebornCd are int, so fractional cooldowns are cut to
                    // whole units; the experience values stay float.
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].CurRebornCd = (int)Convert.ToDouble(item["CurRebornCd"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixExpUpgradeNeed = (float)Convert.ToDouble(item["FixExpUpgradeNeed"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixExpAddRate = (float)Convert.ToDouble(item["FixExpAddRate"]); 
                    proto.RobotsBaseSyncData[cntRobotsBaseSyncData].FixRebornCd = (int)Convert.ToDouble(item["FixRebornCd"]);
                    cntRobotsBaseSyncData++;
                }
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Guard patrol info: LeavePatrolAreaLeftTime is the only float; the other four fields are
        // bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientGuardInPatrolInfoSync)
        {
             S1BattleProto2023ClientGuardInPatrolInfoSync proto = new S1BattleProto2023ClientGuardInPatrolInfoSync();
                proto.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                proto.IsCurrentInPatrolArea = (byte)Convert.ToDouble(body["IsCurrentInPatrolArea"]); 
                proto.IsLeavePatrolAreaTimeout = (byte)Convert.ToDouble(body["IsLeavePatrolAreaTimeout"]); 
                proto.LeavePatrolAreaLeftTime = (float)Convert.ToDouble(body["LeavePatrolAreaLeftTime"]); 
                proto.IsCountDownActive = (byte)Convert.ToDouble(body["IsCountDownActive"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Exchange error info: temperatures are signed short, so readings below zero survive;
        // ArmErrorCode is ushort and the other codes bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ExchangeProErrorInfoNotify)
        {
             S1BattleProto2023ExchangeProErrorInfoNotify proto = new S1BattleProto2023ExchangeProErrorInfoNotify();
                proto.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                proto.IsOnline = (byte)Convert.ToDouble(body["IsOnline"]); 
                proto.ArmErrorCode = (ushort)Convert.ToDouble(body["ArmErrorCode"]); 
                proto.RfidErrorCode = (byte)Convert.ToDouble(body["RfidErrorCode"]); 
                proto.RunningState = (byte)Convert.ToDouble(body["RunningState"]); 
                proto.Ir1State = (byte)Convert.ToDouble(body["Ir1State"]); 
                proto.Ir2State = (byte)Convert.ToDouble(body["Ir2State"]); 
                proto.Ir3State = (byte)Convert.ToDouble(body["Ir3State"]); 
                proto.IrErrorCode = (byte)Convert.ToDouble(body["IrErrorCode"]); 
                proto.TempAlertVal = (short)Convert.ToDouble(body["TempAlertVal"]); 
                proto.TempRmMotorRoll = (short)Convert.ToDouble(body["TempRmMotorRoll"]); 
                proto.TempRmMotorPitch = (short)Convert.ToDouble(body["TempRmMotorPitch"]); 
                proto.TempRmMotorPush = (short)Convert.ToDouble(body["TempRmMotorPush"]); 
                proto.MotorRollState = (byte)Convert.ToDouble(body["MotorRollState"]); 
                proto.MotorPitchState = (byte)Convert.ToDouble(body["MotorPitchState"]); 
                proto.MotorPushState = (byte)Convert.ToDouble(body["MotorPushState"]); 
                proto.IsSoftwareEmergencyState = (byte)Convert.ToDouble(body["IsSoftwareEmergencyState"]); 
                proto.IsHardwareEmergencyState = (byte)Convert.ToDouble(body["IsHardwareEmergencyState"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Hit rune notify: five byte fields, a smaller set than the hit rune info branch above.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientHitRuneNotifySync)
        {
             S1BattleProto2022ClientHitRuneNotifySync proto = new S1BattleProto2022ClientHitRuneNotifySync();
                proto.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                proto.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                proto.IsCanHit = (byte)Convert.ToDouble(body["IsCanHit"]); 
                proto.CurTarget = (byte)Convert.ToDouble(body["CurTarget"]); 
                proto.CurRingNumber = (byte)Convert.ToDouble(body["CurRingNumber"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Energy state change: AtkBuffVal and coolBuffVal are ushort, averageRing is float and the
        // rest bytes; averageRing 8.75 keeps its fraction, unlike the byte AverageRing of the hit
        // rune info message.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022EnergyStateChangeNotify)
        {
             S1BattleProto2022EnergyStateChangeNotify proto = new S1BattleProto2022EnergyStateChangeNotify();
                proto.runeId = (byte)Convert.ToDouble(body["runeId"]); 
                proto.state = (byte)Convert.ToDouble(body["state"]); 
                proto.RingSum = (byte)Convert.ToDouble(body["RingSum"]); 
                proto.AtkBuffVal = (ushort)Convert.ToDouble(body["AtkBuffVal"]); 
                proto.DefBuffVal = (byte)Convert.ToDouble(body["DefBuffVal"]); 
                proto.BeforeState = (byte)Convert.ToDouble(body["BeforeState"]); 
                proto.BaseDefBuffVal = (byte)Convert.ToDouble(body["BaseDefBuffVal"]); 
                proto.OutpostDefBuffVal = (byte)Convert.ToDouble(body["OutpostDefBuffVal"]); 
                proto.coolBuffVal = (ushort)Convert.ToDouble(body["coolBuffVal"]); 
                proto.averageRing = (float)Convert.ToDouble(body["averageRing"]); 
                proto.hitArmorCnt = (byte)Convert.ToDouble(body["hitArmorCnt"]); 
                proto.buffDuration = (byte)Convert.ToDouble(body["buffDuration"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Energy state sync: eighteen byte fields, including five armor states; time is a byte as
        // well, so it tops out at 255.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022EnergyStateSync)
        {
             S1BattleProto2022EnergyStateSync proto = new S1BattleProto2022EnergyStateSync();
                proto.runeId = (byte)Convert.ToDouble(body["runeId"]); 
                proto.connect = (byte)Convert.ToDouble(body["connect"]); 
                proto.state = (byte)Convert.ToDouble(body["state"]); 
                proto.round = (byte)Convert.ToDouble(body["round"]); 
                proto.time = (byte)Convert.ToDouble(body["time"]); 
                proto.error = (byte)Convert.ToDouble(body["error"]); 
                proto.armor0 = (byte)Convert.ToDouble(body["armor0"]); 
                proto.armor1 = (byte)Convert.ToDouble(body["armor1"]); 
                proto.armor2 = (byte)Convert.ToDouble(body["armor2"]); 
                proto.armor3 = (byte)Convert.ToDouble(body["armor3"]); 
                proto.armor4 = (byte)Convert.ToDouble(body["armor4"]); 
                proto.rlogo_state = (byte)Convert.ToDouble(body["rlogo_state"]); 
                proto.motor = (byte)Convert.ToDouble(body["motor"]); 
                proto.activatingCountdown = (byte)Convert.ToDouble(body["activatingCountdown"]); 
                proto.bigRuneCouldCnt = (byte)Convert.ToDouble(body["bigRuneCouldCnt"]); 
                proto.smallRuneCouldCnt = (byte)Convert.ToDouble(body["smallRuneCouldCnt"]); 
                proto.canActivateType = (byte)Convert.ToDouble(body["canActivateType"]); 
                proto.canEnterActivating = (byte)Convert.ToDouble(body["canEnterActivating"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // The one branch whose ID comes from S1ProtoDef rather than enumS1BattleProtoID; it is
        // compared without an int cast, so that constant's type has to compare directly with the
        // int protoID.
        if (protoID == S1ProtoDef.ID_S1ProtoTechnicalPauseInfoNotify)
        {
             S1ProtoTechnicalPauseInfoNotify proto = new S1ProtoTechnicalPauseInfoNotify();
                proto.PauseSide = (byte)Convert.ToDouble(body["PauseSide"]); 
                proto.PauseTimeType = (byte)Convert.ToDouble(body["PauseTimeType"]); 
                proto.RedShortPauseLeftCount = (byte)Convert.ToDouble(body["RedShortPauseLeftCount"]); 
                proto.RedLongPauseLeftCount = (byte)Convert.ToDouble(body["RedLongPauseLeftCount"]); 
                proto.BlueShortPauseLeftCount = (byte)Convert.ToDouble(body["BlueShortPauseLeftCount"]); 
                proto.BlueLongPauseLeftCount = (byte)Convert.ToDouble(body["BlueLongPauseLeftCount"]); 
                // The two pause maxima are short and PausedDuration uint; the side, type and left
                // counts are bytes.
                proto.LongPauseMax = (short)Convert.ToDouble(body["LongPauseMax"]); 
                proto.ShortPauseMax = (short)Convert.ToDouble(body["ShortPauseMax"]); 
                proto.PausedDuration = (uint)Convert.ToDouble(body["PausedDuration"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // RFID notify: ten bytes, s0id, flag, type, area and data0 to data5, each truncated from
        // its Lua number.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022RFIDNotify)
        {
             S1BattleProtoRFIDNotify proto = new S1BattleProtoRFIDNotify();
                proto.s0id = (byte)Convert.ToDouble(body["s0id"]); 
                proto.flag = (byte)Convert.ToDouble(body["flag"]); 
                proto.type = (byte)Convert.ToDouble(body["type"]); 
                proto.area = (byte)Convert.ToDouble(body["area"]); 
                proto.data0 = (byte)Convert.ToDouble(body["data0"]); 
                proto.data1 = (byte)Convert.ToDouble(body["data1"]); 
                proto.data2 = (byte)Convert.ToDouble(body["data2"]); 
                proto.data3 = (byte)Convert.ToDouble(body["data3"]); 
                proto.data4 = (byte)Convert.ToDouble(body["data4"]); 
                proto.data5 = (byte)Convert.ToDouble(body["data5"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Damage notify: HP values and reductions are int and sent as given; the code does not
        // derive HpCurr from HpReduce or check either against HpMax.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientBeAttackedDamageNotify)
        {
             S1BattleProto2023ClientBeAttackedDamageNotify proto = new S1BattleProto2023ClientBeAttackedDamageNotify();
                proto.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                proto.OnHitType = (byte)Convert.ToDouble(body["OnHitType"]); 
                proto.ArmorNumber = (byte)Convert.ToDouble(body["ArmorNumber"]); 
                proto.HpReduce = (int)Convert.ToDouble(body["HpReduce"]); 
                proto.HpCurr = (int)Convert.ToDouble(body["HpCurr"]); 
                proto.HpMax = (int)Convert.ToDouble(body["HpMax"]); 
                proto.TotalReduce = (int)Convert.ToDouble(body["TotalReduce"]); 
                proto.ArmorReduce = (int)Convert.ToDouble(body["ArmorReduce"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Alert notify: the two timestamps are uint and the game-left times int; the four flags at
        // the end are bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSeverAlertNotify)
        {
             S1BattleProto2022ClientSeverAlertNotify proto = new S1BattleProto2022ClientSeverAlertNotify();
                proto.yellowRateWarningCount = (int)Convert.ToDouble(body["yellowRateWarningCount"]); 
                proto.redRateWarningCount = (int)Convert.ToDouble(body["redRateWarningCount"]); 
                proto.lastYellowTimestamp = (uint)Convert.ToDouble(body["lastYellowTimestamp"]); 
                proto.lastRedTimestamp = (uint)Convert.ToDouble(body["lastRedTimestamp"]); 
                proto.lastYellowGameLeftTime = (int)Convert.ToDouble(body["lastYellowGameLeftTime"]); 
                proto.lastRedGameLeftTime = (int)Convert.ToDouble(body["lastRedGameLeftTime"]); 
                proto.currAlertLevel = (byte)Convert.ToDouble(body["currAlertLevel"]); 
                proto.getQingflowData = (byte)Convert.ToDouble(body["getQingflowData"]); 
                proto.lineupError = (byte)Convert.ToDouble(body["lineupError"]); 
                proto.isCheckGolf = (byte)Convert.ToDouble(body["isCheckGolf"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Warning: three bytes for level, robot and count.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuWarning)
        {
             S1BattleProto2022StuWarning proto = new S1BattleProto2022StuWarning();
                proto.LastWarningLevel = (byte)Convert.ToDouble(body["LastWarningLevel"]); 
                proto.LastWarningRobot = (byte)Convert.ToDouble(body["LastWarningRobot"]); 
                proto.WarningCount = (byte)Convert.ToDouble(body["WarningCount"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Energy angle report: UnixTimeMs passes through a double, which is exact for counts up to
        // 2^53, and RotateDeg is cut to a whole ushort.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023EnergyAngleReport)
        {
             S1BattleProto2023EnergyAngleReport proto = new S1BattleProto2023EnergyAngleReport();
                proto.UnixTimeMs = (ulong)Convert.ToDouble(body["UnixTimeMs"]); 
                proto.RotateDeg = (ushort)Convert.ToDouble(body["RotateDeg"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Mineral value sync: times are floats, mineral values ushort and the two level-4 mineral
        // types bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ExchangeProMineralValueSync)
        {
             S1BattleProto2023ExchangeProMineralValueSync proto = new S1BattleProto2023ExchangeProMineralValueSync();
                proto.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                proto.CurUseTime = (float)Convert.ToDouble(body["CurUseTime"]); 
                proto.PunishTime = (float)Convert.ToDouble(body["PunishTime"]); 
                proto.PunishMaxTime = (float)Convert.ToDouble(body["PunishMaxTime"]); 
                proto.SilverCurValue = (ushort)Convert.ToDouble(body["SilverCurValue"]); 
                proto.SilverMaxValue = (ushort)Convert.ToDouble(body["SilverMaxValue"]); 
                proto.GoldCurValue = (ushort)Convert.ToDouble(body["GoldCurValue"]); 
                proto.GoldMaxValue = (ushort)Convert.ToDouble(body["GoldMaxValue"]); 
                proto.Level4TimeLimit = (ushort)Convert.ToDouble(body["Level4TimeLimit"]); 
                proto.Level4FirstMineralType = (byte)Convert.ToDouble(body["Level4FirstMineralType"]); 
                proto.Level4SecondMineralType = (byte)Convert.ToDouble(body["Level4SecondMineralType"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Initial rule parameters: five ushort lists appended in order, then one scalar; an empty
        // Lua list leaves its proto list unchanged.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientInitRuleParms)
        {
             S1BattleProto2023ClientInitRuleParms proto = new S1BattleProto2023ClientInitRuleParms();
                    LuaTable goldMineralCoins = (LuaTable)body["GoldMineralCoins"];
                foreach (object item in goldMineralCoins.Values)
                {
                    proto.GoldMineralCoins.Add((ushort)Convert.ToDouble(item));
                }
                    LuaTable silverMineralCoins = (LuaTable)body["SilverMineralCoins"];
                foreach (object item in silverMineralCoins.Values)
                {
                    proto.SilverMineralCoins.Add((ushort)Convert.ToDouble(item));
                }
                    LuaTable exchangeMineralLevelThreshold = (LuaTable)body["ExchangeMineralLevelThreshold"];
                foreach (object item in exchangeMineralLevelThreshold.Values)
                {
                    proto.ExchangeMineralLevelThreshold.Add((ushort)Convert.ToDouble(item));
                }
                    LuaTable firstAssemblyReward = (LuaTable)body["FirstAssemblyReward"];
                foreach (object item in firstAssemblyReward.Values)
                {
                    proto.FirstAssemblyReward.Add((ushort)Convert.ToDouble(item));
                }
                    LuaTable otherAssemblyReward = (LuaTable)body["OtherAssemblyReward"];
                foreach (object item in otherAssemblyReward.Values)
                {
                    proto.OtherAssemblyReward.Add((ushort)Convert.ToDouble(item));
                }
                // The threshold is read after all five lists and is ushort.
                proto.OpenShellHpThredshold = (ushort)Convert.ToDouble(body["OpenShellHpThredshold"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Victory points: one byte team marker and four int point values.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRMUL2025Info)
        {
             S1BattleProto2022ClientRMUL2025Info proto = new S1BattleProto2022ClientRMUL2025Info();
                proto.occupiedTeam = (byte)Convert.ToDouble(body["occupiedTeam"]); 
                proto.redVictoryPoint = (int)Convert.ToDouble(body["redVictoryPoint"]); 
                proto.redVictoryPointMax = (int)Convert.ToDouble(body["redVictoryPointMax"]); 
                proto.blueVictoryPoint = (int)Convert.ToDouble(body["blueVictoryPoint"]); 
                proto.blueVictoryPointMax = (int)Convert.ToDouble(body["blueVictoryPointMax"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Dart info to silo: one byte field copied from the table.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022DartInfoToSiloEnv)
        {
             S1BattleProto2022DartInfoToSiloEnv proto = new S1BattleProto2022DartInfoToSiloEnv();
                proto.dart_robot_connected_state = (byte)Convert.ToDouble(body["dart_robot_connected_state"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Radar radio data: reads five nested tables and writes their values into sub-objects the
        // new proto already holds; unlike RtsDmgData in the server sync branch, none of these
        // sub-objects is created here, so they have to exist after construction.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022Server2RadarRadioAllData)
        {
             S1BattleProto2022Server2RadarRadioAllData proto = new S1BattleProto2022Server2RadarRadioAllData();
                    LuaTable positionInfo = (LuaTable)body["positionInfo"];
                // Coordinates are ushort, so positions are whole numbers from 0 to 65535 and 12.8
                // becomes 12.
                proto.positionInfo.HeroPosX = (ushort)Convert.ToDouble(positionInfo["HeroPosX"]);
                proto.positionInfo.HeroPosY = (ushort)Convert.ToDouble(positionInfo["HeroPosY"]);
                proto.positionInfo.EngineerPosX = (ushort)Convert.ToDouble(positionInfo["EngineerPosX"]);
                proto.positionInfo.EngineerPosY = (ushort)Convert.ToDouble(positionInfo["EngineerPosY"]);
                proto.positionInfo.Infan3PosX = (ushort)Convert.ToDouble(positionInfo["Infan3PosX"]);
                proto.positionInfo.Infan3PosY = (ushort)Convert.ToDouble(positionInfo["Infan3PosY"]);
                proto.positionInfo.Infan4PosX = (ushort)Convert.ToDouble(positionInfo["Infan4PosX"]);
                proto.positionInfo.Infan4PosY = (ushort)Convert.ToDouble(positionInfo["Infan4PosY"]);
                proto.positionInfo.UavPosX = (ushort)Convert.ToDouble(positionInfo["UavPosX"]);
                proto.positionInfo.UavPosY = (ushort)Convert.ToDouble(positionInfo["UavPosY"]);
                proto.positionInfo.SentryPosX = (ushort)Convert.ToDouble(positionInfo["SentryPosX"]);
                proto.positionInfo.SentryPosY = (ushort)Convert.ToDouble(positionInfo["SentryPosY"]);
                    LuaTable hpInfo = (LuaTable)body["hpInfo"];
                // Six HP values including Rsv0, which is read like the others.
                proto.hpInfo.HeroHp = (ushort)Convert.ToDouble(hpInfo["HeroHp"]);
                proto.hpInfo.EngineerHp = (ushort)Convert.ToDouble(hpInfo["EngineerHp"]);
                proto.hpInfo.Infan3Hp = (ushort)Convert.ToDouble(hpInfo["Infan3Hp"]);
                proto.hpInfo.Infan4Hp = (ushort)Convert.ToDouble(hpInfo["Infan4Hp"]);
                proto.hpInfo.Rsv0 = (ushort)Convert.ToDouble(hpInfo["Rsv0"]);
                proto.hpInfo.SentryHp = (ushort)Convert.ToDouble(hpInfo["SentryHp"]);
                    // Five bullet counts, all ushort.
                    LuaTable bulletsInfo = (LuaTable)body["bulletsInfo"];
                proto.bulletsInfo.HeroBullet = (ushort)Convert.ToDouble(bulletsInfo["HeroBullet"]);
                proto.bulletsInfo.Infan3Bullet = (ushort)Convert.ToDouble(bulletsInfo["Infan3Bullet"]);
                proto.bulletsInfo.Infan4Bullet = (ushort)Convert.ToDouble(bulletsInfo["Infan4Bullet"]);
                proto.bulletsInfo.UavBullet = (ushort)Convert.ToDouble(bulletsInfo["UavBullet"]);
                proto.bulletsInfo.SentryBullet = (ushort)Convert.ToDouble(bulletsInfo["SentryBullet"]);
                    LuaTable resourceInfo = (LuaTable)body["resourceInfo"];
                proto.resourceInfo.LeftGold = (ushort)Convert.ToDouble(resourceInfo["LeftGold"]);
                proto.resourceInfo.TotalGold = (ushort)Convert.ToDouble(resourceInfo["TotalGold"]);
                // Status entries in resourceInfo are bytes while LeftGold and TotalGold above are
                // ushort.
                proto.resourceInfo.SupplyAreaStatus = (byte)Convert.ToDouble(resourceInfo["SupplyAreaStatus"]);
                proto.resourceInfo.CentralHighlandStatus = (byte)Convert.ToDouble(resourceInfo["CentralHighlandStatus"]);
                proto.resourceInfo.TrapezoidHighlandStatus = (byte)Convert.ToDouble(resourceInfo["TrapezoidHighlandStatus"]);
                proto.resourceInfo.FortressStatus = (byte)Convert.ToDouble(resourceInfo["FortressStatus"]);
                proto.resourceInfo.OutpostStatus = (byte)Convert.ToDouble(resourceInfo["OutpostStatus"]);
                proto.resourceInfo.BaseBuffStatus = (byte)Convert.ToDouble(resourceInfo["BaseBuffStatus"]);
                // The key EnemySidePreRampTunnelStatusl must be sent with that exact spelling,
                // including its final l.
                proto.resourceInfo.EnemySidePreRampTunnelStatusl = (byte)Convert.ToDouble(resourceInfo["EnemySidePreRampTunnelStatusl"]);
                proto.resourceInfo.EnemySidePostRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo["EnemySidePostRampTunnelStatus"]);
                proto.resourceInfo.OurSidePreRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo["OurSidePreRampTunnelStatus"]);
                proto.resourceInfo.OurSidePostRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo["OurSidePostRampTunnelStatus"]);
                proto.resourceInfo.EnemyHighlandUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo["EnemyHighlandUpperModuleStatus"]);
                proto.resourceInfo.EnemyRampUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo["EnemyRampUpperModuleStatus"]);
                proto.resourceInfo.EnemyRoadUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo["EnemyRoadUpperModuleStatus"]);
                    LuaTable buffInfo = (LuaTable)body["buffInfo"];
                // Heal, defense and negative-defense buffs are bytes while heat-cool and attack
                // buffs are ushort, so 150 fits either type but 300 fits only the latter.
                proto.buffInfo.HeroHealBuff = (byte)Convert.ToDouble(buffInfo["HeroHealBuff"]);
                proto.buffInfo.HeroHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo["HeroHeatCoolBuff"]);
                proto.buffInfo.HeroDefenseBuff = (byte)Convert.ToDouble(buffInfo["HeroDefenseBuff"]);
                proto.buffInfo.HeroNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo["HeroNegativeDefenseBuff"]);
                proto.buffInfo.HeroAttackBuff = (ushort)Convert.ToDouble(buffInfo["HeroAttackBuff"]);
                proto.buffInfo.EngineerHealBuff = (byte)Convert.ToDouble(buffInfo["EngineerHealBuff"]);
                proto.buffInfo.EngineerHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo["EngineerHeatCoolBuff"]);
                proto.buffInfo.EngineerDefenseBuff = (byte)Convert.ToDouble(buffInfo["EngineerDefenseBuff"]);
                proto.buffInfo.EngineerNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo["EngineerNegativeDefenseBuff"]);
                proto.buffInfo.EngineerAttackBuff = (ushort)Convert.ToDouble(buffInfo["EngineerAttackBuff"]);
                proto.buffInfo.Infantry3HealBuff = (byte)Convert.ToDouble(buffInfo["Infantry3HealBuff"]);
                proto.buffInfo.Infantry3HeatCoolBuff = (ushort)Convert.ToDouble(buffInfo["Infantry3HeatCoolBuff"]);
                proto.buffInfo.Infantry3DefenseBuff = (byte)Convert.ToDouble(buffInfo["Infantry3DefenseBuff"]);
                proto.buffInfo.Infantry3NegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo["Infantry3NegativeDefenseBuff"]);
                proto.buffInfo.Infantry3AttackBuff = (ushort)Convert.ToDouble(buffInfo["Infantry3AttackBuff"]);
                proto.buffInfo.Infantry4HealBuff = (byte)Convert.ToDouble(buffInfo["Infantry4HealBuff"]);
                proto.buffInfo.Infantry4HeatCoolBuff = (ushort)Convert.ToDouble(buffInfo["Infantry4HeatCoolBuff"]);
                proto.buffInfo.Infantry4DefenseBuff = (byte)Convert.ToDouble(buffInfo["Infantry4DefenseBuff"]);
                proto.buffInfo.Infantry4NegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo["Infantry4NegativeDefenseBuff"]);
                proto.buffInfo.Infantry4AttackBuff = (ushort)Convert.ToDouble(buffInfo["Infantry4AttackBuff"]);
                proto.buffInfo.SentryHealBuff = (byte)Convert.ToDouble(buffInfo["SentryHealBuff"]);
                proto.buffInfo.SentryHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo["SentryHeatCoolBuff"]);
                proto.buffInfo.SentryDefenseBuff = (byte)Convert.ToDouble(buffInfo["SentryDefenseBuff"]);
                proto.buffInfo.SentryNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo["SentryNegativeDefenseBuff"]);
                proto.buffInfo.SentryAttackBuff = (ushort)Convert.ToDouble(buffInfo["SentryAttackBuff"]);
                proto.buffInfo.SentryCurrentFormType = (byte)Convert.ToDouble(buffInfo["SentryCurrentFormType"]);
                    // secretKeyInfo and its SecretKeyASCII list are nested two levels deep and
                    // both have to be tables.
                    LuaTable secretKeyInfo = (LuaTable)body["secretKeyInfo"];
                    LuaTable secretKeyASCII = (LuaTable)secretKeyInfo["SecretKeyASCII"];
                    for(int i = 1; i <= proto.secretKeyInfo.dataLen; i++) {proto.secretKeyInfo.SecretKeyASCII.Add((byte)Convert.ToDouble(secretKeyASCII[i]));}   
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Attack detection: mostly floats describing a shot; timeGapBetweenShootAndBeHit and the
        // two hit counters are int and detectResultType a byte.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022AttackDetectInfo)
        {
             S1BattleProto2022AttackDetectInfo proto = new S1BattleProto2022AttackDetectInfo();
                proto.attacker = (byte)Convert.ToDouble(body["attacker"]); 
                proto.beAttacker = (byte)Convert.ToDouble(body["beAttacker"]); 
                proto.beHitType = (byte)Convert.ToDouble(body["beHitType"]); 
                proto.beHitX = (float)Convert.ToDouble(body["beHitX"]); 
                proto.beHitY = (float)Convert.ToDouble(body["beHitY"]); 
                proto.shootX = (float)Convert.ToDouble(body["shootX"]); 
                proto.shootY = (float)Convert.ToDouble(body["shootY"]); 
                proto.shootYaw = (float)Convert.ToDouble(body["shootYaw"]); 
                proto.shootPitch = (float)Convert.ToDouble(body["shootPitch"]); 
                proto.shootStartSpeed = (float)Convert.ToDouble(body["shootStartSpeed"]); 
                proto.timeGapBetweenShootAndBeHit = (int)Convert.ToDouble(body["timeGapBetweenShootAndBeHit"]); 
                proto.attackerShiftAngle = (float)Convert.ToDouble(body["attackerShiftAngle"]); 
                proto.distanceBetweenSectorBorderAndRobot = (float)Convert.ToDouble(body["distanceBetweenSectorBorderAndRobot"]); 
                proto.bulletYawDistance = (float)Convert.ToDouble(body["bulletYawDistance"]); 
                proto.bulletFlyDistance = (float)Convert.ToDouble(body["bulletFlyDistance"]); 
                proto.robotDistance = (float)Convert.ToDouble(body["robotDistance"]); 
                proto.sectorShiftAngleStandard = (float)Convert.ToDouble(body["sectorShiftAngleStandard"]); 
                proto.sectorShiftdistanceStandard = (float)Convert.ToDouble(body["sectorShiftdistanceStandard"]); 
                proto.bulletYawDistanceStandard = (float)Convert.ToDouble(body["bulletYawDistanceStandard"]); 
                proto.detectResultType = (byte)Convert.ToDouble(body["detectResultType"]); 
                proto.beHit42MMCnt = (int)Convert.ToDouble(body["beHit42MMCnt"]); 
                proto.beHit17MMCnt = (int)Convert.ToDouble(body["beHit17MMCnt"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Sub process status: ten byte fields, a client id, a daemon flag, four restart counters
        // and four statuses.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientSubProcessStatus)
        {
             S1BattleProto2023ClientSubProcessStatus proto = new S1BattleProto2023ClientSubProcessStatus();
                proto.clientid = (byte)Convert.ToDouble(body["clientid"]); 
                proto.daemon = (byte)Convert.ToDouble(body["daemon"]); 
                proto.RCRestartCount = (byte)Convert.ToDouble(body["RCRestartCount"]); 
                proto.RYRestartCount = (byte)Convert.ToDouble(body["RYRestartCount"]); 
                proto.VideoRestartCount = (byte)Convert.ToDouble(body["VideoRestartCount"]); 
                proto.MarkerRestartCount = (byte)Convert.ToDouble(body["MarkerRestartCount"]); 
                proto.RCStatus = (byte)Convert.ToDouble(body["RCStatus"]); 
                proto.YCStatus = (byte)Convert.ToDouble(body["YCStatus"]); 
                proto.VideoStatus = (byte)Convert.ToDouble(body["VideoStatus"]); 
                proto.MarkerStatus = (byte)Convert.ToDouble(body["MarkerStatus"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Light effect: each LightCtrls element becomes a light effect built in full, including a
        // new color record, before it is added, so an element that fails mid-way is never added.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022TechCoreSetLightEffect)
        {
             S1BattleProto2022TechCoreSetLightEffect proto = new S1BattleProto2022TechCoreSetLightEffect();
                    LuaTable lightCtrls = (LuaTable)body["LightCtrls"];
                foreach (LuaTable item in lightCtrls.Values)
                {
                    S1BattleProto2022TechCoreLightEffect lightCtrl = new S1BattleProto2022TechCoreLightEffect();
                        lightCtrl.Effect = (byte)Convert.ToDouble(item["Effect"]); 
                        lightCtrl.Penrod = (ushort)Convert.ToDouble(item["Penrod"]); 
                        // TargetAngel is a signed short, allowing negative angles; Penrod and the
                        // two millisecond times are ushort.
                        lightCtrl.TargetAngel = (short)Convert.ToDouble(item["TargetAngel"]); 
                        lightCtrl.FlowShiftTimeMs = (ushort)Convert.ToDouble(item["FlowShiftTimeMs"]); 
                        lightCtrl.BreathTimeMs = (ushort)Convert.ToDouble(item["BreathTimeMs"]); 
                            // Color is a nested table with R, G and B, each a byte from 0 to 255.
                            LuaTable color = (LuaTable)item["Color"];
                        lightCtrl.Color = new S1BattleProto2022_LedColor();
                        lightCtrl.Color.R = (byte)Convert.ToDouble(color["R"]); 
                        lightCtrl.Color.G = (byte)Convert.ToDouble(color["G"]); 
                        lightCtrl.Color.B = (byte)Convert.ToDouble(color["B"]); 
                    proto.LightCtrls.Add(lightCtrl);
                }
                // ModuleType and ModuleID are set after the list and do not depend on it.
                proto.ModuleType = (byte)Convert.ToDouble(body["ModuleType"]); 
                proto.ModuleID = (byte)Convert.ToDouble(body["ModuleID"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Team extra info: teamCoinsIncreaseRate is a signed short and teamDamage a uint; the
        // rebuild progress values are ushort and the rest bytes.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTeamExtraInfo)
        {
             S1BattleProto2022ClientTeamExtraInfo proto = new S1BattleProto2022ClientTeamExtraInfo();
                proto.robotLevelLimit = (byte)Convert.ToDouble(body["robotLevelLimit"]); 
                proto.teamCoinsIncreaseRate = (short)Convert.ToDouble(body["teamCoinsIncreaseRate"]); 
                proto.teamId = (byte)Convert.ToDouble(body["teamId"]); 
                proto.teamRebuildOutpostChanceLeft = (byte)Convert.ToDouble(body["teamRebuildOutpostChanceLeft"]); 
                proto.teamRebuildOutpostChanceSum = (byte)Convert.ToDouble(body["teamRebuildOutpostChanceSum"]); 
                proto.rebuildProgressMaxInTeam = (ushort)Convert.ToDouble(body["rebuildProgressMaxInTeam"]); 
                proto.rebuildProgressThredsholder = (ushort)Convert.ToDouble(body["rebuildProgressThredsholder"]); 
                proto.outpostBeenRebuilt = (byte)Convert.ToDouble(body["outpostBeenRebuilt"]); 
                proto.teamDamage = (uint)Convert.ToDouble(body["teamDamage"]); 
                proto.maxExchangeLevel = (byte)Convert.ToDouble(body["maxExchangeLevel"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Radar radio state: secret_key is cast straight to string, so a missing key stays null
        // rather than becoming an empty string as msg_params does in the buff branches, and a
        // numeric value there throws InvalidCastException.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRadarRadioStateNotify)
        {
             S1BattleProto2022ClientRadarRadioStateNotify proto = new S1BattleProto2022ClientRadarRadioStateNotify();
                proto.interference_level = (byte)Convert.ToDouble(body["interference_level"]); 
                proto.push_on_off = (byte)Convert.ToDouble(body["push_on_off"]); 
                proto.status = (byte)Convert.ToDouble(body["status"]); 
                proto.error_code = (byte)Convert.ToDouble(body["error_code"]); 
                proto.secret_key = (string)body["secret_key"]; 
                proto.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                proto.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                proto.ioctrl_offline = (byte)Convert.ToDouble(body["ioctrl_offline"]); 
                proto.secret_source = (byte)Convert.ToDouble(body["secret_source"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Radar mark positions: thirty-six fields, an X and a Y ushort plus a byte mark state for
        // each of six enemy and six friendly slots.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022CustomClientRadarMarkPositionInfo)
        {
             S1BattleProto2022CustomClientRadarMarkPositionInfo proto = new S1BattleProto2022CustomClientRadarMarkPositionInfo();
                proto.HeroPosX = (ushort)Convert.ToDouble(body["HeroPosX"]); 
                proto.HeroPosY = (ushort)Convert.ToDouble(body["HeroPosY"]); 
                proto.HeroPosMarkState = (byte)Convert.ToDouble(body["HeroPosMarkState"]); 
                proto.EngineerPosX = (ushort)Convert.ToDouble(body["EngineerPosX"]); 
                proto.EngineerPosY = (ushort)Convert.ToDouble(body["EngineerPosY"]); 
                proto.EngineerPosMarkState = (byte)Convert.ToDouble(body["EngineerPosMarkState"]); 
                proto.Infan3PosX = (ushort)Convert.ToDouble(body["Infan3PosX"]); 
                proto.Infan3PosY = (ushort)Convert.ToDouble(body["Infan3PosY"]); 
                proto.Infan3PosMarkState = (byte)Convert.ToDouble(body["Infan3PosMarkState"]); 
                proto.Infan4PosX = (ushort)Convert.ToDouble(body["Infan4PosX"]); 
                proto.Infan4PosY = (ushort)Convert.ToDouble(body["Infan4PosY"]); 
                proto.Infan4PosMarkState = (byte)Convert.ToDouble(body["Infan4PosMarkState"]); 
                proto.UavPosX = (ushort)Convert.ToDouble(body["UavPosX"]); 
                proto.UavPosY = (ushort)Convert.ToDouble(body["UavPosY"]); 
                proto.UavPosMarkState = (byte)Convert.ToDouble(body["UavPosMarkState"]); 
                proto.SentryPosX = (ushort)Convert.ToDouble(body["SentryPosX"]); 
                proto.SentryPosY = (ushort)Convert.ToDouble(body["SentryPosY"]); 
                proto.SentryPosMarkState = (byte)Convert.ToDouble(body["SentryPosMarkState"]); 
                proto.FriendHeroPosX = (ushort)Convert.ToDouble(body["FriendHeroPosX"]); 
                proto.FriendHeroPosY = (ushort)Convert.ToDouble(body["FriendHeroPosY"]); 
                proto.FriendHeroPosMarkState = (byte)Convert.ToDouble(body["FriendHeroPosMarkState"]); 
                proto.FriendEngineerPosX = (ushort)Convert.ToDouble(body["FriendEngineerPosX"]); 
                proto.FriendEngineerPosY = (ushort)Convert.ToDouble(body["FriendEngineerPosY"]); 
                proto.FriendEngineerPosMarkState = (byte)Convert.ToDouble(body["FriendEngineerPosMarkState"]); 
                proto.FriendInfan3PosX = (ushort)Convert.ToDouble(body["FriendInfan3PosX"]); 
                proto.FriendInfan3PosY = (ushort)Convert.ToDouble(body["FriendInfan3PosY"]); 
                proto.FriendInfan3PosMarkState = (byte)Convert.ToDouble(body["FriendInfan3PosMarkState"]); 
                proto.FriendInfan4PosX = (ushort)Convert.ToDouble(body["FriendInfan4PosX"]); 
                proto.FriendInfan4PosY = (ushort)Convert.ToDouble(body["FriendInfan4PosY"]); 
                proto.FriendInfan4PosMarkState = (byte)Convert.ToDouble(body["FriendInfan4PosMarkState"]); 
                proto.FriendUavPosX = (ushort)Convert.ToDouble(body["FriendUavPosX"]); 
                proto.FriendUavPosY = (ushort)Convert.ToDouble(body["FriendUavPosY"]); 
                proto.FriendUavPosMarkState = (byte)Convert.ToDouble(body["FriendUavPosMarkState"]); 
                proto.FriendSentryPosX = (ushort)Convert.ToDouble(body["FriendSentryPosX"]); 
                proto.FriendSentryPosY = (ushort)Convert.ToDouble(body["FriendSentryPosY"]); 
                proto.FriendSentryPosMarkState = (byte)Convert.ToDouble(body["FriendSentryPosMarkState"]); 
            ByteBuffer buffer = new ByteBuffer();
            proto.Pack(buffer);
            return buffer;
        }
        // Reached only when no branch matched protoID; the caller gets null and no buffer to send.
        return null;
    }
}
#endregion
