/*
 * Scores how well a recorded shot matches a hit. WeightFunc_Distance projects the bullet along the
 * gun's yaw and pitch for the time between the shot and damage timestamps. It stores the
 * horizontal miss, the travelled range, the shooter-to-target range and the height miss.
 * WeightFunc_Angle stores how far the gun yaw is from the bearing toward the hit. Both write into
 * atkResult.weight through ref and log their intermediate values.
 */
using System;

public class DetectAttacker
{
    private const float ERROR_ANGLE_FACTOR = 0.01f;
    private const float ANGLE_THRESHOLD_lIMIT = 60f;
    private const float DISTANCE_NORMAL_NOISE = -0.3f;

    private static float world_angle_offset = 360f - 170f;

    // 重力修正加速度
    private const float GRAVITATIONAL_ACCELERATION = 9.8f;

    public static void WeightFunc_Distance(DamageSrcData dmgResult, ref AttackResult atkResult)
    {
        // Absolute gap, so the order of shot and damage does not matter; the next line converts
        // milliseconds to seconds, e.g. stamps 1000 and 1500 give 500, then 0.5 s.
        float shotSpaceTime = Math.Max(dmgResult.timeStamp, atkResult.src.timeStamp) - Math.Min(dmgResult.timeStamp, atkResult.src.timeStamp);
        shotSpaceTime = (shotSpaceTime * 0.001f);//毫秒转秒    

        float retGunYaw = (float)(atkResult.src.gunYaw * Math.PI / 180);
        float retGunPitch = (float)(atkResult.src.gunPitch * Math.PI / 180);

        float horizontalV = atkResult.src.speed * (float)Math.Cos(retGunPitch);
        float verticalV = atkResult.src.speed * (float)Math.Sin(retGunPitch);
        // Float cos of pi/2 is not exactly zero, so a vertical shot is forced to have no
        // horizontal speed.
        if (atkResult.src.gunPitch == 90 || atkResult.src.gunPitch == -90)
        {
            horizontalV = 0;
        }
        float cosVal = (float)Math.Cos(retGunYaw);
        float sinVal = (float)Math.Sin(retGunYaw);

        //计算子弹的的飞行轨迹
        float dmgX = dmgResult.x;
        float dmgY = dmgResult.y;
        float srcX = atkResult.src.x;
        float srcY = atkResult.src.y;

        // 防止出现未赋值的，为0的情况
        dmgX = Math.Max(dmgX, 0.0001f);
        // Together with the clamp above and the two below, coordinates at or below 0.0001, zero
        // and negatives included, become 0.0001 before any distance is taken.
        dmgY = Math.Max(dmgY, 0.0001f);
        srcX = Math.Max(srcX, 0.0001f);
        srcY = Math.Max(srcY, 0.0001f);

        // Worked case: speed 20, pitch 0, yaw 0 and 0.5 s give a flight of (10, 0); from (1,1) the
        // bullet lands at (11,1), so a hit at (11,1) gives yawDistance 0, bulletDistance 10 and
        // robotDistance 10.
        float bulletFlyX = cosVal * horizontalV * shotSpaceTime;
        float bulletFlyY = sinVal * horizontalV * shotSpaceTime;

        float bulletAfterFlyX = srcX + bulletFlyX;
        float bulletAfterFlyY = srcY + bulletFlyY;

        float tarX = dmgX;
        float tarY = dmgY;

        float yawDistance = (float)Math.Sqrt(Math.Pow(bulletAfterFlyX - tarX, 2) + Math.Pow(bulletAfterFlyY - tarY, 2));

        // 计算子弹实际飞行的距离
        float bulletDistance = (float)Math.Sqrt(Math.Pow(bulletFlyX, 2) + Math.Pow(bulletFlyY, 2));
        bulletDistance = Math.Min(99999, bulletDistance);

        float robotDistance = (float)Math.Sqrt(Math.Pow(tarX - srcX, 2) + Math.Pow(tarY - srcY, 2));

        atkResult.weight.yawDistance = yawDistance;
        atkResult.weight.bulletDistance = bulletDistance;
        atkResult.weight.robotDistance = robotDistance;

        // Height miss: shooter height plus a straight-line climb over the flight time, compared
        // against the hit height.
        float pitchDistance = Math.Abs(atkResult.src.z + verticalV * shotSpaceTime - dmgResult.z);

        atkResult.weight.pitchDistance = pitchDistance;

        bool inSectorDis = bulletDistance > robotDistance;

        Shell.LogInfo_Debug(LogType.Log_Other, 0,
            string.Format("pitch:{0} dmgtime:{1} shoottime:{2}", atkResult.src.gunPitch, dmgResult.timeStamp, atkResult.src.timeStamp) +
        string.Format(" bulletFlyY:{0} bulletFlyX:{1} dirX:{2} dirY:{3} yawSpeed:{4}",
            bulletFlyY, bulletFlyX, cosVal, sinVal, horizontalV) +
        string.Format(" flyTime:{0} pitchdis:{1} robotdis:{2} bulletdis:{3}", shotSpaceTime, pitchDistance, robotDistance, bulletDistance) +
        string.Format(" inSectorDis:{0} yawdis:{1} p1:{2},{3}  p2:{4},{5}",
        inSectorDis, yawDistance, srcX, srcY,
        dmgX, dmgY));
    }

    public static void WeightFunc_Angle(DamageSrcData dmgResult, ref AttackResult atkResult)
    {
        float dmgX = dmgResult.x;
        float dmgY = dmgResult.y;
        float srcX = atkResult.src.x;
        float srcY = atkResult.src.y;

        // 防止出现未赋值的，为0的情况
        dmgX = Math.Max(dmgX, 0.0001f);
        dmgY = Math.Max(dmgY, 0.0001f);
        srcX = Math.Max(srcX, 0.0001f);
        srcY = Math.Max(srcY, 0.0001f);

        //计算出的角度 区分象限
        double cosVal;
        // Absolute deltas give a cosine in [0, 1], so acos yields a reference angle of 0 to 90
        // degrees that the branches below place in its quadrant.
        float tmpX = Math.Abs(dmgX - srcX);
        float tmpY = Math.Abs(dmgY - srcY);

        float overflowLimit = 1000000f;
        // Dividing both deltas by 10 keeps their ratio, and so the cosine, while keeping the float
        // squares in range.
        while (Math.Max(tmpX, tmpY) > overflowLimit)
        {
            tmpX /= 10;
            tmpY /= 10;
        }
        cosVal = tmpX / Math.Sqrt(tmpX * tmpX + tmpY * tmpY);

        float resultAngle = (float)(Math.Acos(cosVal) / Math.PI * 180);

        //正数 正右方开始算角度
        if (dmgY == srcY && dmgX == srcX)
        {
            // Identical points make the cosine 0/0, so that case is pinned to 0 instead of the NaN
            // from acos.
            resultAngle = 0f;
        }
        else if (srcX == dmgX && dmgY > srcY)
        {
            resultAngle = 90f;
        }
        else if (srcX == dmgX && dmgY < srcY)
        {
            resultAngle = 270f;
        }
        else if (srcX > dmgX && dmgY == srcY)
        {
            resultAngle = 180f;
        }
        else if (dmgY > srcY && dmgX < srcX)
        {
            // Bearing runs counterclockwise from +X: source (2,2) and hit (1,3) give a reference
            // of 45, which becomes 135 here.
            resultAngle = 180f - resultAngle;
        }
        else if (dmgY < srcY && dmgX < srcX)
        {
            resultAngle = 180f + resultAngle;
        }
        else if (dmgY < srcY && dmgX > srcX)
        {

            resultAngle = 360f - resultAngle;
        }

        while (resultAngle > 360)
        {
            resultAngle -= 360;
        }

        while (resultAngle < 0)
        {
            resultAngle += 360;
        }

        float shootAngle = atkResult.src.gunYaw;

        // Extreme yaws reset to 0, which bounds how many 360-degree steps the loops below take.
        if (shootAngle > 100000000 || shootAngle < -100000000)
        {
            shootAngle = 0;
        }

        while (shootAngle > 360)
        {
            shootAngle -= 360;
        }

        while (shootAngle < 0)
        {
            shootAngle += 360;
        }

        float shiftAngle = Math.Abs(shootAngle - resultAngle);
        // Smallest gap around the circle, 0 to 180: yaw 350 against bearing 10 gives 340, then 20.
        shiftAngle = Math.Min(shiftAngle, 360 - shiftAngle);

        Shell.LogInfo_Debug(LogType.Log_Other, 0, string.Format("shiftangle:{0} p1:{1},{2}  p2:{3},{4} ra:{5}  shangle:{6} cosVal:{7}",
             shiftAngle, srcX, srcY, dmgX, dmgY, resultAngle, shootAngle, cosVal));

        atkResult.weight.angle = shiftAngle;
    }
}
