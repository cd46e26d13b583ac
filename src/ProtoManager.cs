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
    /// Created on the first read of Instance and never replaced afterwards.
    /// </summary>
    private static ProtoManager m_instance;
    static object m_singlelock = new object();
    public static ProtoManager Instance
    {
        get
        {
            // The first check skips the lock once the instance exists, so later reads do not
            // contend on m_singlelock.
            if (m_instance == null)
            {
                // The lock makes only one thread at a time reach the creation step on first use.
                lock (m_singlelock)
                {
                    // Checked again under the lock because another thread may have created the
                    // instance while this one waited. Without this check a second ProtoManager
                    // would be made and one of the two callers would hold an instance no one else
                    // sees.
                    if (m_instance == null)
                    {
                        m_instance = new ProtoManager();
                    }
                }
            }
            return m_instance;
        }
    }

    /// <summary>
    /// Private, so Instance is the only way to get an object. The conversion and bit helpers in
    /// this class are all static and do not need the instance.
    /// </summary>
    ProtoManager()
    {

    }

    #region 供外部调用的转换函数

    //把一个结构体转换为一个字节数组
    static object m_lockS2B = new object();
    /// <summary>
    /// Copies the unmanaged, marshaled layout of a struct into a new array. Field order, packing
    /// and fixed string or array sizes therefore come from the type's StructLayout and MarshalAs
    /// attributes, not from the managed object. The fresh unmanaged block holds no earlier
    /// structure, which is why StructureToPtr is told not to free old contents. Null input gives
    /// null.
    /// </summary>
    public static byte[] StructToBytes(object structObj)
    {
        // One lock per direction. Concurrent StructToBytes calls run one at a time, but they never
        // wait on BytesToStruct or ByteToStructure callers.
        lock(m_lockS2B)
        {
            if (structObj == null)
            {
                return null;
            }
            // A byte array is returned as the same instance, not a copy. Callers that already hold
            // packed bytes can use this path, but changes to the result also change their input.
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

            // Always exactly Marshal.SizeOf bytes long, padding included. A sequential struct of
            // three ints with default packing gives 12 bytes.
            return bytes;
        }

    }
    //把一个字节数组转到一个结构体
    static object m_lockB2S = new object();
    /// <summary>
    /// Reads Marshal.SizeOf(type) bytes starting at startIndex and returns the boxed struct for the
    /// caller to cast. If fewer bytes remain it returns null instead of throwing: a 12-byte type in
    /// a 20-byte array at startIndex 10 leaves only 10 bytes, so the result is null. Bytes after
    /// the struct are ignored, so a header and the body behind it can each be read with their own
    /// startIndex.
    /// </summary>
    public static object BytesToStruct(byte[] bytes, int startIndex, System.Type type)
    {
        // A separate lock object, so this serializes only other BytesToStruct calls.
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
    /// Generic form that always starts at offset 0 and does no length check up front. A buffer
    /// shorter than the marshaled size of T makes Marshal.Copy throw ArgumentOutOfRangeException.
    /// Bytes beyond that size are ignored.
    /// </summary>
    public static T ByteToStructure<T>(byte[] dataBuffer)
    {
        // Its own lock object, separate from the two conversions above.
        lock (m_lockTB2S)
        {
            object structure = null;
            int size = Marshal.SizeOf(typeof(T));
            IntPtr allocIntPtr = Marshal.AllocHGlobal(size);
            // The try/finally frees the unmanaged block even when the copy or the conversion
            // throws, so a short buffer does not leave memory allocated.
            try
            {
                Marshal.Copy(dataBuffer, 0, allocIntPtr, size);
                structure = Marshal.PtrToStructure(allocIntPtr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(allocIntPtr);
            }
            // PtrToStructure returns a boxed T, and this cast unboxes it. For a class type it only
            // passes the reference through.
            return (T)structure;
        }

    }

    //给客户端的客户端协议包头大小
    public static int GetPCHeaderLen()
    {
        // Marshal.SizeOf measures the unmanaged layout, padding included. Changing a field or the
        // packing of ProtoClientHeader therefore changes this length, and every offset computed
        // from it.
        return Marshal.SizeOf(typeof(ProtoClientHeader));
    }
    //PC端支持版本3协议 包头大小
    public static int GetV3HeaderLen()
    {
        // Measured the same way as the client header. It follows the marshaled layout of
        // ProtoV3Header, not the sum of its field sizes.
        return Marshal.SizeOf(typeof(ProtoV3Header));
    }
    //PC端支持版本1协议 包头大小
    public static int GetV1HeaderLen()
    {
        // Marshaled size of ProtoV1Header; it changes whenever that layout or its packing changes.
        return Marshal.SizeOf(typeof(ProtoV1Header));
    }
    #endregion

    #region 位操作 供外部调用的函数

    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static byte GetBitValue(byte srcValue, byte bitIndex, byte bitLen)
    {
        //特殊处理不然1左移2，左移1变成1
        byte sign = 1;
        // Builds a mask of bitLen one bits. Each pass shifts in one more 1, so the loop runs
        // bitLen - 1 times from a starting value of 1. bitLen 3 gives 0b111 (7); bitLen 8 gives
        // 0xFF, since (0x7F << 1) + 1 still fits in a byte.
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (byte)((sign << 1) + 1);
        }

        // Worked example: srcValue 0xB6 (1011 0110), bitIndex 2, bitLen 3. 0xB6 >> 2 is 0x2D (0010
        // 1101), and 0x2D & 7 is 5. There is no range check here: a field reaching past bit 7 just
        // reads zeros from above the byte. With bitIndex 6 and bitLen 3, for example, the result
        // is 2.
        return (byte)((srcValue >> bitIndex) & sign);
    }
    public static void SetBitValue(ref byte srcValue, byte setValue, byte bitIndex, byte bitLen)
    {
        byte sign = 1;
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (byte)((sign << 1) + 1);
        }
        // Moves the ones-mask onto the field and inverts it. Every bit outside the field becomes 1
        // and every bit inside becomes 0. For bitLen 2 and bitIndex 4, 0b11 << 4 is 0x30, and
        // inverting it and cutting it to a byte gives 0xCF.
        sign = (byte)~(sign << bitIndex);
        // & binds tighter than |, so this first clears the field and then ORs in the new value.
        // setValue is not masked, so it must fit in bitLen bits; any higher bits it carries land
        // in the neighbouring bits of srcValue. Worked example: srcValue 0xFF, setValue 2,
        // bitIndex 4, bitLen 2 gives 0xFF & 0xCF = 0xCF, and 2 << 4 = 0x20, so the result is 0xEF.
        srcValue = (byte)(srcValue & sign | (setValue << bitIndex));
    }

    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static UInt16 GetBitValueFromUInt16(UInt16 srcValue, byte bitIndex, byte bitLen)
    {
        // Fields that run past bit 15 are rejected by throwing, for example bitIndex 12 with
        // bitLen 5. Callers must keep bitIndex + bitLen at or below 16, or be ready for the
        // exception.
        if (bitIndex + bitLen > 16)
        {
            throw new System.Exception("GetBitValueFromUInt16: Error");
        }

        if (bitIndex + bitLen >16)
        {
            return 0;
        }

        // moveright counts the bits above the field. Shifting left by it puts the field's top bit
        // at bit 15, and the right shift then drops everything below the field. Because of the
        // check above it always lies between 0 and 16.
        int moveright = 16 - (bitIndex + bitLen);

        // Worked example: srcValue 0xABCD, bitIndex 4, bitLen 8 gives moveright 4. 0xABCD << 4 is
        // 0xABCD0, masking to 16 bits leaves 0xBCD0, and shifting right by 8 yields 0xBC, which is
        // bits 4 to 11. The left shift runs on int after promotion, so the & 0xffff is what throws
        // away the bits pushed above bit 15. Without it, 0xABCD0 >> 8 would give 0xABC and bring
        // those bits back down.
        return System.Convert.ToUInt16(((srcValue << moveright) & 0xffff) >> (moveright + bitIndex));
    }
    public static void SetBitValueFromUInt16(ref UInt16 srcValue, UInt16 setValue, byte bitIndex, byte bitLen)
    {
        UInt16 sign = 1;
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (UInt16)((sign << 1) + 1);
        }
        // The int result of ~ is cut back to 16 bits, so the mask keeps every bit outside the
        // field set. For bitLen 4 and bitIndex 8, 0xF << 8 is 0x0F00 and the mask becomes 0xF0FF.
        sign = (UInt16)~(sign << bitIndex);
        // setValue << bitIndex is computed as int. The cast back to UInt16 drops anything shifted
        // above bit 15, so only the part of setValue that fits below bit 16 reaches srcValue.
        // Worked example: srcValue 0xFFFF, setValue 0, bitIndex 8, bitLen 4 gives 0xF0FF. As in
        // the byte version, setValue must fit in bitLen bits.
        srcValue = (UInt16)((srcValue & sign) | (setValue << bitIndex));
    }


    //@bitIndex bit位起始(基于0) 截取长度为@bitLen的值后返回
    public static UInt32 GetBitValueFromUInt32(UInt32 srcValue, byte bitIndex, byte bitLen)
    {
        // Fields that run past bit 31 are rejected by throwing, for example bitIndex 30 with
        // bitLen 3. Callers must keep bitIndex + bitLen at or below 32, or catch the exception.
        if (bitIndex + bitLen > 32)
        {
            throw new System.Exception("GetBitValueFromUInt32: Error");
        }

        if (bitIndex + bitLen > 32)
        {
            return 0;
        }

        // Number of bits above the field. Given the check above, this is between 0 and 32 for any
        // accepted field.
        int moveright = 32 - (bitIndex + bitLen);

        // Worked example: srcValue 0x12345678, bitIndex 8, bitLen 8 gives moveright 16. 0x12345678
        // << 16 is 0x56780000, because a uint shift drops whatever passes bit 31, and >> 24 yields
        // 0x56, which is bits 8 to 15. Unlike the 16-bit version, no widening to a larger type
        // happens, so the left shift alone clears the bits above the field.
        return ((srcValue << moveright) & 0xffffffff) >> (moveright + bitIndex);
    }
    public static void SetBitValueFromUInt32(ref UInt32 srcValue, UInt32 setValue, byte bitIndex, byte bitLen)
    {
        UInt32 sign = 1;
        for (int i = 0; i < bitLen - 1; i++)
        {
            sign = (sign << 1) + 1;
        }
        // There is no promotion for uint, so bits shifted past bit 31 are lost and the inverted
        // mask already has 32 bits. For bitLen 2 and bitIndex 30, the mask is 0xC0000000 before
        // inversion and 0x3FFFFFFF after.
        sign = ~(sign << bitIndex);
        // Clears the field and ORs in setValue. Worked example: srcValue 0, setValue 3, bitIndex
        // 30, bitLen 2 gives 0xC0000000. setValue must fit in bitLen bits, because its higher bits
        // are ORed in as they are.
        srcValue = (srcValue & sign) | (setValue << bitIndex);
    }
    #endregion

    #region Byte数据特殊处理

    public static ByteBuffer GetByteBuffer_Of_Proto(int protoID, LuaTable body)
    {
        // IDs are tested one after another and each branch returns, so the first matching test
        // wins. No ID is handled by more than one of the literal tests below.
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotStatusNotify)
        {
             S1BattleProto2022ClientRobotStatusNotify struct0_0 = new S1BattleProto2022ClientRobotStatusNotify();
                // Scalar-only branch: each key absent from body packs as 0. DeathSubState and
                // RobotUserId are int members; the others here are bytes.
                struct0_0.JoinState = (byte)Convert.ToDouble(body["JoinState"]); 
                struct0_0.ConnState = (byte)Convert.ToDouble(body["ConnState"]); 
                struct0_0.DeathSubState = (int)Convert.ToDouble(body["DeathSubState"]); 
                struct0_0.ModuleOnline = (byte)Convert.ToDouble(body["ModuleOnline"]); 
                struct0_0.IdConflict = (byte)Convert.ToDouble(body["IdConflict"]); 
                struct0_0.SurvivalState = (byte)Convert.ToDouble(body["SurvivalState"]); 
                struct0_0.BatteryLow = (byte)Convert.ToDouble(body["BatteryLow"]); 
                struct0_0.WifiWeak = (byte)Convert.ToDouble(body["WifiWeak"]); 
                struct0_0.RobotUserId = (int)Convert.ToDouble(body["RobotUserId"]); 
                struct0_0.IsCanReliveByClient = (byte)Convert.ToDouble(body["IsCanReliveByClient"]); 
            // Each call creates a new ByteBuffer. The caller owns it, and this method keeps no
            // reference to it.
            ByteBuffer readBuffer0 = new ByteBuffer();
            // Pack runs only after every member has been assigned. The order of the assignments in
            // these branches therefore has no effect on the bytes produced.
            struct0_0.Pack(readBuffer0);
            return readBuffer0;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsRobotModuleErrorInfo)
        {
             S1BattleProto2022ClientsRobotModuleErrorInfo struct0_1 = new S1BattleProto2022ClientsRobotModuleErrorInfo();
                // Scalar-only branch. Keys are matched exactly, so each leading underscore in a
                // key here must also appear in the script table.
                struct0_1.bigshooterDetect = (byte)Convert.ToDouble(body["bigshooterDetect"]); 
                struct0_1.camera = (byte)Convert.ToDouble(body["camera"]); 
                struct0_1.capNum = (byte)Convert.ToDouble(body["capNum"]); 
                struct0_1.powerNum = (byte)Convert.ToDouble(body["powerNum"]); 
                struct0_1.strike6 = (byte)Convert.ToDouble(body["strike6"]); 
                struct0_1.bigShooterDetectNum = (byte)Convert.ToDouble(body["bigShooterDetectNum"]); 
                struct0_1.blood1 = (byte)Convert.ToDouble(body["blood1"]); 
                struct0_1.bloodNum = (byte)Convert.ToDouble(body["bloodNum"]); 
                struct0_1._armor7 = (byte)Convert.ToDouble(body["_armor7"]); 
                struct0_1._armor3 = (byte)Convert.ToDouble(body["_armor3"]); 
                struct0_1.uwbNum = (byte)Convert.ToDouble(body["uwbNum"]); 
                struct0_1.strike0 = (byte)Convert.ToDouble(body["strike0"]); 
                struct0_1.strike1 = (byte)Convert.ToDouble(body["strike1"]); 
                struct0_1.strike3 = (byte)Convert.ToDouble(body["strike3"]); 
                struct0_1.strike2 = (byte)Convert.ToDouble(body["strike2"]); 
                struct0_1._rfid0 = (byte)Convert.ToDouble(body["_rfid0"]); 
                struct0_1.blood2 = (byte)Convert.ToDouble(body["blood2"]); 
                struct0_1.blood0 = (byte)Convert.ToDouble(body["blood0"]); 
                struct0_1.strikeNum = (byte)Convert.ToDouble(body["strikeNum"]); 
                struct0_1.laserDet = (byte)Convert.ToDouble(body["laserDet"]); 
                struct0_1.laserDetNum = (byte)Convert.ToDouble(body["laserDetNum"]); 
                struct0_1._blood0 = (byte)Convert.ToDouble(body["_blood0"]); 
                struct0_1.robotId = (int)Convert.ToDouble(body["robotId"]); 
                struct0_1._cap = (byte)Convert.ToDouble(body["_cap"]); 
                struct0_1._armor9 = (byte)Convert.ToDouble(body["_armor9"]); 
                struct0_1.power = (byte)Convert.ToDouble(body["power"]); 
                struct0_1._armor8 = (byte)Convert.ToDouble(body["_armor8"]); 
                struct0_1._armor6 = (byte)Convert.ToDouble(body["_armor6"]); 
                struct0_1._armor5 = (byte)Convert.ToDouble(body["_armor5"]); 
                struct0_1.strike9 = (byte)Convert.ToDouble(body["strike9"]); 
                struct0_1.rfid1 = (byte)Convert.ToDouble(body["rfid1"]); 
                struct0_1._armor4 = (byte)Convert.ToDouble(body["_armor4"]); 
                struct0_1._armor2 = (byte)Convert.ToDouble(body["_armor2"]); 
                struct0_1._armor1 = (byte)Convert.ToDouble(body["_armor1"]); 
                struct0_1.ishasExShooter = (byte)Convert.ToDouble(body["ishasExShooter"]); 
                struct0_1.rfidNum = (byte)Convert.ToDouble(body["rfidNum"]); 
                struct0_1._uwb = (byte)Convert.ToDouble(body["_uwb"]); 
                struct0_1._rfid1 = (byte)Convert.ToDouble(body["_rfid1"]); 
                struct0_1._shooterDetect2 = (byte)Convert.ToDouble(body["_shooterDetect2"]); 
                struct0_1._shooterDetect1 = (byte)Convert.ToDouble(body["_shooterDetect1"]); 
                struct0_1.rfid0 = (byte)Convert.ToDouble(body["rfid0"]); 
                struct0_1._shooterDetect0 = (byte)Convert.ToDouble(body["_shooterDetect0"]); 
                struct0_1._blood1 = (byte)Convert.ToDouble(body["_blood1"]); 
                struct0_1._camera = (byte)Convert.ToDouble(body["_camera"]); 
                struct0_1.samllshooterDetect0 = (byte)Convert.ToDouble(body["samllshooterDetect0"]); 
                struct0_1.cap = (byte)Convert.ToDouble(body["cap"]); 
                struct0_1.strike5 = (byte)Convert.ToDouble(body["strike5"]); 
                struct0_1._power = (byte)Convert.ToDouble(body["_power"]); 
                struct0_1._armor0 = (byte)Convert.ToDouble(body["_armor0"]); 
                struct0_1.strike4 = (byte)Convert.ToDouble(body["strike4"]); 
                struct0_1.cameraNum = (byte)Convert.ToDouble(body["cameraNum"]); 
                struct0_1.samllShooterDetectNum = (byte)Convert.ToDouble(body["samllShooterDetectNum"]); 
                struct0_1.uwb = (byte)Convert.ToDouble(body["uwb"]); 
                struct0_1.strike7 = (byte)Convert.ToDouble(body["strike7"]); 
                struct0_1.strike8 = (byte)Convert.ToDouble(body["strike8"]); 
                struct0_1.samllshooterDetect1 = (byte)Convert.ToDouble(body["samllshooterDetect1"]); 
                struct0_1._mainController = (byte)Convert.ToDouble(body["_mainController"]); 
                struct0_1._laserDet = (byte)Convert.ToDouble(body["_laserDet"]); 
            ByteBuffer readBuffer1 = new ByteBuffer();
            struct0_1.Pack(readBuffer1);
            return readBuffer1;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTalentDataNotify)
        {
             S1BattleProto2022ClientTalentDataNotify struct0_2 = new S1BattleProto2022ClientTalentDataNotify();
                struct0_2.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                    // All seven tables must be present. A missing one reads as null, and the
                    // .Values access on it throws before anything is packed.
                    LuaTable types0_3 = (LuaTable)body["types"];
                    LuaTable levels0_4 = (LuaTable)body["levels"];
                    LuaTable values1_5 = (LuaTable)body["values1"];
                    LuaTable values2_6 = (LuaTable)body["values2"];
                    LuaTable values3_7 = (LuaTable)body["values3"];
                    LuaTable values4_8 = (LuaTable)body["values4"];
                    LuaTable values5_9 = (LuaTable)body["values5"];
                    int cnttypes = 0;
                    // These lists are parallel: entry n of types, levels and values1 to values5
                    // all go into data[n], each filling its own member. data is written by index
                    // rather than appended to, so it must already have room for the longest list.
                    // A shorter list leaves that member of the later entries at its default.
                    foreach (object idx in types0_3.Values)
                    {
                        // This is a direct string cast, so each entry of types must be a Lua
                        // string. A number there throws InvalidCastException instead of being
                        // converted.
                        struct0_2.data[cnttypes++].性能类型 = (string)idx;
                    }  
                int cntlevels = 0;
                foreach (object idx in levels0_4.Values)
                {
                    // Levels and the five value lists fill int members. Fractions are truncated,
                    // so 2.8 becomes level 2.
                    struct0_2.data[cntlevels++].性能等级 = (int)Convert.ToDouble(idx);
                }  
                int cntvalues1 = 0;
                foreach (object idx in values1_5.Values)
                {
                    struct0_2.data[cntvalues1++].血量上限 = (int)Convert.ToDouble(idx);
                }  
                int cntvalues2 = 0;
                foreach (object idx in values2_6.Values)
                {
                    struct0_2.data[cntvalues2++].底盘功率上限 = (int)Convert.ToDouble(idx);
                }  
                int cntvalues3 = 0;
                foreach (object idx in values3_7.Values)
                {
                    struct0_2.data[cntvalues3++].枪口热量上限 = (int)Convert.ToDouble(idx);
                }  
                int cntvalues4 = 0;
                foreach (object idx in values4_8.Values)
                {
                    struct0_2.data[cntvalues4++].枪口热量每秒冷却值 = (int)Convert.ToDouble(idx);
                }  
                int cntvalues5 = 0;
                foreach (object idx in values5_9.Values)
                {
                    struct0_2.data[cntvalues5++].射击初速度上限 = (int)Convert.ToDouble(idx);
                }  
                struct0_2.isBalance = (byte)Convert.ToDouble(body["isBalance"]); 
                struct0_2.isTempAutomaticCtrl = (byte)Convert.ToDouble(body["isTempAutomaticCtrl"]); 
                struct0_2.canChangeManualCtrl = (byte)Convert.ToDouble(body["canChangeManualCtrl"]); 
                struct0_2.ctrlType = (byte)Convert.ToDouble(body["ctrlType"]); 
            ByteBuffer readBuffer2 = new ByteBuffer();
            struct0_2.Pack(readBuffer2);
            return readBuffer2;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuSupplyStatus)
        {
             S1BattleProto2022StuSupplyStatus struct0_3 = new S1BattleProto2022StuSupplyStatus();
                // Cmd is filled from the script like any other member; nothing here derives it
                // from protoID.
                struct0_3.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                struct0_3.SupplyEnvId = (byte)Convert.ToDouble(body["SupplyEnvId"]); 
                struct0_3.SupplyRobotId = (byte)Convert.ToDouble(body["SupplyRobotId"]); 
                struct0_3.SupplyEnvStatus = (byte)Convert.ToDouble(body["SupplyEnvStatus"]); 
                struct0_3.BulletsNum = (byte)Convert.ToDouble(body["BulletsNum"]); 
            ByteBuffer readBuffer3 = new ByteBuffer();
            struct0_3.Pack(readBuffer3);
            return readBuffer3;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientExceptionRobotDataNotify)
        {
             S1BattleProto2022ClientExceptionRobotDataNotify struct0_4 = new S1BattleProto2022ClientExceptionRobotDataNotify();
                    LuaTable robotCapErrorList0_5 = (LuaTable)body["robotCapErrorList"];
                    LuaTable capValueList0_6 = (LuaTable)body["capValueList"];
                    LuaTable robotCapErrorList20_7 = (LuaTable)body["robotCapErrorList2"];
                    LuaTable capValueList20_8 = (LuaTable)body["capValueList2"];
                    LuaTable RFIDDetectErrorList0_9 = (LuaTable)body["RFIDDetectErrorList"];

                    // Each of the five lists is appended in the order Values enumerates it, and no
                    // count member is set for any of them in this branch. An empty Lua table adds
                    // nothing. A missing one is null and throws at .Values.
                    foreach (object idx in robotCapErrorList0_5.Values)
                    {
                        struct0_4.robotCapErrorList.Add((byte)Convert.ToDouble(idx));
                    }
                    foreach (object idx in capValueList0_6.Values)
                    {
                        struct0_4.capValueList.Add((ushort)Convert.ToDouble(idx));
                    }
                    foreach (object idx in robotCapErrorList20_7.Values)
                    {
                        struct0_4.robotCapErrorList2.Add((byte)Convert.ToDouble(idx));
                    }
                    foreach (object idx in capValueList20_8.Values)
                    {
                        struct0_4.capValueList2.Add((ushort)Convert.ToDouble(idx));
                    }
                    foreach (object idx in RFIDDetectErrorList0_9.Values)
                    {
                        struct0_4.RFIDDetectErrorList.Add((byte)Convert.ToDouble(idx));
                    }
            ByteBuffer readBuffer4 = new ByteBuffer();
            struct0_4.Pack(readBuffer4);
            return readBuffer4;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuGameStatus)
        {
             S1BattleProto2022StuGameStatus struct0_5 = new S1BattleProto2022StuGameStatus();
                // As in 10167, cmd is read from the table rather than set from protoID.
                struct0_5.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                struct0_5.GameMode = (byte)Convert.ToDouble(body["GameMode"]); 
                struct0_5.GameStatus = (byte)Convert.ToDouble(body["GameStatus"]); 
                struct0_5.RemainTime = (ushort)Convert.ToDouble(body["RemainTime"]); 
                // SyncTimeStamp passes through a double, which holds whole numbers exactly only up
                // to 2^53 (9,007,199,254,740,992). A larger stamp arrives here already rounded to
                // a nearby even value.
                struct0_5.SyncTimeStamp = (ulong)Convert.ToDouble(body["SyncTimeStamp"]); 
            ByteBuffer readBuffer5 = new ByteBuffer();
            struct0_5.Pack(readBuffer5);
            return readBuffer5;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuEnvStatus)
        {
             S1BattleProto2022StuEnvStatus struct0_6 = new S1BattleProto2022StuEnvStatus();
                struct0_6.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                struct0_6.Num1AddBloodPointStatus = (uint)Convert.ToDouble(body["Num1AddBloodPointStatus"]); 
                struct0_6.Num2AddBloodPointStatus = (uint)Convert.ToDouble(body["Num2AddBloodPointStatus"]); 
                struct0_6.Num3AddBloodPointStatus = (uint)Convert.ToDouble(body["Num3AddBloodPointStatus"]); 
                struct0_6.SmallRuneStatus = (uint)Convert.ToDouble(body["SmallRuneStatus"]); 
                struct0_6.BigRuneStatus = (uint)Convert.ToDouble(body["BigRuneStatus"]); 
                struct0_6.CenterUpland = (uint)Convert.ToDouble(body["CenterUpland"]); 
                struct0_6.Trapezoid = (uint)Convert.ToDouble(body["Trapezoid"]); 
                struct0_6.CenterPointStatus = (uint)Convert.ToDouble(body["CenterPointStatus"]); 
                struct0_6.LastHittedByDartTarget = (uint)Convert.ToDouble(body["LastHittedByDartTarget"]); 
                struct0_6.LastHittedByDartTime = (uint)Convert.ToDouble(body["LastHittedByDartTime"]); 
                struct0_6.Fortress = (uint)Convert.ToDouble(body["Fortress"]); 
                struct0_6.Base = (byte)Convert.ToDouble(body["Base"]); 
                struct0_6.Outpost = (byte)Convert.ToDouble(body["Outpost"]); 
            ByteBuffer readBuffer6 = new ByteBuffer();
            struct0_6.Pack(readBuffer6);
            return readBuffer6;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuRobotCurrentHP)
        {
             S1BattleProto2022StuRobotCurrentHP struct0_7 = new S1BattleProto2022StuRobotCurrentHP();
                struct0_7.cmd = (ushort)Convert.ToDouble(body["cmd"]); 
                struct0_7.Hero = (ushort)Convert.ToDouble(body["Hero"]); 
                struct0_7.Sapper = (ushort)Convert.ToDouble(body["Sapper"]); 
                struct0_7.Infantry_1 = (ushort)Convert.ToDouble(body["Infantry_1"]); 
                struct0_7.Infantry_2 = (ushort)Convert.ToDouble(body["Infantry_2"]); 
                struct0_7.Infantry_3 = (ushort)Convert.ToDouble(body["Infantry_3"]); 
                struct0_7.Guard = (ushort)Convert.ToDouble(body["Guard"]); 
                struct0_7.Outpost = (ushort)Convert.ToDouble(body["Outpost"]); 
                struct0_7.Base = (ushort)Convert.ToDouble(body["Base"]); 
            ByteBuffer readBuffer7 = new ByteBuffer();
            struct0_7.Pack(readBuffer7);
            return readBuffer7;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuRFIDStatus)
        {
             S1BattleProto2022StuRFIDStatus struct0_8 = new S1BattleProto2022StuRFIDStatus();
                struct0_8.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                struct0_8.OwnBaseArea = (uint)Convert.ToDouble(body["OwnBaseArea"]); 
                struct0_8.OwnCenterUplandArea = (uint)Convert.ToDouble(body["OwnCenterUplandArea"]); 
                struct0_8.EnemyCenterUplandArea = (uint)Convert.ToDouble(body["EnemyCenterUplandArea"]); 
                struct0_8.OwnTrapezoidUplandArea = (uint)Convert.ToDouble(body["OwnTrapezoidUplandArea"]); 
                struct0_8.EnemyTrapezoidUplandArea = (uint)Convert.ToDouble(body["EnemyTrapezoidUplandArea"]); 
                struct0_8.OwnFlyAreaFront = (uint)Convert.ToDouble(body["OwnFlyAreaFront"]); 
                struct0_8.EnemyFlyAreaFront = (uint)Convert.ToDouble(body["EnemyFlyAreaFront"]); 
                struct0_8.OwnFlyAreaBack = (uint)Convert.ToDouble(body["OwnFlyAreaBack"]); 
                struct0_8.EnemyFlyAreaBack = (uint)Convert.ToDouble(body["EnemyFlyAreaBack"]); 
                struct0_8.OwnTransitionHighwayaUp = (uint)Convert.ToDouble(body["OwnTransitionHighwayaUp"]); 
                struct0_8.OwnTransitionHighwayDown = (uint)Convert.ToDouble(body["OwnTransitionHighwayDown"]); 
                struct0_8.EnemyTransitionHighwayaUp = (uint)Convert.ToDouble(body["EnemyTransitionHighwayaUp"]); 
                struct0_8.EnemyTransitionHighwayDown = (uint)Convert.ToDouble(body["EnemyTransitionHighwayDown"]); 
                struct0_8.OwnTransitionRoadUp = (uint)Convert.ToDouble(body["OwnTransitionRoadUp"]); 
                struct0_8.OwnTransitionRoadDown = (uint)Convert.ToDouble(body["OwnTransitionRoadDown"]); 
                struct0_8.EnemyTransitionRoadUp = (uint)Convert.ToDouble(body["EnemyTransitionRoadUp"]); 
                struct0_8.EnemyTransitionRoadDown = (uint)Convert.ToDouble(body["EnemyTransitionRoadDown"]); 
                struct0_8.OwnOutpostArea = (uint)Convert.ToDouble(body["OwnOutpostArea"]); 
                struct0_8.OwnHpPointArea = (uint)Convert.ToDouble(body["OwnHpPointArea"]); 
                struct0_8.OwnIslandArea = (uint)Convert.ToDouble(body["OwnIslandArea"]); 
                struct0_8.EnemyIslandArea = (uint)Convert.ToDouble(body["EnemyIslandArea"]); 
                struct0_8.OwnExchangeArea = (uint)Convert.ToDouble(body["OwnExchangeArea"]); 
                struct0_8.CenterPointArea = (uint)Convert.ToDouble(body["CenterPointArea"]); 
                struct0_8.OwnFortressGainPoint = (uint)Convert.ToDouble(body["OwnFortressGainPoint"]); 
                struct0_8.EnemyFortressGainPoint = (byte)Convert.ToDouble(body["EnemyFortressGainPoint"]); 
            ByteBuffer readBuffer8 = new ByteBuffer();
            struct0_8.Pack(readBuffer8);
            return readBuffer8;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuClientSendCMD)
        {
             S1BattleProto2022StuClientSendCMD struct0_9 = new S1BattleProto2022StuClientSendCMD();
                struct0_9.Cmd = (ushort)Convert.ToDouble(body["Cmd"]); 
                // TargetPosX and TargetPosY are floats, so coordinates keep about seven
                // significant digits.
                struct0_9.TargetPosX = (float)Convert.ToDouble(body["TargetPosX"]); 
                struct0_9.TargetPosY = (float)Convert.ToDouble(body["TargetPosY"]); 
                struct0_9.CmdKeyboard = (byte)Convert.ToDouble(body["CmdKeyboard"]); 
                struct0_9.TargetRobotId = (byte)Convert.ToDouble(body["TargetRobotId"]); 
                struct0_9.CmdSource = (ushort)Convert.ToDouble(body["CmdSource"]); 
            ByteBuffer readBuffer9 = new ByteBuffer();
            struct0_9.Pack(readBuffer9);
            return readBuffer9;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientFortressGainPointInfo)
        {
             S1BattleProto2022ClientFortressGainPointInfo struct0_10 = new S1BattleProto2022ClientFortressGainPointInfo();
                struct0_10.RedFortAreaBulletNum = (int)Convert.ToDouble(body["RedFortAreaBulletNum"]); 
                struct0_10.BlueFortAreaBulletNum = (int)Convert.ToDouble(body["BlueFortAreaBulletNum"]); 
                struct0_10.RedFortAreaInvasionProgress = (byte)Convert.ToDouble(body["RedFortAreaInvasionProgress"]); 
                struct0_10.BlueFortAreaInvasionProgress = (byte)Convert.ToDouble(body["BlueFortAreaInvasionProgress"]); 
                struct0_10.RedFortAreaInvasionState = (byte)Convert.ToDouble(body["RedFortAreaInvasionState"]); 
                struct0_10.BlueFortAreaInvasionState = (byte)Convert.ToDouble(body["BlueFortAreaInvasionState"]); 
                struct0_10.RedFortAreaValidScope = (byte)Convert.ToDouble(body["RedFortAreaValidScope"]); 
                struct0_10.BlueFortAreaValidScope = (byte)Convert.ToDouble(body["BlueFortAreaValidScope"]); 
                struct0_10.FortAreaInvasionProgressMax = (byte)Convert.ToDouble(body["FortAreaInvasionProgressMax"]); 
            ByteBuffer readBuffer10 = new ByteBuffer();
            struct0_10.Pack(readBuffer10);
            return readBuffer10;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerSync)
        {
             S1BattleProto2022ClientsServerSync struct0_11 = new S1BattleProto2022ClientsServerSync();
                // Float members are narrowed from double, and a float holds whole numbers exactly
                // only up to 2^24. 16777217 arrives as 16777216, and fractions keep about seven
                // significant digits.
                struct0_11.PassTime = (float)Convert.ToDouble(body["PassTime"]); 
                struct0_11.LeftTime = (float)Convert.ToDouble(body["LeftTime"]); 
                struct0_11.CenterPointCoolTime = (float)Convert.ToDouble(body["CenterPointCoolTime"]); 
                // TeamInfosLen is taken from the script as given. It is not derived from the
                // TeamInfos list below, so the script must keep it equal to the number of entries
                // it supplies.
                struct0_11.TeamInfosLen = (int)Convert.ToDouble(body["TeamInfosLen"]); 
                struct0_11.curProgress = (int)Convert.ToDouble(body["curProgress"]); 
                struct0_11.isPaused = (byte)Convert.ToDouble(body["isPaused"]); 
                    LuaTable TeamInfos0_12 = (LuaTable)body["TeamInfos"];
                int cntTeamInfos = 0;
                // With LuaTable as the loop variable type, each value is cast. An entry that is
                // not a table throws InvalidCastException, and an empty TeamInfos table adds no
                // entries.
                foreach (LuaTable idx in TeamInfos0_12.Values)
                {
                    // Add first, then fill through the index. cntTeamInfos always equals the index
                    // of the element just added, because it starts at 0 and rises once per pass,
                    // after the last assignment.
                    struct0_11.TeamInfos.Add(new S1BattleProto2022ClientTeamInfo());
                    struct0_11.TeamInfos[cntTeamInfos].TotalHP = (uint)Convert.ToDouble(idx["TotalHP"]); 
                    struct0_11.TeamInfos[cntTeamInfos].CurrentHP = (uint)Convert.ToDouble(idx["CurrentHP"]); 
                    struct0_11.TeamInfos[cntTeamInfos].Warning1Count = (ushort)Convert.ToDouble(idx["Warning1Count"]); 
                    struct0_11.TeamInfos[cntTeamInfos].Warning2Count = (ushort)Convert.ToDouble(idx["Warning2Count"]); 
                    struct0_11.TeamInfos[cntTeamInfos].Warning3Count = (ushort)Convert.ToDouble(idx["Warning3Count"]); 
                    struct0_11.TeamInfos[cntTeamInfos].TotalHurt = (ushort)Convert.ToDouble(idx["TotalHurt"]); 
                    struct0_11.TeamInfos[cntTeamInfos].BigBulletAvailableNum = (short)Convert.ToDouble(idx["BigBulletAvailableNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].BigBulletQuotaNum = (short)Convert.ToDouble(idx["BigBulletQuotaNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].BigBulletCanBuyNum = (short)Convert.ToDouble(idx["BigBulletCanBuyNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].SmallBulletAvailableNum = (short)Convert.ToDouble(idx["SmallBulletAvailableNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].SmallBulletQuotaNum = (short)Convert.ToDouble(idx["SmallBulletQuotaNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].SmallBulletCanBuyNum = (short)Convert.ToDouble(idx["SmallBulletCanBuyNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].AirSupportNum = (ushort)Convert.ToDouble(idx["AirSupportNum"]); 
                    struct0_11.TeamInfos[cntTeamInfos].BloodPack = (uint)Convert.ToDouble(idx["BloodPack"]); 
                    struct0_11.TeamInfos[cntTeamInfos].CenterPointEnergy = (uint)Convert.ToDouble(idx["CenterPointEnergy"]); 
                    struct0_11.TeamInfos[cntTeamInfos].TeamAvaliableCoinsNum = (int)Convert.ToDouble(idx["TeamAvaliableCoinsNum"]); 
                     struct0_11.TeamInfos[cntTeamInfos].TotalCoins = (int)Convert.ToDouble(idx["TotalCoins"]); 
                    // Must stay the last statement of the pass. Moving it earlier would make the
                    // following assignments write to the wrong entry or past the end of the list.
                    cntTeamInfos++;
                }
                // RobotsSyncDatasLen comes straight from the script, like TeamInfosLen. It is not
                // counted from the RobotsSyncDatas list.
                struct0_11.RobotsSyncDatasLen = (int)Convert.ToDouble(body["RobotsSyncDatasLen"]); 
                    LuaTable RobotsSyncDatas0_13 = (LuaTable)body["RobotsSyncDatas"];
                int cntRobotsSyncDatas = 0;
                // Same pattern as TeamInfos: each value must be a table, and entries are appended
                // in the order Values enumerates them.
                foreach (LuaTable idx in RobotsSyncDatas0_13.Values)
                {
                    struct0_11.RobotsSyncDatas.Add(new S1BattleProto2022ClientRobotSyncData());
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].UserId = (ushort)Convert.ToDouble(idx["UserId"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurHp = (ushort)Convert.ToDouble(idx["CurHp"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Voltage = (float)Convert.ToDouble(idx["Voltage"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Current = (float)Convert.ToDouble(idx["Current"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Rssi = (byte)Convert.ToDouble(idx["Rssi"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurPower = (float)Convert.ToDouble(idx["CurPower"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].YellowWarningCount = (byte)Convert.ToDouble(idx["YellowWarningCount"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].PowerBuffer = (float)Convert.ToDouble(idx["PowerBuffer"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallSpeed1 = (float)Convert.ToDouble(idx["CurSmallSpeed1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallFreq1 = (float)Convert.ToDouble(idx["CurSmallFreq1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergy1 = (float)Convert.ToDouble(idx["CurSmallHeatEnergy1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergyCoolRate1 = (float)Convert.ToDouble(idx["CurSmallHeatEnergyCoolRate1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].SmallShootNum1 = (int)Convert.ToDouble(idx["SmallShootNum1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].SmallLeftBulletsNum1 = (int)Convert.ToDouble(idx["SmallLeftBulletsNum1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallSpeed2 = (float)Convert.ToDouble(idx["CurSmallSpeed2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallFreq2 = (float)Convert.ToDouble(idx["CurSmallFreq2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergy2 = (float)Convert.ToDouble(idx["CurSmallHeatEnergy2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurSmallHeatEnergyCoolRate2 = (float)Convert.ToDouble(idx["CurSmallHeatEnergyCoolRate2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].SmallShootNum2 = (int)Convert.ToDouble(idx["SmallShootNum2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].SmallLeftBulletsNum2 = (int)Convert.ToDouble(idx["SmallLeftBulletsNum2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurBigSpeed = (float)Convert.ToDouble(idx["CurBigSpeed"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurBigFreq = (float)Convert.ToDouble(idx["CurBigFreq"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurBigHeatEnergy = (float)Convert.ToDouble(idx["CurBigHeatEnergy"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurBigHeatEnergyCoolRate = (float)Convert.ToDouble(idx["CurBigHeatEnergyCoolRate"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].BigBulletsShootCnt = (int)Convert.ToDouble(idx["BigBulletsShootCnt"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].BigLeftBulletCnt = (int)Convert.ToDouble(idx["BigLeftBulletCnt"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurExp = (float)Convert.ToDouble(idx["CurExp"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ByAttackTotal = (int)Convert.ToDouble(idx["ByAttackTotal"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].MurderId = (byte)Convert.ToDouble(idx["MurderId"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Power = (byte)Convert.ToDouble(idx["Power"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RfidNum = (byte)Convert.ToDouble(idx["RfidNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Rfid0 = (byte)Convert.ToDouble(idx["Rfid0"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Rfid1 = (byte)Convert.ToDouble(idx["Rfid1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].BloodNum = (byte)Convert.ToDouble(idx["BloodNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Blood0 = (byte)Convert.ToDouble(idx["Blood0"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Blood1 = (byte)Convert.ToDouble(idx["Blood1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Blood2 = (byte)Convert.ToDouble(idx["Blood2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetectNum = (byte)Convert.ToDouble(idx["ShooterDetectNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect0 = (byte)Convert.ToDouble(idx["ShooterDetect0"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect1 = (byte)Convert.ToDouble(idx["ShooterDetect1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ShooterDetect2 = (byte)Convert.ToDouble(idx["ShooterDetect2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect0 = (byte)Convert.ToDouble(idx["HasshooterDetect0"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect1 = (byte)Convert.ToDouble(idx["HasshooterDetect1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].HasshooterDetect2 = (byte)Convert.ToDouble(idx["HasshooterDetect2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].UwbNum = (byte)Convert.ToDouble(idx["UwbNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Uwb = (byte)Convert.ToDouble(idx["Uwb"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].StrikeNum = (byte)Convert.ToDouble(idx["StrikeNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike0 = (byte)Convert.ToDouble(idx["Strike0"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike1 = (byte)Convert.ToDouble(idx["Strike1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike2 = (byte)Convert.ToDouble(idx["Strike2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike3 = (byte)Convert.ToDouble(idx["Strike3"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike4 = (byte)Convert.ToDouble(idx["Strike4"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike5 = (byte)Convert.ToDouble(idx["Strike5"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike6 = (byte)Convert.ToDouble(idx["Strike6"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike7 = (byte)Convert.ToDouble(idx["Strike7"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike8 = (byte)Convert.ToDouble(idx["Strike8"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Strike9 = (byte)Convert.ToDouble(idx["Strike9"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CameraNum = (byte)Convert.ToDouble(idx["CameraNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Camera = (byte)Convert.ToDouble(idx["Camera"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CapNum = (byte)Convert.ToDouble(idx["CapNum"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Cap = (byte)Convert.ToDouble(idx["Cap"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RebornRFID = (byte)Convert.ToDouble(idx["RebornRFID"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].X = (float)Convert.ToDouble(idx["X"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Y = (float)Convert.ToDouble(idx["Y"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Z = (float)Convert.ToDouble(idx["Z"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Compass = (float)Convert.ToDouble(idx["Compass"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData1 = (float)Convert.ToDouble(idx["CoustomData1"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData2 = (float)Convert.ToDouble(idx["CoustomData2"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CoustomData3 = (float)Convert.ToDouble(idx["CoustomData3"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].Mask = (byte)Convert.ToDouble(idx["Mask"]); 
                        // RtsDmgData must be a nested table in every robot entry. A missing one is
                        // null, and the first lookup on it throws.
                        LuaTable RtsDmgData0_14 = (LuaTable)idx["RtsDmgData"];
                    // Each robot gets its own new damage object, so entries never share one
                    // instance.
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData = new S1BattleProto2022ClientHpChangeDetailVal();
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByBullet = (int)Convert.ToDouble(RtsDmgData0_14["ByBullet"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByGolf = (int)Convert.ToDouble(RtsDmgData0_14["ByGolf"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByMissile = (int)Convert.ToDouble(RtsDmgData0_14["ByMissile"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverSpeed = (int)Convert.ToDouble(RtsDmgData0_14["ByOverSpeed"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByoverFreq = (int)Convert.ToDouble(RtsDmgData0_14["ByoverFreq"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverPower = (int)Convert.ToDouble(RtsDmgData0_14["ByOverPower"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByOverHeat = (int)Convert.ToDouble(RtsDmgData0_14["ByOverHeat"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByModuleOffline = (int)Convert.ToDouble(RtsDmgData0_14["ByModuleOffline"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByPunish = (int)Convert.ToDouble(RtsDmgData0_14["ByPunish"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByKill = (int)Convert.ToDouble(RtsDmgData0_14["ByKill"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByCrash = (int)Convert.ToDouble(RtsDmgData0_14["ByCrash"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.ByWifiOffline = (int)Convert.ToDouble(RtsDmgData0_14["ByWifiOffline"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].RtsDmgData.All = (int)Convert.ToDouble(RtsDmgData0_14["All"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].CurrentPerformancePoint = (int)Convert.ToDouble(idx["CurrentPerformancePoint"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].HpLevel = (int)Convert.ToDouble(idx["HpLevel"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ChassisPowerLevel = (int)Convert.ToDouble(idx["ChassisPowerLevel"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].ShootSpeedLevel = (int)Convert.ToDouble(idx["ShootSpeedLevel"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].curChassisEnergy = (ushort)Convert.ToDouble(idx["curChassisEnergy"]); 
                    struct0_11.RobotsSyncDatas[cntRobotsSyncDatas].fixChassisEnergy = (ushort)Convert.ToDouble(idx["fixChassisEnergy"]); 
                    // Advances only after the whole robot entry, including RtsDmgData, has been
                    // filled.
                    cntRobotsSyncDatas++;
                }
            ByteBuffer readBuffer11 = new ByteBuffer();
            struct0_11.Pack(readBuffer11);
            return readBuffer11;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSHIELDDATA)
        {
             S1BattleProto2022ClientSHIELDDATA struct0_12 = new S1BattleProto2022ClientSHIELDDATA();
                struct0_12.redHasShield = (byte)Convert.ToDouble(body["redHasShield"]); 
                struct0_12.blueHasShield = (byte)Convert.ToDouble(body["blueHasShield"]); 
                struct0_12.redShield = (int)Convert.ToDouble(body["redShield"]); 
                struct0_12.blueShield = (int)Convert.ToDouble(body["blueShield"]); 
                struct0_12.shieldMax = (int)Convert.ToDouble(body["shieldMax"]); 
            ByteBuffer readBuffer12 = new ByteBuffer();
            struct0_12.Pack(readBuffer12);
            return readBuffer12;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffAddNotify)
        {
             S1BattleProtoBuffAddNotify struct0_13 = new S1BattleProtoBuffAddNotify();
                // player_uid and buff_uid are ulong but pass through a double. Ids above 2^53
                // (9,007,199,254,740,992) can arrive off by a few units, so two distinct large ids
                // may pack the same.
                struct0_13.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                struct0_13.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
                struct0_13.buff_tid = (uint)Convert.ToDouble(body["buff_tid"]); 
                struct0_13.buff_level = (uint)Convert.ToDouble(body["buff_level"]); 
                struct0_13.buff_visible = (byte)Convert.ToDouble(body["buff_visible"]); 
                struct0_13.buff_max_time = (float)Convert.ToDouble(body["buff_max_time"]); 
                struct0_13.buff_left_time = (float)Convert.ToDouble(body["buff_left_time"]); 
                // Convert.ToString does not throw on a missing key and turns a number into its
                // text. This is unlike the direct string casts used for types in 10113 and
                // secret_key in 10319.
                struct0_13.msg_params = Convert.ToString(body["msg_params"]); 
            ByteBuffer readBuffer13 = new ByteBuffer();
            struct0_13.Pack(readBuffer13);
            return readBuffer13;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffModifyNotify)
        {
             S1BattleProtoBuffModifyNotify struct0_14 = new S1BattleProtoBuffModifyNotify();
                // Same 2^53 limit as in 10013 for player_uid and buff_uid, which are carried
                // through double.
                struct0_14.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                struct0_14.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
                struct0_14.buff_tid = (uint)Convert.ToDouble(body["buff_tid"]); 
                struct0_14.buff_level = (uint)Convert.ToDouble(body["buff_level"]); 
                struct0_14.buff_visible = (byte)Convert.ToDouble(body["buff_visible"]); 
                struct0_14.buff_max_time = (float)Convert.ToDouble(body["buff_max_time"]); 
                struct0_14.buff_left_time = (float)Convert.ToDouble(body["buff_left_time"]); 
                struct0_14.update_progress = (byte)Convert.ToDouble(body["update_progress"]); 
                struct0_14.msg_params = Convert.ToString(body["msg_params"]); 
            ByteBuffer readBuffer14 = new ByteBuffer();
            struct0_14.Pack(readBuffer14);
            return readBuffer14;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProtoBuffDelNotify)
        {
             S1BattleProtoBuffDelNotify struct0_15 = new S1BattleProtoBuffDelNotify();
                // Same 2^53 limit for both ulong ids as in 10013.
                struct0_15.player_uid = (ulong)Convert.ToDouble(body["player_uid"]); 
                struct0_15.buff_uid = (ulong)Convert.ToDouble(body["buff_uid"]); 
            ByteBuffer readBuffer15 = new ByteBuffer();
            struct0_15.Pack(readBuffer15);
            return readBuffer15;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientAirplaneStatusInfo)
        {
             S1BattleProto2022AirplaneStatusNotify struct0_16 = new S1BattleProto2022AirplaneStatusNotify();
                struct0_16.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                struct0_16.isFire = (byte)Convert.ToDouble(body["isFire"]); 
                struct0_16.leftForbidTime = (int)Convert.ToDouble(body["leftForbidTime"]); 
                struct0_16.autoPayForFireTime = (byte)Convert.ToDouble(body["autoPayForFireTime"]); 
                struct0_16.leftFreeFireTime = (int)Convert.ToDouble(body["leftFreeFireTime"]); 
                struct0_16.canCallAirSupport = (short)Convert.ToDouble(body["canCallAirSupport"]); 
                struct0_16.costForThisTime = (short)Convert.ToDouble(body["costForThisTime"]); 
                struct0_16.curBullet = (short)Convert.ToDouble(body["curBullet"]); 
                struct0_16.maxBullet = (ushort)Convert.ToDouble(body["maxBullet"]); 
                struct0_16.usedSupportCount = (ushort)Convert.ToDouble(body["usedSupportCount"]); 
                struct0_16.costPerSecond = (ushort)Convert.ToDouble(body["costPerSecond"]); 
                struct0_16.dmg = (uint)Convert.ToDouble(body["dmg"]); 
                struct0_16.leftFireTimeToMax = (int)Convert.ToDouble(body["leftFireTimeToMax"]); 
                struct0_16.oneSupportTimeMax = (int)Convert.ToDouble(body["oneSupportTimeMax"]); 
                struct0_16.shooterOffLeftTime = (int)Convert.ToDouble(body["shooterOffLeftTime"]); 
                struct0_16.laserCounterProgress = (ushort)Convert.ToDouble(body["laserCounterProgress"]); 
                struct0_16.laserCounterProgressLimit = (ushort)Convert.ToDouble(body["laserCounterProgressLimit"]); 
                struct0_16.laserDetectDifficultyLevel = (byte)Convert.ToDouble(body["laserDetectDifficultyLevel"]); 
                struct0_16.laserLockShooterCnt = (byte)Convert.ToDouble(body["laserLockShooterCnt"]); 
                struct0_16.laserLockShooterLeftTime = (ushort)Convert.ToDouble(body["laserLockShooterLeftTime"]); 
                struct0_16.laserLockShooterTriggerFixCnt = (byte)Convert.ToDouble(body["laserLockShooterTriggerFixCnt"]); 
                struct0_16.isLaserTrigger = (byte)Convert.ToDouble(body["isLaserTrigger"]); 
            ByteBuffer readBuffer16 = new ByteBuffer();
            struct0_16.Pack(readBuffer16);
            return readBuffer16;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022HeroDeployModeInfoNotify)
        {
             S1BattleProto2022HeroDeployModeInfoNotify struct0_17 = new S1BattleProto2022HeroDeployModeInfoNotify();
                struct0_17.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                struct0_17.deployState = (byte)Convert.ToDouble(body["deployState"]); 
                struct0_17.canDeployment = (short)Convert.ToDouble(body["canDeployment"]); 
                struct0_17.loadingTime = (float)Convert.ToDouble(body["loadingTime"]); 
                struct0_17.loadingMaxTime = (float)Convert.ToDouble(body["loadingMaxTime"]); 
                struct0_17.maxSnipeBullet = (ushort)Convert.ToDouble(body["maxSnipeBullet"]); 
                struct0_17.snipeHitBullet = (ushort)Convert.ToDouble(body["snipeHitBullet"]); 
            ByteBuffer readBuffer17 = new ByteBuffer();
            struct0_17.Pack(readBuffer17);
            return readBuffer17;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022GuardSpecialMechanismInfoNotify)
        {
             S1BattleProto2022GuardSpecialMechanismInfoNotify struct0_18 = new S1BattleProto2022GuardSpecialMechanismInfoNotify();
                struct0_18.robotid = (byte)Convert.ToDouble(body["robotid"]); 
                struct0_18.formType = (byte)Convert.ToDouble(body["formType"]); 
                struct0_18.isInFormTypeCd = (byte)Convert.ToDouble(body["isInFormTypeCd"]); 
                struct0_18.formTypeLevel = (byte)Convert.ToDouble(body["formTypeLevel"]); 
                struct0_18.atkTypeHightLevelUseTime = (byte)Convert.ToDouble(body["atkTypeHightLevelUseTime"]); 
                struct0_18.deffenseTypeHightLevelUseTime = (byte)Convert.ToDouble(body["deffenseTypeHightLevelUseTime"]); 
                struct0_18.moveTypeHightLevelUseTime = (byte)Convert.ToDouble(body["moveTypeHightLevelUseTime"]); 
            ByteBuffer readBuffer18 = new ByteBuffer();
            struct0_18.Pack(readBuffer18);
            return readBuffer18;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientServerRobotsBattleInfoSync)
        {
             S1BattleProto2023ClientServerRobotsBattleInfoSync struct0_19 = new S1BattleProto2023ClientServerRobotsBattleInfoSync();
                    LuaTable RobotsBattleInfoSyncDatas0_20 = (LuaTable)body["RobotsBattleInfoSyncDatas"];
                    int cntRobotsBattleInfoSyncDatas = 0;
                    // The loop variable is object, so each entry is cast to LuaTable at every
                    // lookup. A non-table entry throws at its first lookup.
                    foreach (object idx in RobotsBattleInfoSyncDatas0_20.Values)
                    {
                        // Same add-then-index pattern: the counter equals the index of the element
                        // just added until it is advanced at the end of the pass.
                        struct0_19.RobotsBattleInfoSyncDatas.Add(new S1BattleProto2023ClientRobotBattleInfo());
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].Robots0id = (byte)Convert.ToDouble(((LuaTable)idx)["Robots0id"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BattleState = (byte)Convert.ToDouble(((LuaTable)idx)["BattleState"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteHeal = (byte)Convert.ToDouble(((LuaTable)idx)["CanRemoteHeal"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteExchangeSmallBullet = (byte)Convert.ToDouble(((LuaTable)idx)["CanRemoteExchangeSmallBullet"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].CanRemoteExchangeBigBullet = (byte)Convert.ToDouble(((LuaTable)idx)["CanRemoteExchangeBigBullet"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].RemaindBuyRevivalCount = (byte)Convert.ToDouble(((LuaTable)idx)["RemaindBuyRevivalCount"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BuyRevivalPrice = (int)Convert.ToDouble(((LuaTable)idx)["BuyRevivalPrice"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].BattleStateCountDown = (float)Convert.ToDouble(((LuaTable)idx)["BattleStateCountDown"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].IsOnHpPoint = (byte)Convert.ToDouble(((LuaTable)idx)["IsOnHpPoint"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].ChassisPowerCtrl = (byte)Convert.ToDouble(((LuaTable)idx)["ChassisPowerCtrl"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].GimbalPowerCtrl = (byte)Convert.ToDouble(((LuaTable)idx)["GimbalPowerCtrl"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].ShooterPowerCtrl = (byte)Convert.ToDouble(((LuaTable)idx)["ShooterPowerCtrl"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isOccupiedFort = (byte)Convert.ToDouble(((LuaTable)idx)["isOccupiedFort"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isGaussianBlur = (byte)Convert.ToDouble(((LuaTable)idx)["isGaussianBlur"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isAtExchangeRFID = (byte)Convert.ToDouble(((LuaTable)idx)["isAtExchangeRFID"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].shootSpeedExceededLockTime = (short)Convert.ToDouble(((LuaTable)idx)["shootSpeedExceededLockTime"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisExceededLockTime = (short)Convert.ToDouble(((LuaTable)idx)["chassisExceededLockTime"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].heatExceededLock = (byte)Convert.ToDouble(((LuaTable)idx)["heatExceededLock"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisWeakState = (byte)Convert.ToDouble(((LuaTable)idx)["chassisWeakState"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].blindTimeByMissile = (ushort)Convert.ToDouble(((LuaTable)idx)["blindTimeByMissile"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isOnSupplyBulletArea = (byte)Convert.ToDouble(((LuaTable)idx)["isOnSupplyBulletArea"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].hpWeakState = (byte)Convert.ToDouble(((LuaTable)idx)["hpWeakState"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].reviveSpeedUp = (byte)Convert.ToDouble(((LuaTable)idx)["reviveSpeedUp"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].chassisEnergyLimit = (int)Convert.ToDouble(((LuaTable)idx)["chassisEnergyLimit"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].initialChassisEnergy = (int)Convert.ToDouble(((LuaTable)idx)["initialChassisEnergy"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].rebuildProgress = (ushort)Convert.ToDouble(((LuaTable)idx)["rebuildProgress"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].rebuildProgressMaxInTeam = (ushort)Convert.ToDouble(((LuaTable)idx)["rebuildProgressMaxInTeam"]);
                        struct0_19.RobotsBattleInfoSyncDatas[cntRobotsBattleInfoSyncDatas].isCharging = (byte)Convert.ToDouble(((LuaTable)idx)["isCharging"]);
                        cntRobotsBattleInfoSyncDatas++;
                    }
                // RobotsNum is set after the list and independently of it; the script supplies
                // both.
                struct0_19.RobotsNum = (byte)Convert.ToDouble(body["RobotsNum"]); 
            ByteBuffer readBuffer19 = new ByteBuffer();
            struct0_19.Pack(readBuffer19);
            return readBuffer19;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientTeamSupplyInfoSync)
        {
             S1BattleProto2023ClientTeamSupplyInfoSync struct0_20 = new S1BattleProto2023ClientTeamSupplyInfoSync();
                struct0_20.Teamid = (byte)Convert.ToDouble(body["Teamid"]); 
                struct0_20.ExchangeSmallBulletPackageCount = (byte)Convert.ToDouble(body["ExchangeSmallBulletPackageCount"]); 
                struct0_20.ExchangeBigBulletPackageCount = (byte)Convert.ToDouble(body["ExchangeBigBulletPackageCount"]); 
                struct0_20.ExchangeRemoteHealCount = (byte)Convert.ToDouble(body["ExchangeRemoteHealCount"]); 
                struct0_20.SentryRemainRevivalCount = (byte)Convert.ToDouble(body["SentryRemainRevivalCount"]); 
                struct0_20.SmallBulletPackageUnitPrice = (float)Convert.ToDouble(body["SmallBulletPackageUnitPrice"]); 
                struct0_20.BigBulletPackageUnitPrice = (float)Convert.ToDouble(body["BigBulletPackageUnitPrice"]); 
                struct0_20.BigBulletUnitPrice = (float)Convert.ToDouble(body["BigBulletUnitPrice"]); 
                struct0_20.SmallBulletUnitPrice = (float)Convert.ToDouble(body["SmallBulletUnitPrice"]); 
                struct0_20.CurrentRemoteHealPrice = (float)Convert.ToDouble(body["CurrentRemoteHealPrice"]); 
                struct0_20.SentryControlPrice = (float)Convert.ToDouble(body["SentryControlPrice"]); 
                struct0_20.SmallBulletPackageBulletNum = (int)Convert.ToDouble(body["SmallBulletPackageBulletNum"]); 
                struct0_20.BigBulletPackageBulletNum = (int)Convert.ToDouble(body["BigBulletPackageBulletNum"]); 
            ByteBuffer readBuffer20 = new ByteBuffer();
            struct0_20.Pack(readBuffer20);
            return readBuffer20;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientTeamControlZoneInfoSync)
        {
             S1BattleProto2023ClientTeamControlZoneInfoSync struct0_21 = new S1BattleProto2023ClientTeamControlZoneInfoSync();
                struct0_21.IsEffective = (byte)Convert.ToDouble(body["IsEffective"]); 
                struct0_21.RedOccupyRate = (float)Convert.ToDouble(body["RedOccupyRate"]); 
                struct0_21.BlueOccupyRate = (float)Convert.ToDouble(body["BlueOccupyRate"]); 
                struct0_21.IsContention = (byte)Convert.ToDouble(body["IsContention"]); 
                struct0_21.RedOccupyTotalTime = (float)Convert.ToDouble(body["RedOccupyTotalTime"]); 
                struct0_21.BlueOccupyTotalTime = (float)Convert.ToDouble(body["BlueOccupyTotalTime"]); 
                struct0_21.RedOutpostSpeed = (float)Convert.ToDouble(body["RedOutpostSpeed"]); 
                struct0_21.BlueOutpostSpeed = (float)Convert.ToDouble(body["BlueOutpostSpeed"]); 
            ByteBuffer readBuffer21 = new ByteBuffer();
            struct0_21.Pack(readBuffer21);
            return readBuffer21;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRaderInfoToClient)
        {
             S1BattleProto2022ClientRaderInfoToClient struct0_22 = new S1BattleProto2022ClientRaderInfoToClient();
                struct0_22.TargetRobotId = (ushort)Convert.ToDouble(body["TargetRobotId"]); 
                struct0_22.TargetPosX = (float)Convert.ToDouble(body["TargetPosX"]); 
                struct0_22.TargetPosY = (float)Convert.ToDouble(body["TargetPosY"]); 
                struct0_22.TorwardAngle = (float)Convert.ToDouble(body["TorwardAngle"]); 
                struct0_22.IsHighLight = (byte)Convert.ToDouble(body["IsHighLight"]); 
                struct0_22.IsShow = (byte)Convert.ToDouble(body["IsShow"]); 
                struct0_22.MarkProcess = (float)Convert.ToDouble(body["MarkProcess"]); 
                struct0_22.IsMarkFriend = (byte)Convert.ToDouble(body["IsMarkFriend"]); 
            ByteBuffer readBuffer22 = new ByteBuffer();
            struct0_22.Pack(readBuffer22);
            return readBuffer22;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientExchangeProStateNotify)
        {
             S1BattleProto2022ClientExchangeProStateNotify struct0_23 = new S1BattleProto2022ClientExchangeProStateNotify();
                struct0_23.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                struct0_23.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                struct0_23.exchange_level = (byte)Convert.ToDouble(body["exchange_level"]); 
                struct0_23.IrState = (byte)Convert.ToDouble(body["IrState"]); 
                struct0_23.IR1 = (byte)Convert.ToDouble(body["IR1"]); 
                struct0_23.IR2 = (byte)Convert.ToDouble(body["IR2"]); 
                struct0_23.x = (float)Convert.ToDouble(body["x"]); 
                struct0_23.y = (float)Convert.ToDouble(body["y"]); 
                struct0_23.z = (float)Convert.ToDouble(body["z"]); 
                struct0_23.pitch = (float)Convert.ToDouble(body["pitch"]); 
                struct0_23.roll = (float)Convert.ToDouble(body["roll"]); 
                struct0_23.yaw = (float)Convert.ToDouble(body["yaw"]); 
                struct0_23.error_code = (byte)Convert.ToDouble(body["error_code"]); 
                struct0_23.gold_count = (byte)Convert.ToDouble(body["gold_count"]); 
                struct0_23.silver_count = (byte)Convert.ToDouble(body["silver_count"]); 
                struct0_23.state = (byte)Convert.ToDouble(body["state"]); 
                struct0_23.mineral_rfid_state = (byte)Convert.ToDouble(body["mineral_rfid_state"]); 
                struct0_23.coins_exchange = (int)Convert.ToDouble(body["coins_exchange"]); 
                struct0_23.coins_add_rate = (float)Convert.ToDouble(body["coins_add_rate"]); 
                struct0_23.engineer_level = (byte)Convert.ToDouble(body["engineer_level"]); 
            ByteBuffer readBuffer23 = new ByteBuffer();
            struct0_23.Pack(readBuffer23);
            return readBuffer23;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClienTechCoreStateNotify)
        {
             S1BattleProto2022ClienTechCoreStateNotify struct0_24 = new S1BattleProto2022ClienTechCoreStateNotify();
                struct0_24.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                struct0_24.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                struct0_24.techcore_level = (byte)Convert.ToDouble(body["techcore_level"]); 
                struct0_24.max_level = (byte)Convert.ToDouble(body["max_level"]); 
                struct0_24.can_exchange_levels = (byte)Convert.ToDouble(body["can_exchange_levels"]); 
                struct0_24.x = (float)Convert.ToDouble(body["x"]); 
                struct0_24.y = (float)Convert.ToDouble(body["y"]); 
                struct0_24.z = (float)Convert.ToDouble(body["z"]); 
                struct0_24.pitch = (float)Convert.ToDouble(body["pitch"]); 
                struct0_24.roll = (float)Convert.ToDouble(body["roll"]); 
                struct0_24.yaw = (float)Convert.ToDouble(body["yaw"]); 
                struct0_24.position_uid = (ushort)Convert.ToDouble(body["position_uid"]); 
                struct0_24.state = (byte)Convert.ToDouble(body["state"]); 
                struct0_24.putin_state = (byte)Convert.ToDouble(body["putin_state"]); 
                struct0_24.move_state = (byte)Convert.ToDouble(body["move_state"]); 
                struct0_24.rotate_state = (byte)Convert.ToDouble(body["rotate_state"]); 
                struct0_24.be_robbed = (byte)Convert.ToDouble(body["be_robbed"]); 
                struct0_24.is_assembly_area = (byte)Convert.ToDouble(body["is_assembly_area"]); 
                struct0_24.leave_assembly_countdown = (ushort)Convert.ToDouble(body["leave_assembly_countdown"]); 
                struct0_24.fix_timegap_both_complete = (ushort)Convert.ToDouble(body["fix_timegap_both_complete"]); 
                struct0_24.left_timegap_both_complete = (ushort)Convert.ToDouble(body["left_timegap_both_complete"]); 
                struct0_24.fix_exchange_time_in_max_level = (ushort)Convert.ToDouble(body["fix_exchange_time_in_max_level"]); 
                struct0_24.left_time_in_max_level = (ushort)Convert.ToDouble(body["left_time_in_max_level"]); 
                struct0_24.left_buffer_time_to_be_robbed = (ushort)Convert.ToDouble(body["left_buffer_time_to_be_robbed"]); 
                struct0_24.fix_buffer_time_to_be_robbed = (ushort)Convert.ToDouble(body["fix_buffer_time_to_be_robbed"]); 
                struct0_24.success_times_for_lv1 = (byte)Convert.ToDouble(body["success_times_for_lv1"]); 
                struct0_24.success_times_for_lv2 = (byte)Convert.ToDouble(body["success_times_for_lv2"]); 
                struct0_24.success_times_for_lv3 = (byte)Convert.ToDouble(body["success_times_for_lv3"]); 
                struct0_24.success_times_for_lv4 = (byte)Convert.ToDouble(body["success_times_for_lv4"]); 
                struct0_24.magnet_current = (ushort)Convert.ToDouble(body["magnet_current"]); 
                struct0_24.move_compensation_motor_temperature = (byte)Convert.ToDouble(body["move_compensation_motor_temperature"]); 
                struct0_24.rotation_compensation_motor_temperature = (byte)Convert.ToDouble(body["rotation_compensation_motor_temperature"]); 
                struct0_24.magnet_is_open = (byte)Convert.ToDouble(body["magnet_is_open"]); 
                struct0_24.is_exchanging = (byte)Convert.ToDouble(body["is_exchanging"]); 
                struct0_24.left_time_step1_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step1_for_cooperate"]); 
                struct0_24.left_time_step2_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step2_for_cooperate"]); 
                struct0_24.left_time_step3_for_cooperate = (ushort)Convert.ToDouble(body["left_time_step3_for_cooperate"]); 
                struct0_24.fix_sync_time_fo_cooperate = (ushort)Convert.ToDouble(body["fix_sync_time_fo_cooperate"]); 
                struct0_24.left_penalty_time_to_start_cooperate = (int)Convert.ToDouble(body["left_penalty_time_to_start_cooperate"]); 
                struct0_24.is_enemy_not_ready_to_coopertate = (byte)Convert.ToDouble(body["is_enemy_not_ready_to_coopertate"]); 
                struct0_24.cooperate_soft_stop_duration = (byte)Convert.ToDouble(body["cooperate_soft_stop_duration"]); 
                struct0_24.cooperate_soft_stop_duration_max = (byte)Convert.ToDouble(body["cooperate_soft_stop_duration_max"]); 
                struct0_24.error_code = (ushort)Convert.ToDouble(body["error_code"]); 
            ByteBuffer readBuffer24 = new ByteBuffer();
            struct0_24.Pack(readBuffer24);
            return readBuffer24;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientHitRuneInfoSync)
        {
             S1BattleProto2022ClientHitRuneInfoSync struct0_25 = new S1BattleProto2022ClientHitRuneInfoSync();
                struct0_25.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                struct0_25.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                struct0_25.IsCanHit = (byte)Convert.ToDouble(body["IsCanHit"]); 
                struct0_25.TotalRingNumber = (byte)Convert.ToDouble(body["TotalRingNumber"]); 
                struct0_25.CurTargetArm = (byte)Convert.ToDouble(body["CurTargetArm"]); 
                struct0_25.CurTargetGroup = (byte)Convert.ToDouble(body["CurTargetGroup"]); 
                struct0_25.AverageRing = (byte)Convert.ToDouble(body["AverageRing"]); 
                struct0_25.HitArmorCnt = (byte)Convert.ToDouble(body["HitArmorCnt"]); 
                    LuaTable RingNumber0_26 = (LuaTable)body["RingNumber"];
                // ListCnt is read from the script, not counted from RingNumber. The script must
                // keep it equal to the number of entries it sends.
                struct0_25.ListCnt = (byte)Convert.ToDouble(body["ListCnt"]); 
                // Ring numbers are appended in Values enumeration order, and that order decides
                // their positions in the packed list.
                foreach (object idx in RingNumber0_26.Values)
                {
                    struct0_25.RingNumber.Add((byte)Convert.ToDouble(idx));
                }
            ByteBuffer readBuffer25 = new ByteBuffer();
            struct0_25.Pack(readBuffer25);
            return readBuffer25;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientServerMapSync)
        {
             S1BattleProto2022ClientServerMapSync struct0_26 = new S1BattleProto2022ClientServerMapSync();
                    LuaTable robotidList0_27 = (LuaTable)body["robotidList"];
                struct0_26.yaw_offset = (float)Convert.ToDouble(body["yaw_offset"]); 
                struct0_26.anchor_mask = (byte)Convert.ToDouble(body["anchor_mask"]); 
                // robotidListLen comes from the script separately from the robotidList entries
                // added below.
                struct0_26.robotidListLen = (byte)Convert.ToDouble(body["robotidListLen"]); 
                int cntrobotidList = 0;
                // Each value must be a table with joinstate, isAlive, x, y and yaw. A missing key
                // packs as 0, but a non-table entry throws InvalidCastException.
                foreach (LuaTable idx in robotidList0_27.Values)
                {
                    struct0_26.robotidList.Add(new S1BattleProto2022ClientRobotMapData());
                    struct0_26.robotidList[cntrobotidList].joinstate = (byte)Convert.ToDouble(idx["joinstate"]); 
                    struct0_26.robotidList[cntrobotidList].isAlive = (byte)Convert.ToDouble(idx["isAlive"]); 
                    struct0_26.robotidList[cntrobotidList].x = (float)Convert.ToDouble(idx["x"]); 
                    struct0_26.robotidList[cntrobotidList].y = (float)Convert.ToDouble(idx["y"]); 
                    struct0_26.robotidList[cntrobotidList].yaw = (float)Convert.ToDouble(idx["yaw"]); 
                    cntrobotidList++;
                }
            ByteBuffer readBuffer26 = new ByteBuffer();
            struct0_26.Pack(readBuffer26);
            return readBuffer26;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientBaseRobotDevStatusSyncData)
        {
             S1BattleProto2022ClientBaseRobotDevStatusSyncData struct0_27 = new S1BattleProto2022ClientBaseRobotDevStatusSyncData();
                // BaseRobotDevStatusListLen comes from the script, not from the list filled below.
                struct0_27.BaseRobotDevStatusListLen = (byte)Convert.ToDouble(body["BaseRobotDevStatusListLen"]); 
                    LuaTable BaseRobotDevStatusList0_28 = (LuaTable)body["BaseRobotDevStatusList"];
                int cntBaseRobotDevStatusList = 0;
                // Same add-then-index pattern as in 10056. The counter is advanced only after the
                // last member of the entry is set.
                foreach (LuaTable idx in BaseRobotDevStatusList0_28.Values)
                {
                    struct0_27.BaseRobotDevStatusList.Add(new S1BattleProto2022ClientBaseRobotDevStatus());
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].ShellStatus = (byte)Convert.ToDouble(idx["ShellStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].Online = (byte)Convert.ToDouble(idx["Online"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartTargetPosition = (short)Convert.ToDouble(idx["DartTargetPosition"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartTargetIsInplace = (byte)Convert.ToDouble(idx["DartTargetIsInplace"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellOneSensorStatus = (byte)Convert.ToDouble(idx["BaseShellOneSensorStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellTwoSensorStatus = (byte)Convert.ToDouble(idx["BaseShellTwoSensorStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellThreeSensorStatus = (byte)Convert.ToDouble(idx["BaseShellThreeSensorStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardSensorStatus = (byte)Convert.ToDouble(idx["BaseDartboardSensorStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneBlockStatus = (byte)Convert.ToDouble(idx["BaseShellMotoOneBlockStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOnlineStatus = (byte)Convert.ToDouble(idx["BaseShellMotoOneOnlineStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoBlockStatus = (byte)Convert.ToDouble(idx["BaseShellMotoTwoBlockStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOnlineStatus = (byte)Convert.ToDouble(idx["BaseShellMotoTwoOnlineStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeBlockStatus = (byte)Convert.ToDouble(idx["BaseShellMotoThreeBlockStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOnlineStatus = (byte)Convert.ToDouble(idx["BaseShellMotoThreeOnlineStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMotoBlockStatus = (byte)Convert.ToDouble(idx["BaseDartboardMotoBlockStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMotoOnlineStatus = (byte)Convert.ToDouble(idx["BaseDartboardMotoOnlineStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellSelfcheckStatus = (byte)Convert.ToDouble(idx["BaseShellSelfcheckStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardSelfcheckStatus = (byte)Convert.ToDouble(idx["BaseDartboardSelfcheckStatus"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellCloseTimeout = (byte)Convert.ToDouble(idx["BaseShellCloseTimeout"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartboardMoveTimeout = (byte)Convert.ToDouble(idx["BaseDartboardMoveTimeout"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellOpenTimeout = (byte)Convert.ToDouble(idx["BaseShellOpenTimeout"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartBoardIROnline = (byte)Convert.ToDouble(idx["DartBoardIROnline"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartBoard_BrokenErr = (byte)Convert.ToDouble(idx["DartBoard_BrokenErr"]); 
                    // IRledStatusLeft and IRledStatusRight are uint. Any value from 0 to
                    // 4294967295 fits in a double exactly, so each passes through unchanged.
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].IRledStatusLeft = (uint)Convert.ToDouble(idx["IRledStatusLeft"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].IRledStatusRight = (uint)Convert.ToDouble(idx["IRledStatusRight"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverHeat = (byte)Convert.ToDouble(idx["BaseShellMotoOneOverHeat"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverHeat = (byte)Convert.ToDouble(idx["BaseShellMotoTwoOverHeat"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverHeat = (byte)Convert.ToDouble(idx["BaseShellMotoThreeOverHeat"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverHeat = (byte)Convert.ToDouble(idx["BaseDartBoardMotoOverHeat"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverCurrent = (byte)Convert.ToDouble(idx["BaseShellMotoOneOverCurrent"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverCurrent = (byte)Convert.ToDouble(idx["BaseShellMotoTwoOverCurrent"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverCurrent = (byte)Convert.ToDouble(idx["BaseShellMotoThreeOverCurrent"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverCurrent = (byte)Convert.ToDouble(idx["BaseDartBoardMotoOverCurrent"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoOneOverSpeed = (byte)Convert.ToDouble(idx["BaseShellMotoOneOverSpeed"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoTwoOverSpeed = (byte)Convert.ToDouble(idx["BaseShellMotoTwoOverSpeed"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseShellMotoThreeOverSpeed = (byte)Convert.ToDouble(idx["BaseShellMotoThreeOverSpeed"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].BaseDartBoardMotoOverSpeed = (byte)Convert.ToDouble(idx["BaseDartBoardMotoOverSpeed"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartboardServoError = (byte)Convert.ToDouble(idx["DartboardServoError"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].NtpTimeStampError = (byte)Convert.ToDouble(idx["NtpTimeStampError"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].LedCurrentError = (byte)Convert.ToDouble(idx["LedCurrentError"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].DartboardServoErrorcode = (ushort)Convert.ToDouble(idx["DartboardServoErrorcode"]); 
                    struct0_27.BaseRobotDevStatusList[cntBaseRobotDevStatusList].HeartBeatLossRateError = (byte)Convert.ToDouble(idx["HeartBeatLossRateError"]); 
                    cntBaseRobotDevStatusList++;
                }
            ByteBuffer readBuffer27 = new ByteBuffer();
            struct0_27.Pack(readBuffer27);
            return readBuffer27;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022GripperStateNotify)
        {
             S1BattleProto2022GripperStateNotify struct0_28 = new S1BattleProto2022GripperStateNotify();
                struct0_28.IsConnect = (byte)Convert.ToDouble(body["IsConnect"]); 
                // Each of the three length members is set from the script next to its list, not
                // counted from it.
                struct0_28.IsHasMineralsListLen = (byte)Convert.ToDouble(body["IsHasMineralsListLen"]); 
                    LuaTable IsHasMineralsList0_29 = (LuaTable)body["IsHasMineralsList"];
                // Appended in Values enumeration order. A missing list is null and throws at
                // .Values.
                foreach (object idx in IsHasMineralsList0_29.Values)
                {
                    struct0_28.IsHasMineralsList.Add((byte)Convert.ToDouble(idx));
                }
                struct0_28.ErrorsListLen = (byte)Convert.ToDouble(body["ErrorsListLen"]); 
                    LuaTable ErrorsList0_30 = (LuaTable)body["ErrorsList"];
                foreach (object idx in ErrorsList0_30.Values)
                {
                    struct0_28.ErrorsList.Add((byte)Convert.ToDouble(idx));
                }
                struct0_28.GrippersStatesListLen = (byte)Convert.ToDouble(body["GrippersStatesListLen"]); 
                    LuaTable GripperStates0_31 = (LuaTable)body["GripperStates"];
                foreach (object idx in GripperStates0_31.Values)
                {
                    struct0_28.GripperStates.Add((byte)Convert.ToDouble(idx));
                }
            ByteBuffer readBuffer28 = new ByteBuffer();
            struct0_28.Pack(readBuffer28);
            return readBuffer28;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientMineralInfoSync)
        {
             S1BattleProto2022ClientMineralInfoSync struct0_29 = new S1BattleProto2022ClientMineralInfoSync();
                struct0_29.IsRedConnect = (byte)Convert.ToDouble(body["IsRedConnect"]); 
                struct0_29.IsBlueConnect = (byte)Convert.ToDouble(body["IsBlueConnect"]); 
                struct0_29.RedGoldCount = (byte)Convert.ToDouble(body["RedGoldCount"]); 
                struct0_29.RedSilverCount = (byte)Convert.ToDouble(body["RedSilverCount"]); 
                struct0_29.BlueGoldCount = (byte)Convert.ToDouble(body["BlueGoldCount"]); 
                struct0_29.BlueSilverCount = (byte)Convert.ToDouble(body["BlueSilverCount"]); 
                // Both infrared length members come from the script and are not checked against
                // RedInfraredState or BlueInfraredState.
                struct0_29.RedInfraredStateListLen = (byte)Convert.ToDouble(body["RedInfraredStateListLen"]); 
                struct0_29.BlueInfraredStateListLen = (byte)Convert.ToDouble(body["BlueInfraredStateListLen"]); 
                    LuaTable RedInfraredState0_32 = (LuaTable)body["RedInfraredState"];
                foreach (object idx in RedInfraredState0_32.Values)
                {
                    struct0_29.RedInfraredState.Add((byte)Convert.ToDouble(idx));
                }
                    LuaTable BlueInfraredState0_33 = (LuaTable)body["BlueInfraredState"];
                foreach (object idx in BlueInfraredState0_33.Values)
                {
                    struct0_29.BlueInfraredState.Add((byte)Convert.ToDouble(idx));
                }
            ByteBuffer readBuffer29 = new ByteBuffer();
            struct0_29.Pack(readBuffer29);
            return readBuffer29;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientFlycatStatusSync)
        {
             S1BattleProto2022ClientFlycatStatusSync struct0_30 = new S1BattleProto2022ClientFlycatStatusSync();
                struct0_30.team_id = (byte)Convert.ToDouble(body["team_id"]); 
                struct0_30.online = (byte)Convert.ToDouble(body["online"]); 
                struct0_30.sys_state = (byte)Convert.ToDouble(body["sys_state"]); 
                struct0_30.ctrl_state = (byte)Convert.ToDouble(body["ctrl_state"]); 
                struct0_30.work_state = (byte)Convert.ToDouble(body["work_state"]); 
                struct0_30.battery = (byte)Convert.ToDouble(body["battery"]); 
                struct0_30.motor_one_online_error = (byte)Convert.ToDouble(body["motor_one_online_error"]); 
                struct0_30.motor_two_online_error = (byte)Convert.ToDouble(body["motor_two_online_error"]); 
                struct0_30.motor_one_overheat_error = (byte)Convert.ToDouble(body["motor_one_overheat_error"]); 
                struct0_30.motor_two_overheat_error = (byte)Convert.ToDouble(body["motor_two_overheat_error"]); 
                struct0_30.low_battery_warning = (byte)Convert.ToDouble(body["low_battery_warning"]); 
                struct0_30.low_battery_warning_threshold = (byte)Convert.ToDouble(body["low_battery_warning_threshold"]); 
                struct0_30.battery_renew_threshold = (byte)Convert.ToDouble(body["battery_renew_threshold"]); 
            ByteBuffer readBuffer30 = new ByteBuffer();
            struct0_30.Pack(readBuffer30);
            return readBuffer30;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientOutpostDeviceStatusSync)
        {
             S1BattleProto2022ClientOutpostDeviceStatusSync struct0_31 = new S1BattleProto2022ClientOutpostDeviceStatusSync();
                struct0_31.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                struct0_31.online = (byte)Convert.ToDouble(body["online"]); 
                struct0_31.status_code = (byte)Convert.ToDouble(body["status_code"]); 
                // cur_temperature is an int member, so negative readings pass; -3.6 becomes -3.
                struct0_31.cur_temperature = (int)Convert.ToDouble(body["cur_temperature"]); 
                struct0_31.temperature_warning = (byte)Convert.ToDouble(body["temperature_warning"]); 
                // spin_speed_ratio is a float narrowed from double and keeps about seven
                // significant digits.
                struct0_31.spin_speed_ratio = (float)Convert.ToDouble(body["spin_speed_ratio"]); 
                struct0_31.dart_board_ir_online = (byte)Convert.ToDouble(body["dart_board_ir_online"]); 
                struct0_31.motor_speedover_warning = (byte)Convert.ToDouble(body["motor_speedover_warning"]); 
                struct0_31.dart_board_broken_err = (byte)Convert.ToDouble(body["dart_board_broken_err"]); 
                struct0_31.irled_status_left = (uint)Convert.ToDouble(body["irled_status_left"]); 
                struct0_31.irled_status_right = (uint)Convert.ToDouble(body["irled_status_right"]); 
                struct0_31.is_magnet_on = (byte)Convert.ToDouble(body["is_magnet_on"]); 
                struct0_31.action_timeout = (byte)Convert.ToDouble(body["action_timeout"]); 
                struct0_31.motor_online = (byte)Convert.ToDouble(body["motor_online"]); 
                struct0_31.motor_current_warning = (byte)Convert.ToDouble(body["motor_current_warning"]); 
                struct0_31.heartbeat_error = (byte)Convert.ToDouble(body["heartbeat_error"]); 
            ByteBuffer readBuffer31 = new ByteBuffer();
            struct0_31.Pack(readBuffer31);
            return readBuffer31;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSupplySync)
        {
             S1BattleProto2022ClientSupplySync struct0_32 = new S1BattleProto2022ClientSupplySync();
                struct0_32.SupplyId = (int)Convert.ToDouble(body["SupplyId"]); 
                struct0_32.Connect = (int)Convert.ToDouble(body["Connect"]); 
                struct0_32.State = (int)Convert.ToDouble(body["State"]); 
                struct0_32.UsableBullets = (int)Convert.ToDouble(body["UsableBullets"]); 
                struct0_32.UsedBullets = (int)Convert.ToDouble(body["UsedBullets"]); 
                struct0_32.ReadyBox = (int)Convert.ToDouble(body["ReadyBox"]); 
                struct0_32.FreedBox = (int)Convert.ToDouble(body["FreedBox"]); 
                struct0_32.Timespan = (float)Convert.ToDouble(body["Timespan"]); 
                struct0_32.NextaddBullets = (int)Convert.ToDouble(body["NextaddBullets"]); 
                struct0_32.MakerRobotid = (int)Convert.ToDouble(body["MakerRobotid"]); 
                struct0_32.MakeBullets = (int)Convert.ToDouble(body["MakeBullets"]); 
                // ErrorCodeArrListLen and RfidRobotIdListLen are taken from the script, not
                // counted from the lists filled below.
                struct0_32.ErrorCodeArrListLen = (int)Convert.ToDouble(body["ErrorCodeArrListLen"]); 
                struct0_32.RfidRobotIdListLen = (int)Convert.ToDouble(body["RfidRobotIdListLen"]); 
                    LuaTable ErrorCodeArrList0_33 = (LuaTable)body["ErrorCodeArrList"];
                // Entries are int, so any whole Lua number within the int range arrives exactly.
                foreach (object idx in ErrorCodeArrList0_33.Values)
                {
                    struct0_32.ErrorCodeArrList.Add((int)Convert.ToDouble(idx));
                }
                    LuaTable RfidRobotIdList0_34 = (LuaTable)body["RfidRobotIdList"];
                foreach (object idx in RfidRobotIdList0_34.Values)
                {
                    struct0_32.RfidRobotIdList.Add((int)Convert.ToDouble(idx));
                }
            ByteBuffer readBuffer32 = new ByteBuffer();
            struct0_32.Pack(readBuffer32);
            return readBuffer32;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022SiloDevStatusSyncData)
        {
             S1BattleProto2022SiloDevStatusSyncData struct0_33 = new S1BattleProto2022SiloDevStatusSyncData();
                // SiloDevStatusSyncDataListLen comes from the script, separately from
                // SiloDevStatusDataList.
                struct0_33.SiloDevStatusSyncDataListLen = (int)Convert.ToDouble(body["SiloDevStatusSyncDataListLen"]); 
                    LuaTable SiloDevStatusDataList0_35 = (LuaTable)body["SiloDevStatusDataList"];
                int cntSiloDevStatusDataList = 0;
                // Each value must be a table. The counter stays aligned with the element just
                // added until the end of the pass.
                foreach (LuaTable idx in SiloDevStatusDataList0_35.Values)
                {
                    struct0_33.SiloDevStatusDataList.Add(new S1BattleProto2022SiloDevStatus());
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].Online = (byte)Convert.ToDouble(idx["Online"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].DoorStatus = (byte)Convert.ToDouble(idx["DoorStatus"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].FloorStatus = (byte)Convert.ToDouble(idx["FloorStatus"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].Speed = (ushort)Convert.ToDouble(idx["Speed"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].Angle = (ushort)Convert.ToDouble(idx["Angle"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].Target = (byte)Convert.ToDouble(idx["Target"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CountdownTime = (float)Convert.ToDouble(idx["CountdownTime"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ShootCheckCountdownTime = (float)Convert.ToDouble(idx["ShootCheckCountdownTime"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].OpenedTimeCount = (int)Convert.ToDouble(idx["OpenedTimeCount"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].IsDetectionWindows = (byte)Convert.ToDouble(idx["IsDetectionWindows"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].MissileCount = (int)Convert.ToDouble(idx["MissileCount"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].IsCanOpen = (byte)Convert.ToDouble(idx["IsCanOpen"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].SiloCooldown = (float)Convert.ToDouble(idx["SiloCooldown"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].SiloErrorCode = (byte)Convert.ToDouble(idx["SiloErrorCode"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].MissileHitCount = (byte)Convert.ToDouble(idx["MissileHitCount"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorUp = (byte)Convert.ToDouble(idx["ErrorGateSensorUp"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorDown = (byte)Convert.ToDouble(idx["ErrorGateSensorDown"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBaseBoardSensor = (byte)Convert.ToDouble(idx["ErrorBaseBoardSensor"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorGateSensorBoth = (byte)Convert.ToDouble(idx["ErrorGateSensorBoth"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorMotorBroken = (byte)Convert.ToDouble(idx["ErrorMotorBroken"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBrakeConstNo = (byte)Convert.ToDouble(idx["ErrorBrakeConstNo"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorBrakeConstYes = (byte)Convert.ToDouble(idx["ErrorBrakeConstYes"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorFacingObstacle = (byte)Convert.ToDouble(idx["ErrorFacingObstacle"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorEmergencyStop = (byte)Convert.ToDouble(idx["ErrorEmergencyStop"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorMotorOverHeat = (byte)Convert.ToDouble(idx["ErrorMotorOverHeat"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorCloseOverTime = (byte)Convert.ToDouble(idx["ErrorCloseOverTime"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].ErrorOpenOverTime = (byte)Convert.ToDouble(idx["ErrorOpenOverTime"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].NextOpenCoolDown = (byte)Convert.ToDouble(idx["NextOpenCoolDown"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].OptionalHitTargets = (byte)Convert.ToDouble(idx["OptionalHitTargets"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasOflineError = (byte)Convert.ToDouble(idx["CamerasOflineError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasMarkError = (byte)Convert.ToDouble(idx["CamerasMarkError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasWorkError = (byte)Convert.ToDouble(idx["CamerasWorkError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasOverHeatError = (byte)Convert.ToDouble(idx["CamerasOverHeatError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamersaNoFrameError = (byte)Convert.ToDouble(idx["CamersaNoFrameError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasFrameRateError = (byte)Convert.ToDouble(idx["CamerasFrameRateError"]); 
                    struct0_33.SiloDevStatusDataList[cntSiloDevStatusDataList].CamerasTimeStamError = (byte)Convert.ToDouble(idx["CamerasTimeStamError"]); 
                    cntSiloDevStatusDataList++;
                }
            ByteBuffer readBuffer33 = new ByteBuffer();
            struct0_33.Pack(readBuffer33);
            return readBuffer33;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientsServerBaseSync)
        {
             S1BattleProto2022ClientsServerBaseSync struct0_34 = new S1BattleProto2022ClientsServerBaseSync();
                // RobotsSyncDatasLen comes from the script; it is not the count of
                // RobotsBaseSyncData entries.
                struct0_34.RobotsSyncDatasLen = (int)Convert.ToDouble(body["RobotsSyncDatasLen"]); 
                    LuaTable RobotsBaseSyncData0_36 = (LuaTable)body["RobotsBaseSyncData"];
                int cntRobotsBaseSyncData = 0;
                // Same add-then-index pattern as in 10056.
                foreach (LuaTable idx in RobotsBaseSyncData0_36.Values)
                {
                    struct0_34.RobotsBaseSyncData.Add(new S1BattleProto2022ClientRobotBaseDataSync());
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].UserId = (ushort)Convert.ToDouble(idx["UserId"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].Id = (byte)Convert.ToDouble(idx["Id"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].Type = (byte)Convert.ToDouble(idx["Type"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].Level = (byte)Convert.ToDouble(idx["Level"]); 
                    // CpuId is uint, which fits in a double exactly, so it passes unchanged as
                    // long as the script sends it as a whole number.
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].CpuId = (uint)Convert.ToDouble(idx["CpuId"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixHp = (int)Convert.ToDouble(idx["FixHp"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPower = (float)Convert.ToDouble(idx["FixPower"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPowerBufferRecoverable = (float)Convert.ToDouble(idx["FixPowerBufferRecoverable"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixPowerBufferUnrecoverable = (float)Convert.ToDouble(idx["FixPowerBufferUnrecoverable"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallSpeed = (float)Convert.ToDouble(idx["FixSmallSpeed"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallFreq = (float)Convert.ToDouble(idx["FixSmallFreq"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergy = (float)Convert.ToDouble(idx["FixSmallHeatEnergy"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergyCoolRate = (float)Convert.ToDouble(idx["FixSmallHeatEnergyCoolRate"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallSpeed2 = (float)Convert.ToDouble(idx["FixSmallSpeed2"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallFreq2 = (float)Convert.ToDouble(idx["FixSmallFreq2"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergy2 = (float)Convert.ToDouble(idx["FixSmallHeatEnergy2"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixSmallHeatEnergyCoolRate2 = (float)Convert.ToDouble(idx["FixSmallHeatEnergyCoolRate2"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigSpeed = (float)Convert.ToDouble(idx["FixBigSpeed"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigFreq = (float)Convert.ToDouble(idx["FixBigFreq"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigHeatEnergy = (float)Convert.ToDouble(idx["FixBigHeatEnergy"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixBigHeatEnergyCoolRate = (float)Convert.ToDouble(idx["FixBigHeatEnergyCoolRate"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].ExpOffer = (float)Convert.ToDouble(idx["ExpOffer"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].CurExpAddRate = (float)Convert.ToDouble(idx["CurExpAddRate"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].CurRebornCd = (int)Convert.ToDouble(idx["CurRebornCd"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixExpUpgradeNeed = (float)Convert.ToDouble(idx["FixExpUpgradeNeed"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixExpAddRate = (float)Convert.ToDouble(idx["FixExpAddRate"]); 
                    struct0_34.RobotsBaseSyncData[cntRobotsBaseSyncData].FixRebornCd = (int)Convert.ToDouble(idx["FixRebornCd"]);
                    cntRobotsBaseSyncData++;
                }
            ByteBuffer readBuffer34 = new ByteBuffer();
            struct0_34.Pack(readBuffer34);
            return readBuffer34;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientGuardInPatrolInfoSync)
        {
             S1BattleProto2023ClientGuardInPatrolInfoSync struct0_35 = new S1BattleProto2023ClientGuardInPatrolInfoSync();
                struct0_35.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                struct0_35.IsCurrentInPatrolArea = (byte)Convert.ToDouble(body["IsCurrentInPatrolArea"]); 
                struct0_35.IsLeavePatrolAreaTimeout = (byte)Convert.ToDouble(body["IsLeavePatrolAreaTimeout"]); 
                struct0_35.LeavePatrolAreaLeftTime = (float)Convert.ToDouble(body["LeavePatrolAreaLeftTime"]); 
                struct0_35.IsCountDownActive = (byte)Convert.ToDouble(body["IsCountDownActive"]); 
            ByteBuffer readBuffer35 = new ByteBuffer();
            struct0_35.Pack(readBuffer35);
            return readBuffer35;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ExchangeProErrorInfoNotify)
        {
             S1BattleProto2023ExchangeProErrorInfoNotify struct0_36 = new S1BattleProto2023ExchangeProErrorInfoNotify();
                struct0_36.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                struct0_36.IsOnline = (byte)Convert.ToDouble(body["IsOnline"]); 
                struct0_36.ArmErrorCode = (ushort)Convert.ToDouble(body["ArmErrorCode"]); 
                struct0_36.RfidErrorCode = (byte)Convert.ToDouble(body["RfidErrorCode"]); 
                struct0_36.RunningState = (byte)Convert.ToDouble(body["RunningState"]); 
                struct0_36.Ir1State = (byte)Convert.ToDouble(body["Ir1State"]); 
                struct0_36.Ir2State = (byte)Convert.ToDouble(body["Ir2State"]); 
                struct0_36.Ir3State = (byte)Convert.ToDouble(body["Ir3State"]); 
                struct0_36.IrErrorCode = (byte)Convert.ToDouble(body["IrErrorCode"]); 
                // Temperature members are signed shorts and hold negative values from -32768 up.
                // -12.9 becomes -12.
                struct0_36.TempAlertVal = (short)Convert.ToDouble(body["TempAlertVal"]); 
                struct0_36.TempRmMotorRoll = (short)Convert.ToDouble(body["TempRmMotorRoll"]); 
                struct0_36.TempRmMotorPitch = (short)Convert.ToDouble(body["TempRmMotorPitch"]); 
                struct0_36.TempRmMotorPush = (short)Convert.ToDouble(body["TempRmMotorPush"]); 
                struct0_36.MotorRollState = (byte)Convert.ToDouble(body["MotorRollState"]); 
                struct0_36.MotorPitchState = (byte)Convert.ToDouble(body["MotorPitchState"]); 
                struct0_36.MotorPushState = (byte)Convert.ToDouble(body["MotorPushState"]); 
                struct0_36.IsSoftwareEmergencyState = (byte)Convert.ToDouble(body["IsSoftwareEmergencyState"]); 
                struct0_36.IsHardwareEmergencyState = (byte)Convert.ToDouble(body["IsHardwareEmergencyState"]); 
            ByteBuffer readBuffer36 = new ByteBuffer();
            struct0_36.Pack(readBuffer36);
            return readBuffer36;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientHitRuneNotifySync)
        {
             S1BattleProto2022ClientHitRuneNotifySync struct0_37 = new S1BattleProto2022ClientHitRuneNotifySync();
                struct0_37.TeamId = (byte)Convert.ToDouble(body["TeamId"]); 
                struct0_37.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                struct0_37.IsCanHit = (byte)Convert.ToDouble(body["IsCanHit"]); 
                struct0_37.CurTarget = (byte)Convert.ToDouble(body["CurTarget"]); 
                struct0_37.CurRingNumber = (byte)Convert.ToDouble(body["CurRingNumber"]); 
            ByteBuffer readBuffer37 = new ByteBuffer();
            struct0_37.Pack(readBuffer37);
            return readBuffer37;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022EnergyStateChangeNotify)
        {
             S1BattleProto2022EnergyStateChangeNotify struct0_38 = new S1BattleProto2022EnergyStateChangeNotify();
                struct0_38.runeId = (byte)Convert.ToDouble(body["runeId"]); 
                struct0_38.state = (byte)Convert.ToDouble(body["state"]); 
                struct0_38.RingSum = (byte)Convert.ToDouble(body["RingSum"]); 
                struct0_38.AtkBuffVal = (ushort)Convert.ToDouble(body["AtkBuffVal"]); 
                struct0_38.DefBuffVal = (byte)Convert.ToDouble(body["DefBuffVal"]); 
                struct0_38.BeforeState = (byte)Convert.ToDouble(body["BeforeState"]); 
                struct0_38.BaseDefBuffVal = (byte)Convert.ToDouble(body["BaseDefBuffVal"]); 
                struct0_38.OutpostDefBuffVal = (byte)Convert.ToDouble(body["OutpostDefBuffVal"]); 
                struct0_38.coolBuffVal = (ushort)Convert.ToDouble(body["coolBuffVal"]); 
                struct0_38.averageRing = (float)Convert.ToDouble(body["averageRing"]); 
                struct0_38.hitArmorCnt = (byte)Convert.ToDouble(body["hitArmorCnt"]); 
                struct0_38.buffDuration = (byte)Convert.ToDouble(body["buffDuration"]); 
            ByteBuffer readBuffer38 = new ByteBuffer();
            struct0_38.Pack(readBuffer38);
            return readBuffer38;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022EnergyStateSync)
        {
             S1BattleProto2022EnergyStateSync struct0_39 = new S1BattleProto2022EnergyStateSync();
                struct0_39.runeId = (byte)Convert.ToDouble(body["runeId"]); 
                struct0_39.connect = (byte)Convert.ToDouble(body["connect"]); 
                struct0_39.state = (byte)Convert.ToDouble(body["state"]); 
                struct0_39.round = (byte)Convert.ToDouble(body["round"]); 
                struct0_39.time = (byte)Convert.ToDouble(body["time"]); 
                struct0_39.error = (byte)Convert.ToDouble(body["error"]); 
                struct0_39.armor0 = (byte)Convert.ToDouble(body["armor0"]); 
                struct0_39.armor1 = (byte)Convert.ToDouble(body["armor1"]); 
                struct0_39.armor2 = (byte)Convert.ToDouble(body["armor2"]); 
                struct0_39.armor3 = (byte)Convert.ToDouble(body["armor3"]); 
                struct0_39.armor4 = (byte)Convert.ToDouble(body["armor4"]); 
                struct0_39.rlogo_state = (byte)Convert.ToDouble(body["rlogo_state"]); 
                struct0_39.motor = (byte)Convert.ToDouble(body["motor"]); 
                struct0_39.activatingCountdown = (byte)Convert.ToDouble(body["activatingCountdown"]); 
                struct0_39.bigRuneCouldCnt = (byte)Convert.ToDouble(body["bigRuneCouldCnt"]); 
                struct0_39.smallRuneCouldCnt = (byte)Convert.ToDouble(body["smallRuneCouldCnt"]); 
                struct0_39.canActivateType = (byte)Convert.ToDouble(body["canActivateType"]); 
                struct0_39.canEnterActivating = (byte)Convert.ToDouble(body["canEnterActivating"]); 
            ByteBuffer readBuffer39 = new ByteBuffer();
            struct0_39.Pack(readBuffer39);
            return readBuffer39;
        }
        // Compares against a named constant from S1ProtoDef instead of a literal, so this branch
        // follows that definition. If the constant ever equals an ID tested earlier, the earlier
        // branch wins.
        if (protoID == S1ProtoDef.ID_S1ProtoTechnicalPauseInfoNotify)
        {
             S1ProtoTechnicalPauseInfoNotify struct0_40 = new S1ProtoTechnicalPauseInfoNotify();
                struct0_40.PauseSide = (byte)Convert.ToDouble(body["PauseSide"]); 
                struct0_40.PauseTimeType = (byte)Convert.ToDouble(body["PauseTimeType"]); 
                struct0_40.RedShortPauseLeftCount = (byte)Convert.ToDouble(body["RedShortPauseLeftCount"]); 
                struct0_40.RedLongPauseLeftCount = (byte)Convert.ToDouble(body["RedLongPauseLeftCount"]); 
                struct0_40.BlueShortPauseLeftCount = (byte)Convert.ToDouble(body["BlueShortPauseLeftCount"]); 
                struct0_40.BlueLongPauseLeftCount = (byte)Convert.ToDouble(body["BlueLongPauseLeftCount"]); 
                // Signed members such as LongPauseMax and ShortPauseMax keep negative values. -1.5
                // becomes -1.
                struct0_40.LongPauseMax = (short)Convert.ToDouble(body["LongPauseMax"]); 
                struct0_40.ShortPauseMax = (short)Convert.ToDouble(body["ShortPauseMax"]); 
                struct0_40.PausedDuration = (uint)Convert.ToDouble(body["PausedDuration"]); 
            ByteBuffer readBuffer40 = new ByteBuffer();
            struct0_40.Pack(readBuffer40);
            return readBuffer40;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022RFIDNotify)
        {
             S1BattleProtoRFIDNotify struct0_41 = new S1BattleProtoRFIDNotify();
                struct0_41.s0id = (byte)Convert.ToDouble(body["s0id"]); 
                struct0_41.flag = (byte)Convert.ToDouble(body["flag"]); 
                struct0_41.type = (byte)Convert.ToDouble(body["type"]); 
                struct0_41.area = (byte)Convert.ToDouble(body["area"]); 
                struct0_41.data0 = (byte)Convert.ToDouble(body["data0"]); 
                struct0_41.data1 = (byte)Convert.ToDouble(body["data1"]); 
                struct0_41.data2 = (byte)Convert.ToDouble(body["data2"]); 
                struct0_41.data3 = (byte)Convert.ToDouble(body["data3"]); 
                struct0_41.data4 = (byte)Convert.ToDouble(body["data4"]); 
                struct0_41.data5 = (byte)Convert.ToDouble(body["data5"]); 
            ByteBuffer readBuffer41 = new ByteBuffer();
            struct0_41.Pack(readBuffer41);
            return readBuffer41;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientBeAttackedDamageNotify)
        {
             S1BattleProto2023ClientBeAttackedDamageNotify struct0_42 = new S1BattleProto2023ClientBeAttackedDamageNotify();
                struct0_42.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                struct0_42.OnHitType = (byte)Convert.ToDouble(body["OnHitType"]); 
                struct0_42.ArmorNumber = (byte)Convert.ToDouble(body["ArmorNumber"]); 
                struct0_42.HpReduce = (int)Convert.ToDouble(body["HpReduce"]); 
                struct0_42.HpCurr = (int)Convert.ToDouble(body["HpCurr"]); 
                struct0_42.HpMax = (int)Convert.ToDouble(body["HpMax"]); 
                struct0_42.TotalReduce = (int)Convert.ToDouble(body["TotalReduce"]); 
                struct0_42.ArmorReduce = (int)Convert.ToDouble(body["ArmorReduce"]); 
            ByteBuffer readBuffer42 = new ByteBuffer();
            struct0_42.Pack(readBuffer42);
            return readBuffer42;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientSeverAlertNotify)
        {
             S1BattleProto2022ClientSeverAlertNotify struct0_43 = new S1BattleProto2022ClientSeverAlertNotify();
                struct0_43.yellowRateWarningCount = (int)Convert.ToDouble(body["yellowRateWarningCount"]); 
                struct0_43.redRateWarningCount = (int)Convert.ToDouble(body["redRateWarningCount"]); 
                struct0_43.lastYellowTimestamp = (uint)Convert.ToDouble(body["lastYellowTimestamp"]); 
                struct0_43.lastRedTimestamp = (uint)Convert.ToDouble(body["lastRedTimestamp"]); 
                struct0_43.lastYellowGameLeftTime = (int)Convert.ToDouble(body["lastYellowGameLeftTime"]); 
                struct0_43.lastRedGameLeftTime = (int)Convert.ToDouble(body["lastRedGameLeftTime"]); 
                struct0_43.currAlertLevel = (byte)Convert.ToDouble(body["currAlertLevel"]); 
                struct0_43.getQingflowData = (byte)Convert.ToDouble(body["getQingflowData"]); 
                struct0_43.lineupError = (byte)Convert.ToDouble(body["lineupError"]); 
                struct0_43.isCheckGolf = (byte)Convert.ToDouble(body["isCheckGolf"]); 
            ByteBuffer readBuffer43 = new ByteBuffer();
            struct0_43.Pack(readBuffer43);
            return readBuffer43;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022StuWarning)
        {
             S1BattleProto2022StuWarning struct0_44 = new S1BattleProto2022StuWarning();
                struct0_44.LastWarningLevel = (byte)Convert.ToDouble(body["LastWarningLevel"]); 
                struct0_44.LastWarningRobot = (byte)Convert.ToDouble(body["LastWarningRobot"]); 
                struct0_44.WarningCount = (byte)Convert.ToDouble(body["WarningCount"]); 
            ByteBuffer readBuffer44 = new ByteBuffer();
            struct0_44.Pack(readBuffer44);
            return readBuffer44;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023EnergyAngleReport)
        {
             S1BattleProto2023EnergyAngleReport struct0_45 = new S1BattleProto2023EnergyAngleReport();
                // UnixTimeMs is carried as a double. A millisecond Unix time stays far below 2^53,
                // so it passes exactly.
                struct0_45.UnixTimeMs = (ulong)Convert.ToDouble(body["UnixTimeMs"]); 
                struct0_45.RotateDeg = (ushort)Convert.ToDouble(body["RotateDeg"]); 
            ByteBuffer readBuffer45 = new ByteBuffer();
            struct0_45.Pack(readBuffer45);
            return readBuffer45;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ExchangeProMineralValueSync)
        {
             S1BattleProto2023ExchangeProMineralValueSync struct0_46 = new S1BattleProto2023ExchangeProMineralValueSync();
                struct0_46.RobotId = (byte)Convert.ToDouble(body["RobotId"]); 
                struct0_46.CurUseTime = (float)Convert.ToDouble(body["CurUseTime"]); 
                struct0_46.PunishTime = (float)Convert.ToDouble(body["PunishTime"]); 
                struct0_46.PunishMaxTime = (float)Convert.ToDouble(body["PunishMaxTime"]); 
                struct0_46.SilverCurValue = (ushort)Convert.ToDouble(body["SilverCurValue"]); 
                struct0_46.SilverMaxValue = (ushort)Convert.ToDouble(body["SilverMaxValue"]); 
                struct0_46.GoldCurValue = (ushort)Convert.ToDouble(body["GoldCurValue"]); 
                struct0_46.GoldMaxValue = (ushort)Convert.ToDouble(body["GoldMaxValue"]); 
                struct0_46.Level4TimeLimit = (ushort)Convert.ToDouble(body["Level4TimeLimit"]); 
                struct0_46.Level4FirstMineralType = (byte)Convert.ToDouble(body["Level4FirstMineralType"]); 
                struct0_46.Level4SecondMineralType = (byte)Convert.ToDouble(body["Level4SecondMineralType"]); 
            ByteBuffer readBuffer46 = new ByteBuffer();
            struct0_46.Pack(readBuffer46);
            return readBuffer46;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientInitRuleParms)
        {
             S1BattleProto2023ClientInitRuleParms struct0_47 = new S1BattleProto2023ClientInitRuleParms();
                    LuaTable GoldMineralCoins0_48 = (LuaTable)body["GoldMineralCoins"];
                // Each of the five reward and threshold lists is appended in Values enumeration
                // order, and none has a separate length member set here. Entries are narrowed to
                // ushort.
                foreach (object idx in GoldMineralCoins0_48.Values)
                {
                    struct0_47.GoldMineralCoins.Add((ushort)Convert.ToDouble(idx));
                }
                    LuaTable SilverMineralCoins0_49 = (LuaTable)body["SilverMineralCoins"];
                foreach (object idx in SilverMineralCoins0_49.Values)
                {
                    struct0_47.SilverMineralCoins.Add((ushort)Convert.ToDouble(idx));
                }
                    LuaTable ExchangeMineralLevelThreshold0_50 = (LuaTable)body["ExchangeMineralLevelThreshold"];
                foreach (object idx in ExchangeMineralLevelThreshold0_50.Values)
                {
                    struct0_47.ExchangeMineralLevelThreshold.Add((ushort)Convert.ToDouble(idx));
                }
                    LuaTable FirstAssemblyReward0_51 = (LuaTable)body["FirstAssemblyReward"];
                foreach (object idx in FirstAssemblyReward0_51.Values)
                {
                    struct0_47.FirstAssemblyReward.Add((ushort)Convert.ToDouble(idx));
                }
                    LuaTable OtherAssemblyReward0_52 = (LuaTable)body["OtherAssemblyReward"];
                foreach (object idx in OtherAssemblyReward0_52.Values)
                {
                    struct0_47.OtherAssemblyReward.Add((ushort)Convert.ToDouble(idx));
                }
                struct0_47.OpenShellHpThredshold = (ushort)Convert.ToDouble(body["OpenShellHpThredshold"]); 
            ByteBuffer readBuffer47 = new ByteBuffer();
            struct0_47.Pack(readBuffer47);
            return readBuffer47;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRMUL2025Info)
        {
             S1BattleProto2022ClientRMUL2025Info struct0_48 = new S1BattleProto2022ClientRMUL2025Info();
                struct0_48.occupiedTeam = (byte)Convert.ToDouble(body["occupiedTeam"]); 
                struct0_48.redVictoryPoint = (int)Convert.ToDouble(body["redVictoryPoint"]); 
                struct0_48.redVictoryPointMax = (int)Convert.ToDouble(body["redVictoryPointMax"]); 
                struct0_48.blueVictoryPoint = (int)Convert.ToDouble(body["blueVictoryPoint"]); 
                struct0_48.blueVictoryPointMax = (int)Convert.ToDouble(body["blueVictoryPointMax"]); 
            ByteBuffer readBuffer48 = new ByteBuffer();
            struct0_48.Pack(readBuffer48);
            return readBuffer48;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022DartInfoToSiloEnv)
        {
             S1BattleProto2022DartInfoToSiloEnv struct0_49 = new S1BattleProto2022DartInfoToSiloEnv();
                struct0_49.dart_robot_connected_state = (byte)Convert.ToDouble(body["dart_robot_connected_state"]); 
            ByteBuffer readBuffer49 = new ByteBuffer();
            struct0_49.Pack(readBuffer49);
            return readBuffer49;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022Server2RadarRadioAllData)
        {
             S1BattleProto2022Server2RadarRadioAllData struct0_50 = new S1BattleProto2022Server2RadarRadioAllData();
                    // Each of the five nested tables must be present in body; indexing a missing
                    // one throws. Missing keys inside a present table still pack as 0.
                    LuaTable positionInfo0_53 = (LuaTable)body["positionInfo"];
                // positionInfo, hpInfo, bulletsInfo, resourceInfo and buffInfo are filled in place
                // on members the struct already holds. No new instance is created for them here,
                // unlike RtsDmgData in 10056 or Color in 10313.
                struct0_50.positionInfo.HeroPosX = (ushort)Convert.ToDouble(positionInfo0_53["HeroPosX"]);
                struct0_50.positionInfo.HeroPosY = (ushort)Convert.ToDouble(positionInfo0_53["HeroPosY"]);
                struct0_50.positionInfo.EngineerPosX = (ushort)Convert.ToDouble(positionInfo0_53["EngineerPosX"]);
                struct0_50.positionInfo.EngineerPosY = (ushort)Convert.ToDouble(positionInfo0_53["EngineerPosY"]);
                struct0_50.positionInfo.Infan3PosX = (ushort)Convert.ToDouble(positionInfo0_53["Infan3PosX"]);
                struct0_50.positionInfo.Infan3PosY = (ushort)Convert.ToDouble(positionInfo0_53["Infan3PosY"]);
                struct0_50.positionInfo.Infan4PosX = (ushort)Convert.ToDouble(positionInfo0_53["Infan4PosX"]);
                struct0_50.positionInfo.Infan4PosY = (ushort)Convert.ToDouble(positionInfo0_53["Infan4PosY"]);
                struct0_50.positionInfo.UavPosX = (ushort)Convert.ToDouble(positionInfo0_53["UavPosX"]);
                struct0_50.positionInfo.UavPosY = (ushort)Convert.ToDouble(positionInfo0_53["UavPosY"]);
                struct0_50.positionInfo.SentryPosX = (ushort)Convert.ToDouble(positionInfo0_53["SentryPosX"]);
                struct0_50.positionInfo.SentryPosY = (ushort)Convert.ToDouble(positionInfo0_53["SentryPosY"]);
                    LuaTable hpInfo0_54 = (LuaTable)body["hpInfo"];
                struct0_50.hpInfo.HeroHp = (ushort)Convert.ToDouble(hpInfo0_54["HeroHp"]);
                struct0_50.hpInfo.EngineerHp = (ushort)Convert.ToDouble(hpInfo0_54["EngineerHp"]);
                struct0_50.hpInfo.Infan3Hp = (ushort)Convert.ToDouble(hpInfo0_54["Infan3Hp"]);
                struct0_50.hpInfo.Infan4Hp = (ushort)Convert.ToDouble(hpInfo0_54["Infan4Hp"]);
                struct0_50.hpInfo.Rsv0 = (ushort)Convert.ToDouble(hpInfo0_54["Rsv0"]);
                struct0_50.hpInfo.SentryHp = (ushort)Convert.ToDouble(hpInfo0_54["SentryHp"]);
                    LuaTable bulletsInfo0_55 = (LuaTable)body["bulletsInfo"];
                struct0_50.bulletsInfo.HeroBullet = (ushort)Convert.ToDouble(bulletsInfo0_55["HeroBullet"]);
                struct0_50.bulletsInfo.Infan3Bullet = (ushort)Convert.ToDouble(bulletsInfo0_55["Infan3Bullet"]);
                struct0_50.bulletsInfo.Infan4Bullet = (ushort)Convert.ToDouble(bulletsInfo0_55["Infan4Bullet"]);
                struct0_50.bulletsInfo.UavBullet = (ushort)Convert.ToDouble(bulletsInfo0_55["UavBullet"]);
                struct0_50.bulletsInfo.SentryBullet = (ushort)Convert.ToDouble(bulletsInfo0_55["SentryBullet"]);
                    LuaTable resourceInfo0_56 = (LuaTable)body["resourceInfo"];
                struct0_50.resourceInfo.LeftGold = (ushort)Convert.ToDouble(resourceInfo0_56["LeftGold"]);
                struct0_50.resourceInfo.TotalGold = (ushort)Convert.ToDouble(resourceInfo0_56["TotalGold"]);
                struct0_50.resourceInfo.SupplyAreaStatus = (byte)Convert.ToDouble(resourceInfo0_56["SupplyAreaStatus"]);
                struct0_50.resourceInfo.CentralHighlandStatus = (byte)Convert.ToDouble(resourceInfo0_56["CentralHighlandStatus"]);
                struct0_50.resourceInfo.TrapezoidHighlandStatus = (byte)Convert.ToDouble(resourceInfo0_56["TrapezoidHighlandStatus"]);
                struct0_50.resourceInfo.FortressStatus = (byte)Convert.ToDouble(resourceInfo0_56["FortressStatus"]);
                struct0_50.resourceInfo.OutpostStatus = (byte)Convert.ToDouble(resourceInfo0_56["OutpostStatus"]);
                struct0_50.resourceInfo.BaseBuffStatus = (byte)Convert.ToDouble(resourceInfo0_56["BaseBuffStatus"]);
                struct0_50.resourceInfo.EnemySidePreRampTunnelStatusl = (byte)Convert.ToDouble(resourceInfo0_56["EnemySidePreRampTunnelStatusl"]);
                struct0_50.resourceInfo.EnemySidePostRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo0_56["EnemySidePostRampTunnelStatus"]);
                struct0_50.resourceInfo.OurSidePreRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo0_56["OurSidePreRampTunnelStatus"]);
                struct0_50.resourceInfo.OurSidePostRampTunnelStatus = (byte)Convert.ToDouble(resourceInfo0_56["OurSidePostRampTunnelStatus"]);
                struct0_50.resourceInfo.EnemyHighlandUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo0_56["EnemyHighlandUpperModuleStatus"]);
                struct0_50.resourceInfo.EnemyRampUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo0_56["EnemyRampUpperModuleStatus"]);
                struct0_50.resourceInfo.EnemyRoadUpperModuleStatus = (byte)Convert.ToDouble(resourceInfo0_56["EnemyRoadUpperModuleStatus"]);
                    LuaTable buffInfo0_57 = (LuaTable)body["buffInfo"];
                struct0_50.buffInfo.HeroHealBuff = (byte)Convert.ToDouble(buffInfo0_57["HeroHealBuff"]);
                struct0_50.buffInfo.HeroHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo0_57["HeroHeatCoolBuff"]);
                struct0_50.buffInfo.HeroDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["HeroDefenseBuff"]);
                struct0_50.buffInfo.HeroNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["HeroNegativeDefenseBuff"]);
                struct0_50.buffInfo.HeroAttackBuff = (ushort)Convert.ToDouble(buffInfo0_57["HeroAttackBuff"]);
                struct0_50.buffInfo.EngineerHealBuff = (byte)Convert.ToDouble(buffInfo0_57["EngineerHealBuff"]);
                struct0_50.buffInfo.EngineerHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo0_57["EngineerHeatCoolBuff"]);
                struct0_50.buffInfo.EngineerDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["EngineerDefenseBuff"]);
                struct0_50.buffInfo.EngineerNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["EngineerNegativeDefenseBuff"]);
                struct0_50.buffInfo.EngineerAttackBuff = (ushort)Convert.ToDouble(buffInfo0_57["EngineerAttackBuff"]);
                struct0_50.buffInfo.Infantry3HealBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry3HealBuff"]);
                struct0_50.buffInfo.Infantry3HeatCoolBuff = (ushort)Convert.ToDouble(buffInfo0_57["Infantry3HeatCoolBuff"]);
                struct0_50.buffInfo.Infantry3DefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry3DefenseBuff"]);
                struct0_50.buffInfo.Infantry3NegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry3NegativeDefenseBuff"]);
                struct0_50.buffInfo.Infantry3AttackBuff = (ushort)Convert.ToDouble(buffInfo0_57["Infantry3AttackBuff"]);
                struct0_50.buffInfo.Infantry4HealBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry4HealBuff"]);
                struct0_50.buffInfo.Infantry4HeatCoolBuff = (ushort)Convert.ToDouble(buffInfo0_57["Infantry4HeatCoolBuff"]);
                struct0_50.buffInfo.Infantry4DefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry4DefenseBuff"]);
                struct0_50.buffInfo.Infantry4NegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["Infantry4NegativeDefenseBuff"]);
                struct0_50.buffInfo.Infantry4AttackBuff = (ushort)Convert.ToDouble(buffInfo0_57["Infantry4AttackBuff"]);
                struct0_50.buffInfo.SentryHealBuff = (byte)Convert.ToDouble(buffInfo0_57["SentryHealBuff"]);
                struct0_50.buffInfo.SentryHeatCoolBuff = (ushort)Convert.ToDouble(buffInfo0_57["SentryHeatCoolBuff"]);
                struct0_50.buffInfo.SentryDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["SentryDefenseBuff"]);
                struct0_50.buffInfo.SentryNegativeDefenseBuff = (byte)Convert.ToDouble(buffInfo0_57["SentryNegativeDefenseBuff"]);
                struct0_50.buffInfo.SentryAttackBuff = (ushort)Convert.ToDouble(buffInfo0_57["SentryAttackBuff"]);
                struct0_50.buffInfo.SentryCurrentFormType = (byte)Convert.ToDouble(buffInfo0_57["SentryCurrentFormType"]);
                    LuaTable secretKeyInfo0_58 = (LuaTable)body["secretKeyInfo"];
                    // secretKeyInfo must be a table inside body, and SecretKeyASCII a table inside
                    // it. If either is missing, the indexing below throws.
                    LuaTable SecretKeyASCII0_59 = (LuaTable)secretKeyInfo0_58["SecretKeyASCII"];
                    for(int i = 1; i <= struct0_50.secretKeyInfo.dataLen; i++) {struct0_50.secretKeyInfo.SecretKeyASCII.Add((byte)Convert.ToDouble(SecretKeyASCII0_59[i]));}   
            ByteBuffer readBuffer50 = new ByteBuffer();
            struct0_50.Pack(readBuffer50);
            return readBuffer50;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022AttackDetectInfo)
        {
             S1BattleProto2022AttackDetectInfo struct0_51 = new S1BattleProto2022AttackDetectInfo();
                struct0_51.attacker = (byte)Convert.ToDouble(body["attacker"]); 
                struct0_51.beAttacker = (byte)Convert.ToDouble(body["beAttacker"]); 
                struct0_51.beHitType = (byte)Convert.ToDouble(body["beHitType"]); 
                struct0_51.beHitX = (float)Convert.ToDouble(body["beHitX"]); 
                struct0_51.beHitY = (float)Convert.ToDouble(body["beHitY"]); 
                struct0_51.shootX = (float)Convert.ToDouble(body["shootX"]); 
                struct0_51.shootY = (float)Convert.ToDouble(body["shootY"]); 
                struct0_51.shootYaw = (float)Convert.ToDouble(body["shootYaw"]); 
                struct0_51.shootPitch = (float)Convert.ToDouble(body["shootPitch"]); 
                struct0_51.shootStartSpeed = (float)Convert.ToDouble(body["shootStartSpeed"]); 
                // timeGapBetweenShootAndBeHit is an int; fractional values are truncated toward
                // zero.
                struct0_51.timeGapBetweenShootAndBeHit = (int)Convert.ToDouble(body["timeGapBetweenShootAndBeHit"]); 
                struct0_51.attackerShiftAngle = (float)Convert.ToDouble(body["attackerShiftAngle"]); 
                struct0_51.distanceBetweenSectorBorderAndRobot = (float)Convert.ToDouble(body["distanceBetweenSectorBorderAndRobot"]); 
                struct0_51.bulletYawDistance = (float)Convert.ToDouble(body["bulletYawDistance"]); 
                struct0_51.bulletFlyDistance = (float)Convert.ToDouble(body["bulletFlyDistance"]); 
                struct0_51.robotDistance = (float)Convert.ToDouble(body["robotDistance"]); 
                struct0_51.sectorShiftAngleStandard = (float)Convert.ToDouble(body["sectorShiftAngleStandard"]); 
                struct0_51.sectorShiftdistanceStandard = (float)Convert.ToDouble(body["sectorShiftdistanceStandard"]); 
                struct0_51.bulletYawDistanceStandard = (float)Convert.ToDouble(body["bulletYawDistanceStandard"]); 
                struct0_51.detectResultType = (byte)Convert.ToDouble(body["detectResultType"]); 
                struct0_51.beHit42MMCnt = (int)Convert.ToDouble(body["beHit42MMCnt"]); 
                struct0_51.beHit17MMCnt = (int)Convert.ToDouble(body["beHit17MMCnt"]); 
            ByteBuffer readBuffer51 = new ByteBuffer();
            struct0_51.Pack(readBuffer51);
            return readBuffer51;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2023ClientSubProcessStatus)
        {
             S1BattleProto2023ClientSubProcessStatus struct0_52 = new S1BattleProto2023ClientSubProcessStatus();
                struct0_52.clientid = (byte)Convert.ToDouble(body["clientid"]); 
                struct0_52.daemon = (byte)Convert.ToDouble(body["daemon"]); 
                struct0_52.RCRestartCount = (byte)Convert.ToDouble(body["RCRestartCount"]); 
                struct0_52.RYRestartCount = (byte)Convert.ToDouble(body["RYRestartCount"]); 
                struct0_52.VideoRestartCount = (byte)Convert.ToDouble(body["VideoRestartCount"]); 
                struct0_52.MarkerRestartCount = (byte)Convert.ToDouble(body["MarkerRestartCount"]); 
                struct0_52.RCStatus = (byte)Convert.ToDouble(body["RCStatus"]); 
                struct0_52.YCStatus = (byte)Convert.ToDouble(body["YCStatus"]); 
                struct0_52.VideoStatus = (byte)Convert.ToDouble(body["VideoStatus"]); 
                struct0_52.MarkerStatus = (byte)Convert.ToDouble(body["MarkerStatus"]); 
            ByteBuffer readBuffer52 = new ByteBuffer();
            struct0_52.Pack(readBuffer52);
            return readBuffer52;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022TechCoreSetLightEffect)
        {
             S1BattleProto2022TechCoreSetLightEffect struct0_53 = new S1BattleProto2022TechCoreSetLightEffect();
                    LuaTable LightCtrls0_60 = (LuaTable)body["LightCtrls"];
                // Each value must be a table describing one light control. A non-table entry
                // throws InvalidCastException.
                foreach (LuaTable idx in LightCtrls0_60.Values)
                {
                    // Each light entry is built completely before it is added, so the list never
                    // holds a half-filled element.
                    S1BattleProto2022TechCoreLightEffect struct1_0 = new S1BattleProto2022TechCoreLightEffect();
                        struct1_0.Effect = (byte)Convert.ToDouble(idx["Effect"]); 
                        struct1_0.Penrod = (ushort)Convert.ToDouble(idx["Penrod"]); 
                        struct1_0.TargetAngel = (short)Convert.ToDouble(idx["TargetAngel"]); 
                        struct1_0.FlowShiftTimeMs = (ushort)Convert.ToDouble(idx["FlowShiftTimeMs"]); 
                        struct1_0.BreathTimeMs = (ushort)Convert.ToDouble(idx["BreathTimeMs"]); 
                            // Color must be a nested table in every entry, or the lookups below
                            // throw.
                            LuaTable Color1_0 = (LuaTable)idx["Color"];
                        // A new colour object for each entry, so no two light controls share one.
                        struct1_0.Color = new S1BattleProto2022_LedColor();
                        struct1_0.Color.R = (byte)Convert.ToDouble(Color1_0["R"]); 
                        struct1_0.Color.G = (byte)Convert.ToDouble(Color1_0["G"]); 
                        struct1_0.Color.B = (byte)Convert.ToDouble(Color1_0["B"]); 
                    // Appended in Values enumeration order, which sets each effect's position in
                    // the packed list.
                    struct0_53.LightCtrls.Add(struct1_0);
                }
                struct0_53.ModuleType = (byte)Convert.ToDouble(body["ModuleType"]); 
                struct0_53.ModuleID = (byte)Convert.ToDouble(body["ModuleID"]); 
            ByteBuffer readBuffer53 = new ByteBuffer();
            struct0_53.Pack(readBuffer53);
            return readBuffer53;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientTeamExtraInfo)
        {
             S1BattleProto2022ClientTeamExtraInfo struct0_54 = new S1BattleProto2022ClientTeamExtraInfo();
                struct0_54.robotLevelLimit = (byte)Convert.ToDouble(body["robotLevelLimit"]); 
                // teamCoinsIncreaseRate is a signed short, so a negative rate keeps its sign.
                struct0_54.teamCoinsIncreaseRate = (short)Convert.ToDouble(body["teamCoinsIncreaseRate"]); 
                struct0_54.teamId = (byte)Convert.ToDouble(body["teamId"]); 
                struct0_54.teamRebuildOutpostChanceLeft = (byte)Convert.ToDouble(body["teamRebuildOutpostChanceLeft"]); 
                struct0_54.teamRebuildOutpostChanceSum = (byte)Convert.ToDouble(body["teamRebuildOutpostChanceSum"]); 
                struct0_54.rebuildProgressMaxInTeam = (ushort)Convert.ToDouble(body["rebuildProgressMaxInTeam"]); 
                struct0_54.rebuildProgressThredsholder = (ushort)Convert.ToDouble(body["rebuildProgressThredsholder"]); 
                struct0_54.outpostBeenRebuilt = (byte)Convert.ToDouble(body["outpostBeenRebuilt"]); 
                // teamDamage is a uint, exact through double for any whole value up to 4294967295.
                struct0_54.teamDamage = (uint)Convert.ToDouble(body["teamDamage"]); 
                struct0_54.maxExchangeLevel = (byte)Convert.ToDouble(body["maxExchangeLevel"]); 
            ByteBuffer readBuffer54 = new ByteBuffer();
            struct0_54.Pack(readBuffer54);
            return readBuffer54;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022ClientRadarRadioStateNotify)
        {
             S1BattleProto2022ClientRadarRadioStateNotify struct0_55 = new S1BattleProto2022ClientRadarRadioStateNotify();
                struct0_55.interference_level = (byte)Convert.ToDouble(body["interference_level"]); 
                struct0_55.push_on_off = (byte)Convert.ToDouble(body["push_on_off"]); 
                struct0_55.status = (byte)Convert.ToDouble(body["status"]); 
                struct0_55.error_code = (byte)Convert.ToDouble(body["error_code"]); 
                // This is a direct cast rather than Convert.ToString. secret_key must be a Lua
                // string or absent: an absent key leaves null, and a number throws
                // InvalidCastException.
                struct0_55.secret_key = (string)body["secret_key"]; 
                struct0_55.robot_id = (byte)Convert.ToDouble(body["robot_id"]); 
                struct0_55.is_online = (byte)Convert.ToDouble(body["is_online"]); 
                struct0_55.ioctrl_offline = (byte)Convert.ToDouble(body["ioctrl_offline"]); 
                struct0_55.secret_source = (byte)Convert.ToDouble(body["secret_source"]); 
            ByteBuffer readBuffer55 = new ByteBuffer();
            struct0_55.Pack(readBuffer55);
            return readBuffer55;
        }
        if (protoID == (int)enumS1BattleProtoID.ID_S1BattleProto2022CustomClientRadarMarkPositionInfo)
        {
             S1BattleProto2022CustomClientRadarMarkPositionInfo struct0_56 = new S1BattleProto2022CustomClientRadarMarkPositionInfo();
                struct0_56.HeroPosX = (ushort)Convert.ToDouble(body["HeroPosX"]); 
                struct0_56.HeroPosY = (ushort)Convert.ToDouble(body["HeroPosY"]); 
                struct0_56.HeroPosMarkState = (byte)Convert.ToDouble(body["HeroPosMarkState"]); 
                struct0_56.EngineerPosX = (ushort)Convert.ToDouble(body["EngineerPosX"]); 
                struct0_56.EngineerPosY = (ushort)Convert.ToDouble(body["EngineerPosY"]); 
                struct0_56.EngineerPosMarkState = (byte)Convert.ToDouble(body["EngineerPosMarkState"]); 
                struct0_56.Infan3PosX = (ushort)Convert.ToDouble(body["Infan3PosX"]); 
                struct0_56.Infan3PosY = (ushort)Convert.ToDouble(body["Infan3PosY"]); 
                struct0_56.Infan3PosMarkState = (byte)Convert.ToDouble(body["Infan3PosMarkState"]); 
                struct0_56.Infan4PosX = (ushort)Convert.ToDouble(body["Infan4PosX"]); 
                struct0_56.Infan4PosY = (ushort)Convert.ToDouble(body["Infan4PosY"]); 
                struct0_56.Infan4PosMarkState = (byte)Convert.ToDouble(body["Infan4PosMarkState"]); 
                struct0_56.UavPosX = (ushort)Convert.ToDouble(body["UavPosX"]); 
                struct0_56.UavPosY = (ushort)Convert.ToDouble(body["UavPosY"]); 
                struct0_56.UavPosMarkState = (byte)Convert.ToDouble(body["UavPosMarkState"]); 
                struct0_56.SentryPosX = (ushort)Convert.ToDouble(body["SentryPosX"]); 
                struct0_56.SentryPosY = (ushort)Convert.ToDouble(body["SentryPosY"]); 
                struct0_56.SentryPosMarkState = (byte)Convert.ToDouble(body["SentryPosMarkState"]); 
                struct0_56.FriendHeroPosX = (ushort)Convert.ToDouble(body["FriendHeroPosX"]); 
                struct0_56.FriendHeroPosY = (ushort)Convert.ToDouble(body["FriendHeroPosY"]); 
                struct0_56.FriendHeroPosMarkState = (byte)Convert.ToDouble(body["FriendHeroPosMarkState"]); 
                struct0_56.FriendEngineerPosX = (ushort)Convert.ToDouble(body["FriendEngineerPosX"]); 
                struct0_56.FriendEngineerPosY = (ushort)Convert.ToDouble(body["FriendEngineerPosY"]); 
                struct0_56.FriendEngineerPosMarkState = (byte)Convert.ToDouble(body["FriendEngineerPosMarkState"]); 
                struct0_56.FriendInfan3PosX = (ushort)Convert.ToDouble(body["FriendInfan3PosX"]); 
                struct0_56.FriendInfan3PosY = (ushort)Convert.ToDouble(body["FriendInfan3PosY"]); 
                struct0_56.FriendInfan3PosMarkState = (byte)Convert.ToDouble(body["FriendInfan3PosMarkState"]); 
                struct0_56.FriendInfan4PosX = (ushort)Convert.ToDouble(body["FriendInfan4PosX"]); 
                struct0_56.FriendInfan4PosY = (ushort)Convert.ToDouble(body["FriendInfan4PosY"]); 
                struct0_56.FriendInfan4PosMarkState = (byte)Convert.ToDouble(body["FriendInfan4PosMarkState"]); 
                struct0_56.FriendUavPosX = (ushort)Convert.ToDouble(body["FriendUavPosX"]); 
                struct0_56.FriendUavPosY = (ushort)Convert.ToDouble(body["FriendUavPosY"]); 
                struct0_56.FriendUavPosMarkState = (byte)Convert.ToDouble(body["FriendUavPosMarkState"]); 
                struct0_56.FriendSentryPosX = (ushort)Convert.ToDouble(body["FriendSentryPosX"]); 
                struct0_56.FriendSentryPosY = (ushort)Convert.ToDouble(body["FriendSentryPosY"]); 
                struct0_56.FriendSentryPosMarkState = (byte)Convert.ToDouble(body["FriendSentryPosMarkState"]); 
            ByteBuffer readBuffer56 = new ByteBuffer();
            struct0_56.Pack(readBuffer56);
            return readBuffer56;
        }
        // An unknown ID gives null, not an empty buffer, so callers must check the result before
        // using it.
        return null;
    }
}
#endregion
