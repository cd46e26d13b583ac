/// <summary>
/// Where and when a hit was taken (DetectAttacker's dmgResult). timeStamp in milliseconds.
/// </summary>
public class DamageSrcData
{
    public long timeStamp;
    public float x;
    public float y;
    public float z;
}

/// <summary>
/// A shot: when, from where, gun yaw and pitch in degrees, bullet speed.
/// </summary>
public struct AttackSrcData
{
    public long timeStamp;
    public float gunYaw;
    public float gunPitch;
    public float speed;
    public float x;
    public float y;
    public float z;
}

/// <summary>
/// The weights DetectAttacker fills for a candidate shot.
/// </summary>
public struct AttackWeight
{
    public float yawDistance;
    public float bulletDistance;
    public float robotDistance;
    public float pitchDistance;
    public float angle;
}

/// <summary>
/// A candidate shot and its weights; passed by ref to DetectAttacker's weight functions.
/// </summary>
public struct AttackResult
{
    public AttackSrcData src;
    public AttackWeight weight;
}
