/// <summary>
/// S1 protocol ids. The two player command notifies are the battle protocol's UserInput (10026) and
/// SetDisconnect (10028) notifies; every other id is below 10000.
/// </summary>
public class S1ProtoDef
{
    /// <summary>
    /// Ids 1 to 42 follow the names' alphabetical order with no gaps; the numbers carry no grouping
    /// by direction or kind.
    /// </summary>
    public const int ID_S1ProtoEnterRoomAck = 1;
    public const int ID_S1ProtoEnterRoomNotify = 2;
    public const int ID_S1ProtoEnterRoomReq = 3;
    public const int ID_S1ProtoGMCommandAck = 4;
    public const int ID_S1ProtoGMCommandReq = 5;
    public const int ID_S1ProtoHeartBeatReq = 6;
    public const int ID_S1ProtoLeaveRoomAck = 7;
    public const int ID_S1ProtoLeaveRoomNotify = 8;
    public const int ID_S1ProtoLeaveRoomReq = 9;
    public const int ID_S1ProtoLoginAck = 10;
    public const int ID_S1ProtoLoginReq = 11;
    public const int ID_S1ProtoLogoutAck = 12;
    public const int ID_S1ProtoLogoutNotify = 13;
    public const int ID_S1ProtoLogoutReq = 14;
    /// <summary>
    /// The header's protoID is a ushort, so every id here must stay within 0 to 65535, as 10028
    /// does.
    /// </summary>
    public const int ID_S1ProtoPlayerCommand_Disconnect_Notify = 10028;
    public const int ID_S1ProtoPlayerCommand_UserInput_Notify = 10026;
    public const int ID_S1ProtoReLoginAck = 15;
    public const int ID_S1ProtoReLoginReq = 16;
    public const int ID_S1ProtoReLoginRoomNotify = 17;
    public const int ID_S1ProtoRoomInfosNotify = 18;
    public const int ID_S1ProtoRoomPauseNotify = 19;
    public const int ID_S1ProtoRoomStateNotify = 20;
    public const int ID_S1ProtoSetCurrMatchNotify = 21;
    public const int ID_S1ProtoSetLockSeatNotify = 22;
    public const int ID_S1ProtoSetReadyAck = 23;
    public const int ID_S1ProtoSetReadyNotify = 24;
    public const int ID_S1ProtoSetReadyReq = 25;
    public const int ID_S1ProtoSetSvrInfoAck = 26;
    public const int ID_S1ProtoSetSvrInfoReq = 27;
    public const int ID_S1ProtoSetTeamAck = 28;
    public const int ID_S1ProtoSetTeamNotify = 29;
    public const int ID_S1ProtoSetTeamPlayerNumNotify = 30;
    public const int ID_S1ProtoSetTeamReq = 31;
    public const int ID_S1ProtoSetTidAck = 32;
    public const int ID_S1ProtoSetTidNotify = 33;
    public const int ID_S1ProtoSetTidReq = 34;
    public const int ID_S1ProtoSetTokenAck = 35;
    public const int ID_S1ProtoSetTokenReq = 36;
    public const int ID_S1ProtoSetWifiInfoNotify = 37;
    public const int ID_S1ProtoSvrStateAck = 38;
    public const int ID_S1ProtoSvrStateReq = 39;
    public const int ID_S1ProtoTechnicalPauseInfoNotify = 40;
    public const int ID_S1ProtoUserStateAck = 41;
    public const int ID_S1ProtoUserStateReq = 42;
}
