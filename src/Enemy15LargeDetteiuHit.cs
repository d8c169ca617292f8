/*
 * Drives the firing patterns of the hit part of the large enemy, shooting from POS_SHOOT, a point
 * 2.8 units above its transform. Wave 1 picks a pattern from the base class's stateMove: aimed
 * fans at two counts of counterFlyDown while DOWN, and random lobbed bullets at three counts of
 * counterFlyUp while UP. Wave 2 fires an eight-frame burst of six coloured parabolic bullets once
 * every 70 frames, at a per-instance phase rolled in Start. Its spreads are re-rolled at each
 * 70-frame boundary and mirrored toward x = 0 according to which side of it the enemy is on.
 */
using UnityEngine;

public class Enemy15LargeDetteiuHit : EnemyX5LargeDetteiuHit {

    /// <summary>
    /// Phase within the 70-frame wave-2 cycle at which the burst begins. rnd.Next(0, 60) gives 0 to
    /// 59, so the last burst phase, at most 66, always stays inside the cycle.
    /// </summary>
    protected int bulletIntervalMod;
    /// <summary>
    /// Per-cycle step between neighbouring rainbow bullets' x speeds, and a shared x-speed offset;
    /// both are rolled in ShootWave2 and passed to ShootWave2Rainbow.
    /// </summary>
    protected float bulletSpeedWave2Distance;
    protected float bulletSpeedWave2Absolute;
    protected const int BULLET_INTERVAL_WAVE2 = 70;
    protected Vector3 POS_SHOOT = new Vector3(0.0f, 2.8f, 0.0f);

    protected void Start() {
        base.Start();
        bulletIntervalMod = rnd.Next(0, 60);
    }

    public override void StgFixedUpdate() {
        base.StgFixedUpdate();
    }

    protected override void ShootWave1() {
        // States other than DOWN and UP fire nothing.
        switch (stateMove) {
            case EnemyX5LargeDetteiuHit.STATE_MOVE.DOWN:
                ShootWave1Down();
                break;
            case EnemyX5LargeDetteiuHit.STATE_MOVE.UP:
                ShootWave1Up();
                break;
        }

    }

    protected void ShootWave1Down() {
        // counterFlyDown belongs to the base class. At 5, a 13-bullet laser fan from -90 to 90
        // degrees in 15-degree steps is aimed from the shoot point. At 8, a tighter 13-needle fan
        // from -12 to 12 in 2-degree steps follows at a slower 0.025.
        if (counterFlyDown == 5) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position + POS_SHOOT);
            for (int angleDegree = -90; angleDegree <= 90; angleDegree += 15) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position + POS_SHOOT;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
            }
        }
        if (counterFlyDown == 8) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position + POS_SHOOT);
            for (int angleDegree = -12; angleDegree <= 12; angleDegree += 2) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position + POS_SHOOT;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.025f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
            }
        }
    }

    protected void ShootWave1Up() {
        // Counts 10, 11 and 12 each throw two bullets, six in all. The x speed is
        // NextDouble()*MOVE_SPEED - 0.03, so it lies between -0.03 and MOVE_SPEED - 0.03, and the
        // y speed lies between 0.02 and 0.036.
        if (counterFlyUp >= 10 && counterFlyUp <= 12) {
            for (int count = 0; count < 2; count++) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position + POS_SHOOT;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                instance.GetComponent<EnemyBullet>().gravity = 0.032f;
                instance.GetComponent<EnemyBullet>().speedParabolaX = (float)rnd.NextDouble() * MOVE_SPEED - 0.03f;
                instance.GetComponent<EnemyBullet>().speedParabolaY = (float)rnd.NextDouble() * 0.016f + 0.02f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
    }

    protected override void ShootWave2() {
        // At each cycle boundary the step is drawn from 0.003 to 0.008 and the offset from -0.01
        // to 0.02. This runs before the firing check, so when bulletIntervalMod is 0, the burst on
        // that same frame already uses the new values.
        if (stgFrameCount % BULLET_INTERVAL_WAVE2 == 0) {
            bulletSpeedWave2Distance = (float)rnd.NextDouble() * 0.005f + 0.003f;
            bulletSpeedWave2Absolute = (float)rnd.NextDouble() * 0.03f - 0.01f;
        }
        // Phases bulletIntervalMod through bulletIntervalMod + 7 inclusive fire, giving eight
        // volleys of six bullets per cycle.
        if (stgFrameCount % BULLET_INTERVAL_WAVE2 >= bulletIntervalMod && stgFrameCount % BULLET_INTERVAL_WAVE2 <= bulletIntervalMod + 7) {
            ShootWave2Rainbow(bulletSpeedWave2Distance, bulletSpeedWave2Absolute);
        }
    }

    protected void ShootWave2Rainbow(float bulletSpeedWave2Distance, float bulletSpeedWave2Absolute) {
        int leftRight = 0;

        // Every x falls into exactly one of these two tests. leftRight ends as 1 at or left of x =
        // 0 and -1 right of it, mirroring both the spawn offsets and the x speeds.
        if (this.transform.position.x <= 0.0f) {
            leftRight = 1;
        }
        if (this.transform.position.x > 0.0f) {
            leftRight = -1;
        }

        // Bullets sit 0.1 apart from -0.25 to 0.25, and their x speed grows by one step per
        // bullet. For example, step 0.005, offset 0.01 and leftRight 1 give speeds 0, 0.005, 0.01,
        // 0.015, 0.02 and 0.025 from purple to red.
        ShootWave2RainbowUnit(-0.25f*leftRight, (bulletSpeedWave2Distance * -2f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_PURPLE_LARGE);
        ShootWave2RainbowUnit(-0.15f*leftRight, (bulletSpeedWave2Distance * -1f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
        ShootWave2RainbowUnit(-0.05f*leftRight, (bulletSpeedWave2Distance * 0f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_GREEN_LARGE);
        ShootWave2RainbowUnit(0.05f*leftRight, (bulletSpeedWave2Distance * 1f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_YELLO_LARGE);
        ShootWave2RainbowUnit(0.15f*leftRight, (bulletSpeedWave2Distance * 2f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_ORANGE_LARGE);
        ShootWave2RainbowUnit(0.25f*leftRight, (bulletSpeedWave2Distance * 3f + bulletSpeedWave2Absolute) * leftRight, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
    }

    /// <summary>
    /// Spawns one lobbed bullet at the shoot point shifted sideways by distance, with a fixed
    /// upward speed of 0.02 and gravity of 0.032. Only the x speed and picture differ between the
    /// six bullets.
    /// </summary>
    protected void ShootWave2RainbowUnit(float distance, float speedParabolaX, EnemyBullet.BULLET_PICTURE picture) {
        GameObject instance = SaitamaUtil.GetEnemyBullet();
        instance.transform.position = this.transform.position + POS_SHOOT + Vector3.right * distance;
        instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
        instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        instance.GetComponent<EnemyBullet>().gravity = 0.032f;
        instance.GetComponent<EnemyBullet>().speedParabolaX = speedParabolaX;
        instance.GetComponent<EnemyBullet>().speedParabolaY = 0.02f;
        instance.GetComponent<EnemyBullet>().setBulletPicture(picture);
    }

}
