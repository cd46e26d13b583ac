/// <summary>
/// OB request type keys 0 to 4, each mapped to a callback by HttpHandler.
/// </summary>
public class tagOBRequestType
{
    public const int DataSysnc = 0 ;
    public const int Schedule = 1 ;
    public const int GameResult = 2 ;
    public const int OBRequestEvent = 3 ;
    public const int GameResultNotify = 4 ;
}
