/*
 * Defines the byte layouts of referee serial-protocol messages as classes with sequential,
 * 1-byte-packed layout, so their fields follow declaration order with no padding between them.
 * Several messages pack many small values into one integer field. Their properties convert between
 * those values and bit ranges of that field through ProtoManager's get and set helpers, and only
 * the raw integer field occupies bytes in the layout. The other classes hold plain numeric fields,
 * fixed-length inline byte arrays, or constant tables of robot IDs, client IDs and command IDs.
 * Those constants match the cmd values noted on the message classes.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Message for command 525, which is 0x20D, the value of StuComEventID.GUARD_DECISION_INFO. With
/// Pack = 1 the marshaled body is 8 bytes: CmdID (2), InnerData (4) and InnerData2 (2). The
/// properties below take no space and only view bit ranges of the two integer fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuGuardDecisionInfo
{
    /// <summary>
    /// cmd = 525
    /// </summary>
    public UInt16 CmdID;

    /// <summary>
    /// Holds six packed values that are read and written through the properties below. Reading the
    /// second helper argument as the start bit and the third as the width, the ranges are 0–10,
    /// 11–14, 15–18, 19, 20 and 21–30. Each range starts where the previous one ends, so bit 31
    /// belongs to no property.
    /// </summary>
    public uint InnerData;

    /// <summary>
    /// Second packed word, with ranges 0, 1–11, 12–13 and 14, leaving bit 15 unassigned. It goes
    /// through the 16-bit helpers, so its properties work with ushort rather than uint.
    /// </summary>
    public UInt16 InnerData2;


    /// <summary>
    /// With a width of 11 bits this count can hold 0 to 2047.
    /// </summary>
    public uint ExchangedAvailableBullet
    {
        get { return ProtoManager.GetBitValueFromUInt32(InnerData, 0, 11); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 0, 11); }
    }

    /// <summary>
    /// Four bits starting at bit 11, right after the 11 bits of ExchangedAvailableBullet, so values
    /// run from 0 to 15.
    /// </summary>
    public uint ExchangedRemoteBulletCount
    {
        get { return ProtoManager.GetBitValueFromUInt32(InnerData, 11, 4); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 11, 4); }
    }

    /// <summary>
    /// Bits 15–18, another four-bit count from 0 to 15.
    /// </summary>
    public uint ExchangedRemoteHealCount
    {
        get { return ProtoManager.GetBitValueFromUInt32(InnerData, 15, 4); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 15, 4); }
    }

    /// <summary>
    /// Single-bit flag at bit 19. The getter narrows the helper's uint result to byte, and the
    /// setter passes the byte back as a uint, so the flag holds 0 or 1.
    /// </summary>
    public byte CanConfirmFreeRevive
    {
        get { return (byte)(ProtoManager.GetBitValueFromUInt32(InnerData, 19, 1)); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 19, 1); }
    }

    public byte CanBuyRevive
    {
        get { return (byte)(ProtoManager.GetBitValueFromUInt32(InnerData, 20, 1)); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 20, 1); }
    }

    /// <summary>
    /// Ten bits from bit 21 reach bit 30, so the cost can hold 0 to 1023. The cast to ushort cannot
    /// lose any of those values.
    /// </summary>
    public ushort NowCostForBuyRevive
    {
        get { return (ushort)(ProtoManager.GetBitValueFromUInt32(InnerData, 21, 10)); }
        set { ProtoManager.SetBitValueFromUInt32(ref InnerData, value, 21, 10); }
    }

    /// <summary>
    /// First range of InnerData2, so this flag sits in bit 0 of the word that follows InnerData in
    /// the marshaled bytes.
    /// </summary>
    public byte IsCanRemote
    {
        get { return (byte)ProtoManager.GetBitValueFromUInt16(InnerData2, 0, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref InnerData2, value, 0, 1); }
    }

    /// <summary>
    /// Eleven bits starting at bit 1, directly after IsCanRemote, so values run from 0 to 2047.
    /// </summary>
    public ushort LeftQuotaSmallBullet
    {
        get { return ProtoManager.GetBitValueFromUInt16(InnerData2, 1, 11); }
        set { ProtoManager.SetBitValueFromUInt16(ref InnerData2, value, 1, 11); }
    }

    /// <summary>
    /// Two bits at 12–13 give four possible values, 0 to 3.
    /// </summary>
    public ushort CurrentFormType
    {
        get { return ProtoManager.GetBitValueFromUInt16(InnerData2, 12, 2); }
        set { ProtoManager.SetBitValueFromUInt16(ref InnerData2, value, 12, 2); }
    }

    /// <summary>
    /// Single bit 14, typed ushort because it returns the 16-bit helper result without a cast.
    /// </summary>
    public ushort CanActivateRune
    {
        get { return ProtoManager.GetBitValueFromUInt16(InnerData2, 14, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref InnerData2, value, 14, 1); }
    }
}

/// <summary>
/// Message for command 526, which is 0x20E, the value of StuComEventID.RADAR_DECISION_INFO. Its
/// marshaled body is 3 bytes: CmdID plus one byte of packed values.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRadarDecisionInfo
{
    /// <summary>
    /// cmd = 526
    /// </summary>
    public UInt16 CmdID;

    /// <summary>
    /// The properties below use bits 0–1, 2, 3–4 and 5, leaving bits 6 and 7 unassigned. The byte
    /// helpers work on this field directly, so no narrowing cast is needed.
    /// </summary>
    public byte InnerData;

    /// <summary>
    /// Two bits, so values 0 to 3.
    /// </summary>
    public byte IsHasChanceDoubleDeBuff
    {
        get { return ProtoManager.GetBitValue(InnerData, 0, 2); }
        set { ProtoManager.SetBitValue(ref InnerData, value, 0, 2); }
    }

    public byte IsActivateDoubleDeBuff
    {
        get { return ProtoManager.GetBitValue(InnerData, 2, 1); }
        set { ProtoManager.SetBitValue(ref InnerData, value, 2, 1); }
    }

    /// <summary>
    /// Bits 3–4 give a level from 0 to 3.
    /// </summary>
    public byte EncryptLevel
    {
        get { return ProtoManager.GetBitValue(InnerData, 3, 2); }
        set { ProtoManager.SetBitValue(ref InnerData, value, 3, 2); }
    }

    /// <summary>
    /// Single bit 5, the highest bit of InnerData that any property uses.
    /// </summary>
    public byte CanUpdateKey
    {
        get { return ProtoManager.GetBitValue(InnerData, 5, 1); }
        set { ProtoManager.SetBitValue(ref InnerData, value, 5, 1); }
    }
}

/// <summary>
/// 决策与控制：决策辅助指令 cmd = 0x0308
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuCommunicationSubCmdRadarDecision
{
    /// <summary>
    /// The 0x0121 written here equals StuComEventID.SUBCMD_RADAR_AUTO_DECISION, which is the
    /// sub-command ID carried inside a 0x0308 frame.
    /// </summary>
    public UInt16 DataID;    // 0x0121
    public UInt16 SenderID;  //发送者ID
    public UInt16 ReceiverID;  //接受者ID
    /// <summary>
    /// ByValArray with SizeConst = 7 places exactly 7 bytes inline. StartDoubleDebuff therefore
    /// begins at offset 13 (2+2+2+7), and the whole body is 21 bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public Byte[] noiseData;
    public Byte StartDoubleDebuff;
    public Byte PasswordCmd;
    /// <summary>
    /// Six inline bytes at offsets 15–20 close the body.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public Byte[] SecretKeyASCII;
}

/// <summary>
/// Command 0x0207, the value of StuComEventID.robot_shoot. With Pack = 1 the float speed starts at
/// offset 5, right after three single bytes, with no alignment padding, giving 9 bytes in total.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRobotShoot
{
    /// <summary>
    /// cmd_id:0X0207
    /// </summary>
    public UInt16 cmd;

    /// <summary>
    /// 弹丸类型
    /// 1：17mm 弹丸
    /// 2：42mm 弹
    /// </summary>
    public Byte bulletType;

    /// <summary>
    /// 发射机构 ID
    /// 1：英雄机器人 42mm发射机构
    /// 2：工程机器人 42mm发射机构；
    /// 3、4、5：步兵机器人17mm发射机构；
    /// </summary>
    public Byte shooterID;

    /// <summary>
    /// 射频（颗/s）
    /// </summary>
    public Byte rate;

    /// <summary>
    /// 弹速（m/s）
    /// </summary>
    public float speed;
}

/// <summary>
/// Command 0x0208, the value of StuComEventID.robot_left_bullet. The body is the cmd word plus four
/// unsigned 16-bit counts, 10 bytes in all, so each count is limited to 0–65535.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuLeftBullet
{
    /// <summary>
    /// 0x0208
    /// </summary>
    public UInt16 cmd;

    /// <summary>
    /// 剩余发射小弹丸数量
    /// </summary>
    public ushort smallAvaliableBulletsNum;

    /// <summary>
    /// 剩余发射大弹丸数量
    /// </summary>
    public ushort bigAvaliableBulletsNum;

    /// <summary>
    /// 剩余金币数量
    /// </summary>
    public ushort leftCoinsNum;

    /// <summary>
    /// 堡垒剩余弹丸数量
    /// </summary>
    public ushort fortressBulletsNum;
}

/// <summary>
/// RFID status, 7 bytes: cmd, a 32-bit word for cards 0x01–0x20 and one byte for cards 0x21–0x26.
/// The private fields are still part of the marshaled layout, because layout covers all instance
/// fields regardless of access.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRFIDStatus
{
    public UInt16 cmd;
    /// <summary>
    /// Card ID n from 0x01 to 0x20 maps to bit n−1. For example, card 0x13 (19) is bit 18 and card
    /// 0x20 (32) is bit 31, so all 32 bits are used.
    /// </summary>
    private uint innerData;
    /// <summary>
    /// Card ID n from 0x21 to 0x26 maps to bit n−0x21 of this byte, so card 0x24 is bit 3, and bits
    /// 6 and 7 are not assigned. Properties on this byte return byte, while those on innerData
    /// return uint.
    /// </summary>
    private byte innerData1;

    //RFID卡ID: 0x01	我方基地增益点
    public uint OwnBaseArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 0, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 0, 1); }
    }

    //RFID卡ID: 0x02	我方中央高地增益点
    public uint OwnCenterUplandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 1, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 1, 1); }
    }

    //RFID卡ID: 0x03	对方中央高地增益点
    public uint EnemyCenterUplandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 2, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 2, 1); }
    }
    
    //RFID卡ID: 0x04	我方梯形高地增益点
    public uint OwnTrapezoidUplandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 3, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 3, 1); }
    }

    //RFID卡ID: 0x05	对方梯形高地增益点
    public uint EnemyTrapezoidUplandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 4, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 4, 1); }
    }

    //RFID卡ID: 0x06	我方飞坡增益点（靠近己方基地）
    public uint OwnFlyAreaFront
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 5, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 5, 1); }
    }

    //RFID卡ID: 0x07	我方飞坡增益点（靠近己方梯形高地）
    public uint OwnFlyAreaBack
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 6, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 6, 1); }
    }

    //RFID卡ID: 0x08	对方飞坡增益点（靠近对方基地）
    public uint EnemyFlyAreaFront
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 7, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 7, 1); }
    }

    //RFID卡ID: 0x09	对方飞坡增益点（靠近对方梯形高地）
    public uint EnemyFlyAreaBack
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 8, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 8, 1); }
    }

    //RFID卡ID: 0x0A	我方公路连接区（靠近飞坡）
    public uint OwnTransitionHighwayDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 9, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 9, 1); }
    }

    //RFID卡ID: 0x0B	我方公路连接区（靠近梯形高地）
    public uint OwnTransitionHighwayaUp
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 10, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 10, 1); }
    }

    //RFID卡ID: 0x0C	对方公路连接区（靠近飞坡）
    public uint EnemyTransitionHighwayDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 11, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 11, 1); }
    }

    //RFID卡ID: 0x0D	对方公路连接区（靠近梯形高地）
    public uint EnemyTransitionHighwayaUp
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 12, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 12, 1); }
    }

    //RFID卡ID: 0x0E	我方地形连接区（靠近飞坡）
    public uint OwnTransitionRoadDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 13, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 13, 1); }
    }

    //RFID卡ID: 0x0F	我方地形连接区（靠近梯形高地）
    public uint OwnTransitionRoadUp
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 14, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 14, 1); }
    }

    //RFID卡ID: 0x10	对方地形连接区（靠近飞坡）
    public uint EnemyTransitionRoadDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 15, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 15, 1); }
    }

    //RFID卡ID: 0x11	对方地形连接区（靠近梯形高地）
    public uint EnemyTransitionRoadUp
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 16, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 16, 1); }
    }

    //RFID卡ID：0x12	我方堡垒增益点
    public uint OwnFortressGainPoint
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 17, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 17, 1); }
    }

    //RFID卡ID: 0x13	我方前哨站增益点
    public uint OwnOutpostArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 18, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 18, 1); }
    }

    //RFID卡ID: 0x14	我方基地虚拟护盾增益点
    public uint OwnHpPointArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 19, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 19, 1); }
    }

    //RFID卡ID: 0x15	我方兑换区
    public uint OwnExchangeArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 20, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 20, 1); }
    }

    //RFID卡ID: 0x16	我方岛高地增益点
    public uint OwnIslandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 21, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 21, 1); }
    }

    //RFID卡ID: 0x17	对方岛上高地增益点
    public uint EnemyIslandArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 22, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 22, 1); }
    }

    //RFID卡ID: 0x18	中心增益点
    public uint CenterPointArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 23, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 23, 1); }
    }

    //RFID卡ID: 0x19	对方堡垒增益点
    public uint EnemyFortressGainPoint
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 24, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 24, 1); }
    }

    //RFID卡ID: 0x1A	对方前哨站增益点
    public uint EnemyOutpostArea
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 25, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 25, 1); }
    }

    //RFID卡ID: 0x1B	我方与资源岛相连的隧道，靠近环形高地一侧的RFID
    public uint OwnRoadTunnelDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 26, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 26, 1); }
    }

    //RFID卡ID: 0x1C	我方与资源岛相连的隧道，地形交接处的RFID
    public uint OwnRoadTunnelMid
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 27, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 27, 1); }
    }

    //RFID卡ID: 0x1D	我方与资源岛相连的隧道，靠近资源岛一侧的RFID
    public uint OwnRoadTunnelUp
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 28, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 28, 1); }
    }

    //RFID卡ID: 0x1E	我方与梯形高地相连的隧道，靠近梯形高地一侧的RFID
    public uint OwnTrapezoidTunnelDown
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 29, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 29, 1); }
    }

    //RFID卡ID：0x1F	我方与梯形高地相连的隧道，地形交接处的RFID
    public uint OwnTrapezoidTunnelMid
    {
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 30, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 30, 1); }
    }

    //RFID卡ID: 0x20	我方与梯形高地相连的隧道，靠近资源岛一侧的RFID
    public uint OwnTrapezoidTunnelUp
    {
        // Last bit of innerData; the next card ID continues at bit 0 of innerData1.
        get { return ProtoManager.GetBitValueFromUInt32(innerData, 31, 1); }
        set { ProtoManager.SetBitValueFromUInt32(ref innerData, value, 31, 1); }
    }

    //RFID卡ID：0x21	对方与资源岛相连的隧道，靠近环形高地一侧的RFID
    public byte EnemyRoadTunnelDown
    {
        // Uses the byte helpers because innerData1 is a byte rather than a 32-bit word.
        get { return ProtoManager.GetBitValue(innerData1, 0, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 0, 1); }
    }

    //RFID卡ID: 0x22	对方与资源岛相连的隧道，地形交接处的RFID
    public byte EnemyRoadTunnelMid
    {
        get { return ProtoManager.GetBitValue(innerData1, 1, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 1, 1); }
    }

    //RFID卡ID: 0x23	对方与资源岛相连的隧道，靠近资源岛一侧的RFID
    public byte EnemyRoadTunnelUp
    {
        get { return ProtoManager.GetBitValue(innerData1, 2, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 2, 1); }
    }

    //RFID卡ID: 0x24	对方与梯形高地相连的隧道，靠近梯形高地一侧的RFID
    public byte EnemyTrapezoidTunnelDown
    {
        get { return ProtoManager.GetBitValue(innerData1, 3, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 3, 1); }
    }

    //RFID卡ID: 0x25	对方与梯形高地相连的隧道，地形交接处的RFID
    public byte EnemyTrapezoidTunnelMid
    {
        get { return ProtoManager.GetBitValue(innerData1, 4, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 4, 1); }
    }

    //RFID卡ID: 0x26	对方与梯形高地相连的隧道，靠近资源岛一侧的RFID
    public byte EnemyTrapezoidTunnelUp
    {
        get { return ProtoManager.GetBitValue(innerData1, 5, 1); }
        set { ProtoManager.SetBitValue(ref innerData1, value, 5, 1); }
    }
}

/// <summary>
/// Dart launcher info, with silo_info 0x020A as its command ID. The body is cmd, two single bytes
/// and two 16-bit second counters, 8 bytes in total.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuSiloInfo
{
    public UInt16 cmd;

    public Byte launch_opening_status;       // 指令发射机构的状态，确保安全。
    public Byte attack_target;			  // 指令发射机构当前的打击目标。
    public UInt16 target_change_time;			      // 指令发射机构的打击的目标改变后，预计到帧剩余时间，单位秒，（发送指令30秒后，该时间值将变 为 0，此时发射才会成功）。
    public UInt16 operate_launch_cmd_time;				// 指令发射机构的发射指令时的剩余时间，单位秒，发送指令30秒后该值将变为 0，此时发射才会成功。
}

/// <summary>
/// Positions of five robots as ten 32-bit floats after the cmd word, 42 bytes in all. Robot k in
/// the order listed below uses xk and yk.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuTeamRobotsPos
{
    /// <summary>
    /// cmd comes before the floats, so x1 starts at offset 2 and is not 4-byte aligned, which Pack
    /// = 1 allows.
    /// </summary>
    public UInt16 cmd;

    //依次为英雄、工程、步兵3号、步兵4号、哨兵
    public float x1;
    public float y1;
    public float x2;
    public float y2;
    public float x3;
    public float y3;
    public float x4;
    public float y4;
    public float x5;
    public float y5;
}

/// <summary>
/// Radar mark progress, stored as twelve one-bit flags in one 16-bit word after cmd, 4 bytes in
/// all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class StuRadarMarkProgress
{
    public UInt16 cmd;

    /// <summary>
    /// Bits 0–5 are the opponent flags for robots 1, 2, 3, 4, 6 and 7, and bits 6–11 are the
    /// own-team flags for the same numbers. Bits 12–15 are unassigned. Each property covers one
    /// bit, so it reads as 0 or 1.
    /// </summary>
    public UInt16 innerData;
    public UInt16 opponent_1_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 0, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 0, 1); }
    }
    public UInt16 opponent_2_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 1, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 1, 1); }
    }
    public UInt16 opponent_3_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 2, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 2, 1); }
    }
    public UInt16 opponent_4_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 3, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 3, 1); }
    }
    public UInt16 opponent_6_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 4, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 4, 1); }
    }
    public UInt16 opponent_7_marked_hightlight
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 5, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 5, 1); }
    }
    /// <summary>
    /// Own-team flags start at bit 6, immediately after the six opponent flags.
    /// </summary>
    public UInt16 own_1_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 6, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 6, 1); }
    }
    public UInt16 own_2_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 7, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 7, 1); }
    }
    public UInt16 own_3_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 8, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 8, 1); }
    }
    public UInt16 own_4_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 9, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 9, 1); }
    }
    public UInt16 own_6_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 10, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 10, 1); }
    }
    public UInt16 own_7_robot_special_mark
    {
        get { return ProtoManager.GetBitValueFromUInt16(innerData, 11, 1); }
        set { ProtoManager.SetBitValueFromUInt16(ref innerData, value, 11, 1); }
    }
}

/// <summary>
/// Header that precedes each frame: 5 bytes with no padding, with sof at offset 0, datalen at 1–2,
/// seq at 3 and crc8 at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class FrameHeader
{
    /// <summary>
    /// 数据帧起始字节(1 byte)
    /// 固定值SOF=0xA5
    /// </summary>
    public byte sof;
    /// <summary>
    /// 数据段长度(2 bytes)
    /// 表示数据段data的长度
    /// </summary>
    public UInt16 datalen;
    /// <summary>
    /// 包序号(1 byte)
    /// 包序号由发送协议的一方定义和递增
    /// </summary>
    public byte seq;
    /// <summary>
    /// CRC8校验和(1 byte)
    /// 用来验证数据帧结构完整性（从sof开始）
    /// </summary>
    public byte crc8;
}

/// <summary>
/// Holds a single byte and no other field, so its marshaled size is 1 byte.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class HeartbeatWithStudentPC
{
    public byte cmdid;      // 0xFF, 心跳包
}

//主控发送的信息
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class CommunicationByteData
{
    /// <summary>
    /// The data array always marshals as 128 inline bytes, so the message is 130 bytes however much
    /// of data is meaningful.
    /// </summary>
    public UInt16 cmd;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public Byte[] data;
}

/// <summary>
/// Six-byte header of interactive data: data ID, sender ID and receiver ID, each 16 bits wide.
/// Every ID in StuComUserID fits in these fields, since the largest, 363, is well below 65536.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class Communication
{
    public UInt16 dataid;       //用户类数据包ID，标识本次数据包的内容
    public UInt16 senderid;     //发送者ID，需要校验发送者的机器人ID正确性
    public UInt16 receiverid;   //接收者ID，需要校验接收者的机器人ID正确性，例如不能发送到敌对机器人的ID
}

//双方机器人可以通过串口给自己机器人的客户端发送数据信息，内容可显示在己方客户端界面。
//注意：该命令码仅支持同一机器人数据通信，不支持对方机器人之间及不同兵种机器人之间的通信交互。
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class CommunicationTest
{
}


//其他
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public class CommunicationReport
{
    /// <summary>
    /// Two single-byte fields, 2 bytes marshaled. The byte-typed constants of CommunicationType fit
    /// these fields without conversion.
    /// </summary>
    public byte sender;
    public byte receiver;
}
/// <summary>
/// Two separate sets of byte constants that reuse values: 1 means Robot or Red and 2 means Client
/// or Blue. A value therefore only has meaning together with the field it is stored in.
/// </summary>
public class CommunicationType
{
    public const byte Robot = 1;    //机器人
    public const byte Client = 2;    //操作手（客户端）
    public const byte StudentPC = 3;    //学生PC

    public const byte Red = 1;     //红方
    public const byte Blue = 2;     //蓝方
}

/// <summary>
/// Plain constant table that is not marshaled. Blue IDs are the red ID plus 100 (hero 1 → 101), and
/// a client ID is its robot ID plus 256 (red hero 1 → 257, blue hero 101 → 357). Only robots 1–7
/// have client IDs; 8 and 9 have none.
/// </summary>
public class StuComUserID
{
    //////机器人ID：
    //////	1号英雄机器人（红）
    //////	2号工程机器人（红）
    //////	3/4/5号步兵机器人（红）
    //////	6号空中机器人（红）
    //////	7号哨兵机器人（红）
    //////	8号飞镖机器人（红）
    //////	9号雷达站（红）
    //////	101号英雄机器人（蓝）
    //////	102号工程机器人（蓝）
    //////	103/104/105号步兵机器人（蓝）
    //////	106号空中机器人（蓝）
    //////	107号哨兵机器人（蓝）
    //////	108号飞镖机器人（蓝）
    //////	109号雷达站（蓝）
    public const int ROBOT_RED1 = 1;            //红方1号英雄机器人
    public const int ROBOT_RED2 = 2;            //红方2号工程机器人
    public const int ROBOT_RED3 = 3;            //红方3号步兵机器人
    public const int ROBOT_RED4 = 4;            //红方4号步兵机器人
    public const int ROBOT_RED5 = 5;            //红方5号步兵机器人
    public const int ROBOT_RED6 = 6;            //红方6号空中机器人
    public const int ROBOT_RED7 = 7;            //红方7号哨兵机器人
    public const int ROBOT_RED8 = 8;            //红方8号飞镖机器人
    public const int ROBOT_RED9 = 9;            //红方9号雷达站

    public const int ROBOT_BLUE1 = 101;         //蓝方1号英雄机器人
    public const int ROBOT_BLUE2 = 102;         //蓝方2号工程机器人
    public const int ROBOT_BLUE3 = 103;         //蓝方3号步兵机器人
    public const int ROBOT_BLUE4 = 104;         //蓝方4号步兵机器人
    public const int ROBOT_BLUE5 = 105;         //蓝方5号步兵机器人
    public const int ROBOT_BLUE6 = 106;         //蓝方6号空中机器人
    public const int ROBOT_BLUE7 = 107;         //蓝方7号哨兵机器人
    public const int ROBOT_BLUE8 = 108;         //蓝方8号飞镖机器人
    public const int ROBOT_BLUE9 = 109;         //蓝方9号雷达站

    //////////客户端ID：
    //////////	1号英雄操作手客户端（红）
    //////////	2号工程操作手客户端（红）
    //////////	3/4/5号步兵操作手客户端（红）
    //////////	6号空中操作手客户端（红）
    //////////	7哨兵操作手客户端（红）
    //////////	101号英雄操作手客户端（蓝）
    //////////	102号工程操作手客户端（蓝）
    //////////	103/104/105号步兵操作手客户端（蓝）
    //////////	106号空中操作手客户端（蓝）
    //////////	107哨兵操作手客户端（蓝）

    public const int CLIENT_RED1 = 257;         //红方1号英雄操作手客户端
    public const int CLIENT_RED2 = 258;         //红方2号工程操作手客户端
    public const int CLIENT_RED3 = 259;         //红方3号步兵操作手客户端
    public const int CLIENT_RED4 = 260;         //红方4号步兵操作手客户端
    public const int CLIENT_RED5 = 261;         //红方5号步兵操作手客户端
    public const int CLIENT_RED6 = 262;         //红方6号空中操作手客户端
    public const int CLIENT_RED7 = 263;         //红方7号哨兵操作手客户端

    public const int CLIENT_BLUE1 = 357;        //蓝方1号英雄操作手客户端
    public const int CLIENT_BLUE2 = 358;        //蓝方2号工程操作手客户端
    public const int CLIENT_BLUE3 = 359;        //蓝方3号步兵操作手客户端
    public const int CLIENT_BLUE4 = 360;        //蓝方4号步兵操作手客户端
    public const int CLIENT_BLUE5 = 361;        //蓝方5号步兵操作手客户端
    public const int CLIENT_BLUE6 = 362;        //蓝方6号空中操作手客户端
    public const int CLIENT_BLUE7 = 363;        //蓝方7号哨兵操作手客户端
}

/// <summary>
/// Command IDs grouped by high byte: 0x00xx for game state, 0x01xx for field events, 0x02xx for
/// robot data and 0x03xx for interactive data. SUBCMD_* values are data IDs placed in the DataID
/// field inside a frame, as StuCommunicationSubCmdRadarDecision shows, rather than frame command
/// IDs. GUARD_DECISION_INFO (0x20D) and RADAR_DECISION_INFO (0x20E) equal decimal 525 and 526, the
/// cmd values noted in StuGuardDecisionInfo and StuRadarDecisionInfo.
/// </summary>
public class StuComEventID
{
    /// <summary>
    /// 比赛状态数据，固定1Hz频率发送
    /// </summary>
    public const int game_status = 0x0001;

    /// <summary>
    /// 比赛结果数据，比赛结束后1Hz频率发送
    /// </summary>
    public const int game_result = 0x0002;

    /// <summary>
    /// 机器人血量数据，固定1Hz频率发送
    /// </summary>
    public const int robot_current_hp = 0x0003;

    /// <summary>
    /// 飞镖发射状态：飞镖发射后发送该数据。
    /// </summary>
    public const int missile_status = 0x0004;

    /// <summary>
    /// 人工智能挑战赛加成与惩罚区状态，固定1hz频率发送
    /// </summary>
    public const int icra_status = 0x0005;



    /// <summary>
    /// 场地事件数据，1Hz固定频率发送
    /// </summary>
    public const int env_status = 0x0101;

    /// <summary>
    /// 补给站动作标识：补给站弹丸释放时候发送
    /// </summary>
    public const int supply_status = 0x0102;

    /// <summary>
    /// 请求补给站补弹数据，1Hz频率发送，RM对抗赛尚未开放，未开放时发0
    /// </summary>
    public const int supply_addbullets = 0x0103;

    /// <summary>
    /// 裁判警告信息，警告发生后发送
    /// </summary>
    public const int warning_status = 0x0104;

    /// <summary>
    /// 飞镖发射口倒计时数据，1Hz频率周期发送
    /// </summary>
    public const int missile_remaining_time = 0x0105;

    /// <summary>
    /// 机器人性能体系数据，发送频率：30Hz
    /// </summary>
    public const int robot_state = 0x0201;

    /// <summary>
    /// 机器人热量功率数据，发送频率：30Hz
    /// </summary>
    public const int robot_powerheat = 0x0202;

    /// <summary>
    /// 机器人位置数据，发送频率：10Hz
    /// </summary>
    public const int robot_pos = 0x0203;

    /// <summary>
    /// 机器人增益数据，发送频率：3Hz
    /// </summary>
    public const int robot_buff = 0x0204;

    /// <summary>
    /// 飞行机器人专属数据，发送频率：10Hz
    /// </summary>
    public const int airRobot_power = 0x0205;

    /// <summary>
    /// 伤害状态数据发送频率：伤害发生后发送
    /// </summary>
    public const int hit_state = 0x0206;

    /// <summary>
    /// 机器人射击数据，子弹射击后发送。
    /// </summary>
    public const int robot_shoot = 0x0207;

    /// <summary>
    /// 机器人子弹剩余发射数目（0x0208）
    /// </summary>
    public const int robot_left_bullet = 0x0208;


    /// <summary>
    /// RFID 状态，2Hz 频率发送
    /// </summary>
    public const int rfid_status = 0x0209;

    /// <summary>
    /// 飞镖机器人客户端指令数据，10Hz频率发送
    /// </summary>
    public const int silo_info = 0x020A;


    /// <summary>
    /// 学生机器人间通信，上限值为10Hz。
    /// </summary>
    public const int communication = 0x0301;

    /// <summary>
    /// 自定义控制器与机器人交互，30Hz频率
    /// </summary>
    public const int CUSTOM_CONTROLLER_DATA = 0x0302;

    /// <summary>
    /// 小地图交互数据，选手端触发发送
    /// </summary>
    public const int map_data = 0x0303;

    /// <summary>
    /// 键盘、鼠标信息，通过图传串口发送，仅发送给雷达站。频率上限为30Hz。
    /// </summary>
    public const int key_mouse_data = 0x0304;

    /// <summary>
    /// 雷达站标记进度，10Hz
    /// </summary>
    public const int RADER_DATA_TO_CLIENT = 0x0305;

    /// <summary>
    /// 哨兵自主决策信息，1Hz
    /// </summary>
    public const int GUARD_PATH_PLAN_TO_CLIENT = 0x0307;

    /// <summary>
    /// 自定义客户端信息，上限10Hz
    /// </summary>
    public const int ROBOT_CUSTOM_MESSAGE = 0x0308;



    /// <summary>
    /// 哨兵决策辅助信息
    /// </summary>
    public const int SUBCMD_GUARD_AUTO_DECISION = 0x120;

    /// <summary>
    /// 雷达站决策辅助信息
    /// </summary>
    public const int SUBCMD_RADAR_AUTO_DECISION = 0x121;



    /// <summary>
    /// 哨兵决策信息
    /// </summary>
    public const int GUARD_DECISION_INFO = 0x20D;

    /// <summary>
    /// 雷达决策信息
    /// </summary>
    public const int RADAR_DECISION_INFO = 0x20E;
}
