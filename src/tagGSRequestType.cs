/// <summary>
/// Game-system request type keys 0 to 10, with RequestType_Count 11. HttpHandler registers default
/// callbacks only for Login, Result and Result_Data posts and for Schedule and Divisions gets.
/// </summary>
public class tagGSRequestType
{
    public const int Type_Query_Data = 0;
    public const int Type_Query_Divisions = 1;
    public const int Type_Query_Login = 2;
    public const int Type_Query_Schedule = 3;
    public const int Type_Query_Report = 4;
    public const int Type_Query_Result = 5;
    public const int Type_Query_Weapon = 6;
    public const int Type_Query_CountDown = 7;
    public const int Type_HPLiveBroadcast_Report = 8;
    public const int Type_Schedule_Report = 9;
    public const int Type_Query_Result_Data = 10;
    public const int RequestType_Count = 11;
}
