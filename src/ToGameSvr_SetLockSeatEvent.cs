/// <summary>
/// Event tagged ToGameSvr_SetLockSeat carrying a byte lock_seat value and a User.
/// </summary>
public class ToGameSvr_SetLockSeatEvent : BaseEvent
{
    public byte lock_seat;
    public User user;

    public ToGameSvr_SetLockSeatEvent() : base(EventDef.ToGameSvr_SetLockSeat)
    {
    }
}
