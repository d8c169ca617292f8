/*
 * Moves one enemy bullet per step, chooses its sprite, and spawns follow-up bullets.
 * StgFixedUpdate is the per-step entry point. When stgFrameCount is zero it first turns
 * bulletAngle and verocityScalar into bulletVelocity through InitialCalculate. It then runs the
 * movement routine picked by bulletType, spins some sprites, deactivates the object once it is out
 * of bounds, and tests the distance to the player. Spawning routines take an object from
 * SaitamaUtil.GetEnemyBullet, set its public fields and picture, and leave it to build its own
 * velocity on its first step, so the angle and speed must be set before that step; the *New fields
 * hold the settings handed to children.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using System;
using TMPro;
using UnityEngine.Advertisements;

public class EnemyBullet : MonoBehaviourEx
{
    /// <summary>
    /// Selects the sprite in setBulletPicture; REVENGE, SOCCER and both MOKOMOKO values also make
    /// RotateBullet spin the sprite.
    /// </summary>
    public enum BULLET_PICTURE
    {
        CIRCLE_BLUE = 0,
        CIRCLE_RED = 1,
        CIRCLE_PURPLE_LARGE = 2,
        CIRCLE_BLUE_LARGE = 3,
        CIRCLE_GREEN_LARGE = 4,
        CIRCLE_YELLO_LARGE = 5,
        CIRCLE_ORANGE_LARGE = 6,
        CIRCLE_RED_LARGE = 7,
        NEEDLE_BLUE = 8,
        NEEDLE_RED = 9,
        MOKOMOKO_BLUE = 10,
        MOKOMOKO_RED = 11,
        LASER_BLUE = 12,
        LASER_RED = 13,
        REVENGE = 14,
        SOCCER = 15,
        SHIMONITA_MINI = 16,
        SHIMONITA_LARGE = 17,
        SHIMONITA_BOMB = 18,
        HOMO = 19,
        BL_GREEN = 20,
        BL_PINK = 21,
        KUSARI = 22,
        HUGE_SAITAME = 23,
        ARAMAKI = 24,
    }

    /// <summary>
    /// Selects which movement routine StgFixedUpdate runs each step. Unity serializes enum fields
    /// by numeric value, so renumbering changes which routine already-serialized bullets use.
    /// </summary>
    public enum BULLET_TYPE
    {
        NORMAL = 0,
        ACCELL = 1,
        STOP = 2,
        REPLICATE01 = 3,
        REPLICATE02 = 4,
        REPLICATE03 = 5,
        REPLICATE04 = 6,
        REPLICATE05 = 7,
        FUWARI = 8,
        PARABOLA = 9,
        PROGEAR = 10,
        VANILLA01 = 11,
        VANILLA02 = 12,
        HUGE = 13,
        ARAMAKI01 = 14,
        ARAMAKI02 = 15,
        ARAMAKI03 = 16,
    }

    /// <summary>
    /// Steps a VANILLA02 bullet waits motionless before it turns once and starts moving.
    /// </summary>
    private const int FRAME_STOP_VANILLA = 40;
    /// <summary>
    /// Largest turn, in degrees, that a VANILLA02 bullet makes at that single turn.
    /// </summary>
    private const float ANGLE_CHANGE_MAX_VANILLA = 8.0f;

    public BULLET_TYPE bulletType;
    /// <summary>
    /// Hit radius: CheckPlayerHit kills the player when SaitamaUtil.getDistaneFromPlayer reports a
    /// distance at or below it.
    /// </summary>
    public float hitDepth = 0.12f;
    /// <summary>
    /// Hit radius given to the children spawned by REPLICATE03.
    /// </summary>
    public float hitDepthNew = 0.12f;
    /// <summary>
    /// Length of bulletVelocity in world units per step; only InitialCalculate reads it, so a later
    /// change has no effect until InitialCalculate runs again.
    /// </summary>
    public float verocityScalar = 1.0f;
    public float verocityScalarNew = 2.0f;
    /// <summary>
    /// Heading in degrees, counterclockwise from +x; 270 gives (cos, sin) = (0, -1), straight down.
    /// </summary>
    public float bulletAngle = 270;
    public float bulletAngleNew = 270;
    /// <summary>
    /// Added to the parent angle for REPLICATE04 children, together with bulletAngleNewDiffSpeed
    /// times stgFrameCount, so that successive children fan out.
    /// </summary>
    public float bulletAngleNewDiff;
    public float bulletAngleNewDiffSpeed = 1.0f;
    /// <summary>
    /// Step at which STOP, ACCELL, HUGE, FUWARI, PROGEAR and REPLICATE02 bullets change phase.
    /// </summary>
    public int frameBulletStop = 90;
    /// <summary>
    /// Number of steps a STOP bullet stays still after frameBulletStop.
    /// </summary>
    public int frameBulletStopDuration = 90;
    /// <summary>
    /// Number of steps the ACCELL-style ramp takes to go from zero to full speed after
    /// frameBulletStop.
    /// </summary>
    public int frameBulletAccel = 30;
    /// <summary>
    /// Spawn period or spawn step for the replicating and ARAMAKI01 types; it must be nonzero
    /// wherever it feeds the % operator.
    /// </summary>
    public int frameReplicate = 10;
    // 放物線用
    public float gravity;
    /// <summary>
    /// Per-step displacement for PARABOLA, which ignores bulletVelocity.
    /// </summary>
    public float speedParabolaX;
    public float speedParabolaY;

    /// <summary>
    /// Current picture, used by RotateBullet and the hit log; only setBulletPicture writes it.
    /// </summary>
    protected BULLET_PICTURE picture;
    /// <summary>
    /// Per-step displacement built by InitialCalculate.
    /// </summary>
    protected Vector3 bulletVelocity = Vector3.zero;

    /// <summary>
    /// Picture given to spawned children by the routines that pass it on.
    /// </summary>
    public BULLET_PICTURE pictureNew;

    /// <summary>
    /// Loads the sprite for the picture from Resources. SHIMONITA_BOMB, KUSARI and HUGE_SAITAME
    /// also lower sortingOrder to 99, one below the 100 that ResetAllParam sets, so they draw under
    /// other bullets; calling ResetAllParam afterwards undoes that. The other pictures leave scale
    /// and sortingOrder as they were.
    /// </summary>
    public void setBulletPicture(BULLET_PICTURE picture)
    {
        this.picture = picture;
        switch(picture)
        {
            case BULLET_PICTURE.CIRCLE_BLUE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeBlue");
                break;
            case BULLET_PICTURE.CIRCLE_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeRed");
                break;
            case BULLET_PICTURE.CIRCLE_PURPLE_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculePurpleLarge");
                break;
            case BULLET_PICTURE.CIRCLE_BLUE_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeBlueLarge");
                break;
            case BULLET_PICTURE.CIRCLE_GREEN_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeGreenLarge");
                break;
            case BULLET_PICTURE.CIRCLE_YELLO_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeYelloLarge");
                break;
            case BULLET_PICTURE.CIRCLE_ORANGE_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeOrangeLarge");
                break;
            case BULLET_PICTURE.CIRCLE_RED_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletCirculeRedLarge");
                break;
            case BULLET_PICTURE.NEEDLE_BLUE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletNeedleBlue");
                break;
            case BULLET_PICTURE.NEEDLE_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/BulletNeedleRed");
                break;
            case BULLET_PICTURE.MOKOMOKO_BLUE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletMokomokoBlue");
                break;
            case BULLET_PICTURE.LASER_BLUE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletLaserBlue");
                break;
            case BULLET_PICTURE.LASER_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletLaserRed");
                break;
            case BULLET_PICTURE.MOKOMOKO_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletMokomokoRed");
                break;
            case BULLET_PICTURE.REVENGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletRevenge");
                break;
            case BULLET_PICTURE.SOCCER:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletSoccer");
                break;
            case BULLET_PICTURE.SHIMONITA_MINI:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletShimonitaMini");
                break;
            case BULLET_PICTURE.SHIMONITA_LARGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletShimonitaLarge");
                break;
            case BULLET_PICTURE.SHIMONITA_BOMB:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletShimonitaBomb");
                GetComponent<SpriteRenderer>().sortingOrder = 99;
                break;
            case BULLET_PICTURE.HOMO:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletHomo");
                break;
            case BULLET_PICTURE.BL_GREEN:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletBlGreen");
                break;
            case BULLET_PICTURE.BL_PINK:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletBlPink");
                break;
            case BULLET_PICTURE.KUSARI:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletKusari");
                // Starts at a tiny size; the HUGE movement type grows the scale back to 1 over its
                // first ten steps.
                transform.localScale = Vector3.one * 0.01f;
                GetComponent<SpriteRenderer>().sortingOrder = 99;
                break;
            case BULLET_PICTURE.HUGE_SAITAME:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletHuge");
                transform.localScale = Vector3.one * 0.01f;
                GetComponent<SpriteRenderer>().sortingOrder = 99;
                break;
            case BULLET_PICTURE.ARAMAKI:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyBullet/bulletAramaki");
                break;
        }
    }

    /// <summary>
    /// Zeroes the step count so the next StgFixedUpdate runs InitialCalculate again, and restores
    /// the default sorting order.
    /// </summary>
    public void ResetAllParam()
    {
        stgFrameCount = 0;
        GetComponent<SpriteRenderer>().sortingOrder = 100;
    }

    public override void StgFixedUpdate()
    {
        // On the first step the velocity is built from the angle and speed the spawner set.
        if (stgFrameCount == 0)
        {
            InitialCalculate();
        }
        switch (bulletType)
        {
            case BULLET_TYPE.NORMAL:
                FixedUpdateNormal();
                break;
            case BULLET_TYPE.ACCELL:
                FixedUpdateAccel();
                break;
            case BULLET_TYPE.STOP:
                FixedUpdateStop();
                break;
            case BULLET_TYPE.HUGE:
                FixedUpdateHuge();
                break;
            case BULLET_TYPE.REPLICATE01:
                FixedUpdateReplicate01();
                break;
            case BULLET_TYPE.REPLICATE02:
                FixedUpdateReplicate02();
                break;
            case BULLET_TYPE.REPLICATE03:
                FixedUpdateReplicate03();
                break;
            case BULLET_TYPE.REPLICATE04:
                FixedUpdateReplicate04();
                break;
            case BULLET_TYPE.REPLICATE05:
                FixedUpdateReplicate05();
                break;
            case BULLET_TYPE.FUWARI:
                FixedUpdateFuwari();
                break;
            case BULLET_TYPE.PARABOLA:
                FixedUpdateParabola();
                break;
            case BULLET_TYPE.PROGEAR:
                FixedUpdateProgear();
                break;
            case BULLET_TYPE.VANILLA01:
                FixedUpdateVanilla01();
                break;
            case BULLET_TYPE.VANILLA02:
                FixedUpdateVanilla02();
                break;
            case BULLET_TYPE.ARAMAKI01:
                FixedUpdateAramaki01();
                break;
            case BULLET_TYPE.ARAMAKI02:
                FixedUpdateAramaki02();
                break;
            case BULLET_TYPE.ARAMAKI03:
                FixedUpdateAramaki03();
                break;
        }
        // Order per step: movement, then sprite spin, then out-of-bounds deactivation, then the
        // player check.
        RotateBullet();
        CheckDestroyBullet();
        CheckPlayerHit();
    }

    protected void InitialCalculate()
    {
        // Converts degrees to radians; cos and sin of one angle already give unit length. For
        // example, bulletAngle 270 with verocityScalar 0.05 gives (0, -0.05, 0).
        bulletVelocity = new Vector3(Mathf.Cos(bulletAngle / 180.0f * Mathf.PI), Mathf.Sin(bulletAngle / 180.0f * Mathf.PI), 0);
        bulletVelocity.Normalize();
        bulletVelocity *= verocityScalar;
        // Points the sprite along the heading.
        transform.eulerAngles = new Vector3(0, 0, bulletAngle);
    }

    /// <summary>
    /// Adds 6 degrees of local z rotation per step for the spinning pictures, on top of the heading
    /// that InitialCalculate set.
    /// </summary>
    protected void RotateBullet ()
    {
        switch(picture)
        {
            case BULLET_PICTURE.MOKOMOKO_BLUE:
            case BULLET_PICTURE.MOKOMOKO_RED:
            case BULLET_PICTURE.REVENGE:
            case BULLET_PICTURE.SOCCER:
                float angle = this.GetComponent<SpriteRenderer>().transform.localEulerAngles.z;
                this.GetComponent<SpriteRenderer>().transform.localEulerAngles = new Vector3(0, 0, angle + 6.0f);
                break;
        }
    }

    protected void FixedUpdateNormal()
    {
        transform.position += bulletVelocity;
    }

    /// <summary>
    /// Holds still until frameBulletStop, then scales the velocity linearly from 0 to 1 over
    /// frameBulletAccel steps. With stop 90 and accel 30, step 105 gives 15/30 = 0.5, and from step
    /// 120 the factor stays 1. With frameBulletAccel 0 the ramp branch is never entered, so nothing
    /// divides by zero.
    /// </summary>
    protected void FixedUpdateAccel()
    {
        if (stgFrameCount < frameBulletStop)
        {
            return;
        }

        float scalar = 1.0f;
        if (stgFrameCount < frameBulletStop + frameBulletAccel)
        {
            scalar = (float)(stgFrameCount - frameBulletStop) / frameBulletAccel;
        }
        transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * scalar;
    }

    /// <summary>
    /// Grows localScale from 0 at step 0 to 1 at step 10 (step 5 gives 0.5) and leaves it there;
    /// movement follows the ACCELL timing.
    /// </summary>
    protected void FixedUpdateHuge()
    {
        if(stgFrameCount <= 10)
        {
            this.transform.localScale = Vector3.one * stgFrameCount / 10;
        }
        FixedUpdateAccel();
    }

    /// <summary>
    /// Moves straight and, once, at step frameReplicate, spawns a REPLICATE02 child at its own
    /// position carrying verocityScalarNew, the stop and ramp timing, and pictureNew.
    /// </summary>
    protected void FixedUpdateReplicate01()
    {
        FixedUpdateNormal();
        if (stgFrameCount == frameReplicate)
        {
            // The child's timing counts from its own step zero, so it waits frameBulletStop steps
            // after it was spawned.
            GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
            bulletGameObj.transform.position = this.transform.position;
            bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.REPLICATE02;
            bulletGameObj.GetComponent<EnemyBullet>().hitDepth = this.hitDepth;
            bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = verocityScalarNew;
            bulletGameObj.GetComponent<EnemyBullet>().frameBulletStop = frameBulletStop;
            bulletGameObj.GetComponent<EnemyBullet>().frameBulletAccel = frameBulletAccel;
            bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(pictureNew);
        }
    }

    /// <summary>
    /// Waits motionless until frameBulletStop. At that step it re-aims using SaitamaUtil.getAngle
    /// and rebuilds its velocity, then ramps up the way ACCELL does.
    /// </summary>
    protected void FixedUpdateReplicate02()
    {
        if (stgFrameCount < frameBulletStop) { return; }
        if(stgFrameCount == frameBulletStop)
        {
            bulletAngle = SaitamaUtil.getAngle(this.transform.position);
            InitialCalculate();
        }

        float scalar = 1.0f;
        if (stgFrameCount < frameBulletStop + frameBulletAccel)
        {
            scalar = (float)(stgFrameCount - frameBulletStop) / frameBulletAccel;
        }
        transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * scalar;
    }

    /// <summary>
    /// Drops a NORMAL child every frameReplicate steps, including step 0 because 0 % n is 0, and
    /// stops once y is at or below -3. Children get bulletAngleNew, verocityScalarNew, hitDepthNew
    /// and pictureNew.
    /// </summary>
    protected void FixedUpdateReplicate03()
    {
        FixedUpdateNormal();
        if((stgFrameCount % frameReplicate) != 0) { return; }
        if(this.transform.position.y <= -3.0f) { return; }
        GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
        bulletGameObj.transform.position = this.transform.position;
        bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.NORMAL;
        bulletGameObj.GetComponent<EnemyBullet>().hitDepth = hitDepthNew;
        bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = verocityScalarNew;
        bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = bulletAngleNew;
        bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(pictureNew);
    }

    protected void FixedUpdateReplicate04()
    {
        FixedUpdateNormal();
        if ((stgFrameCount % frameReplicate) != 0) { return; }
        if (this.transform.position.y <= -3.0f) { return; }
        GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
        bulletGameObj.transform.position = this.transform.position;
        bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.ACCELL;
        bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = verocityScalarNew;
        // The children fan out: with bulletAngle 270, diff 0 and diff speed 1, a child made at
        // step 20 heads at 290 degrees.
        bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = bulletAngle + bulletAngleNewDiff + bulletAngleNewDiffSpeed * stgFrameCount;
        bulletGameObj.GetComponent<EnemyBullet>().frameBulletStop = frameBulletStop;
        bulletGameObj.GetComponent<EnemyBullet>().frameBulletAccel = frameBulletAccel;
        bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(pictureNew);
    }
    
    /// <summary>
    /// Spawns a single NORMAL child at step frameReplicate, on the parent's own heading but at
    /// verocityScalarNew; nothing is spawned if y is at or below -3 at that step.
    /// </summary>
    protected void FixedUpdateReplicate05()
    {
        FixedUpdateNormal();
        if (stgFrameCount != frameReplicate) { return; }
        if (this.transform.position.y <= -3.0f) { return; }
        GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
        bulletGameObj.transform.position = this.transform.position;
        bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.NORMAL;
        bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = verocityScalarNew;
        bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
        bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(pictureNew);
    }

    /// <summary>
    /// Slows to a halt at frameBulletStop, holds for frameBulletStopDuration steps, then speeds up
    /// again. With stop 90 and duration 90 it runs at full speed through step 75 (15 x 0.07 = 1.05,
    /// capped to 1) and at 0.07 at step 89. It stays still through step 179, then moves at 0, 0.07
    /// and so on, back to full speed at step 195.
    /// </summary>
    protected void FixedUpdateStop()
    {
        if (stgFrameCount < frameBulletStop)
        {
            float speedScalar = Mathf.Min((frameBulletStop - stgFrameCount) * 0.07f, 1.0f);
            transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * speedScalar;
        }
        else if(stgFrameCount >= frameBulletStop + frameBulletStopDuration)
        {
            float speedScalar = Mathf.Min((stgFrameCount - frameBulletStop - frameBulletStopDuration) * 0.07f, 1.0f);
            transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * speedScalar;
        }
    }

    /// <summary>
    /// Slows before frameBulletStop; at that step it re-aims and switches to verocityScalarNew,
    /// then speeds up again.
    /// </summary>
    protected void FixedUpdateFuwari()
    {
        if (stgFrameCount == frameBulletStop)
        {
            bulletAngle = SaitamaUtil.getAngle(this.transform.position);
            verocityScalar = verocityScalarNew;
            InitialCalculate();
        }
        float speedScalar = 1.0f;
        if (stgFrameCount < frameBulletStop)
        {
            // This value goes negative in the last five steps before the stop, so the bullet
            // drifts backwards briefly; with 1 step left it is 0.04 - 0.2 = -0.16.
            speedScalar = Mathf.Min((frameBulletStop - stgFrameCount) * 0.04f - 0.2f, 1.0f);
            transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * speedScalar;
        }
        else
        {
            // Reaches the 1.0 cap 30 steps after the stop (30 x 0.034 = 1.02).
            speedScalar = Mathf.Min((stgFrameCount - frameBulletStop) * 0.034f, 1.0f);
        }
        transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y, 0) * speedScalar;
    }

    /// <summary>
    /// Gravity is divided by 60 and subtracted from the vertical speed each step; gravity 6 lowers
    /// speedParabolaY by 0.1 per step.
    /// </summary>
    protected void FixedUpdateParabola()
    {
        speedParabolaY -= gravity / 60.0f;
        transform.position += new Vector3(speedParabolaX, speedParabolaY);
    }

    /// <summary>
    /// Moves at full velocity until frameBulletStop, then slows linearly to rest over 30 steps.
    /// After that it turns the sprite 1 degree per step toward 270, and once the angle is within
    /// 269 to 271 it slides down by 0.2 times verocityScalar per step.
    /// </summary>
    protected void FixedUpdateProgear()
    {
        if(stgFrameCount < frameBulletStop)
        {
            transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y);
        }
        else if(stgFrameCount < frameBulletStop + 30)
        {
            float scalar = ((float)(frameBulletStop + 30) - stgFrameCount) / 30.0f;
            transform.position += new Vector3(bulletVelocity.x, bulletVelocity.y) * scalar;
        }
        else
        {
            // Unity reports eulerAngles.z in 0 to 360: values below 269 count up and values above
            // 271 count down, so a sprite at 90 degrees needs 179 steps to reach 269.
            if (transform.eulerAngles.z > 271.0f)
            {
                this.transform.eulerAngles -= new Vector3(0, 0, 1.0f);
            }
            else if (transform.eulerAngles.z < 269.0f)
            {
                this.transform.eulerAngles += new Vector3(0, 0, 1.0f);
            }
            else
            {
                transform.position += new Vector3(0, verocityScalar, 0) * -0.2f;
            }
        }
    }

    /// <summary>
    /// Moves straight, and at step 60 spawns one VANILLA02 child on the same heading with speed
    /// 0.05, hit radius 0.1 and the large blue circle.
    /// </summary>
    protected void FixedUpdateVanilla01()
    {
        FixedUpdateNormal();
        if (stgFrameCount == 60)
        {
            // バレットの次の弾を生成
            GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
            bulletGameObj.transform.position = this.transform.position;
            bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.VANILLA02;
            bulletGameObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
            bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(BULLET_PICTURE.CIRCLE_BLUE_LARGE);
        }
    }

    /// <summary>
    /// Waits FRAME_STOP_VANILLA steps, then turns once toward SaitamaUtil.getAngle by at most
    /// ANGLE_CHANGE_MAX_VANILLA degrees and moves straight from then on.
    /// </summary>
    protected void FixedUpdateVanilla02()
    {
        if (stgFrameCount < FRAME_STOP_VANILLA)
        {
            return;
        }
        if (stgFrameCount == FRAME_STOP_VANILLA)
        {
            float angle = SaitamaUtil.getAngle(transform.position);
            float v = angle - bulletAngle;
            // Wraps the difference into -180 to 180 so the turn takes the short way. Angle 10 with
            // bulletAngle 350 gives -340, which wraps to 20; that exceeds 8, so bulletAngle
            // becomes 358.
            for (; v > 180.0f; v -= 360.0f);
            for (; v < -180.0f; v += 360.0f);
            if(Mathf.Abs(v) < ANGLE_CHANGE_MAX_VANILLA)
            {
                bulletAngle = angle;
            }
            else if(v > 0)
            {
                bulletAngle += ANGLE_CHANGE_MAX_VANILLA;
            }
            else
            {
                bulletAngle -= ANGLE_CHANGE_MAX_VANILLA;
            }
            InitialCalculate();
        }
        FixedUpdateNormal();
    }

    /// <summary>
    /// Moves with ACCELL timing and fires at steps 0, frameReplicate, and twice and three times
    /// frameReplicate while y is above -3. Each time it emits a ring of 24 NORMAL bullets 15
    /// degrees apart, starting from SaitamaUtil.getAngle. A frameReplicate of 0 reaches the % at
    /// step 0 and throws.
    /// </summary>
    protected void FixedUpdateAramaki01()
    {
        FixedUpdateAccel();
        if(stgFrameCount > frameReplicate * 3)
        {
            return;
        }
        if ((stgFrameCount % frameReplicate) != 0)
        {
            return;
        }
        if (this.transform.position.y <= -3.0f)
        {
            return;
        }
        float angle = SaitamaUtil.getAngle(this.transform.position);
        for (int i = 0; i < 360; i += 15)
        {
            GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
            bulletGameObj.transform.position = this.transform.position;
            bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.NORMAL;
            bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = angle + i;
            bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = verocityScalarNew;
            bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(pictureNew);
        }
    }

    /// <summary>
    /// Flies straight. On leaving the box y from -3.5 to 5 with |x| at most 2.8, which lies inside
    /// CheckDestroyBullet's bounds, it bursts into 40 slow red bullets 9 degrees apart and
    /// deactivates itself.
    /// </summary>
    protected void FixedUpdateAramaki02()
    {
        FixedUpdateNormal();
        if (this.transform.position.y > 5 || this.transform.position.y < -3.5 ||
            Math.Abs(this.transform.position.x) > 2.8)
        {
            for (int i = 0; i < 360; i += 9)
            {
                GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
                bulletGameObj.transform.position = this.transform.position;
                bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.NORMAL;
                bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = i;
                bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
                bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(BULLET_PICTURE.MOKOMOKO_RED);
            }
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the same trigger box, but bursts into 36 groups of three bullets at i-1, i and i+1
    /// degrees, 108 in all, and then deactivates.
    /// </summary>
    protected void FixedUpdateAramaki03()
    {
        FixedUpdateNormal();
        if (this.transform.position.y > 5 || this.transform.position.y < -3.5 ||
            Math.Abs(this.transform.position.x) > 2.8)
        {
            for (int i = 0; i < 360; i += 10)
            {
                for(int j = -1; j <= 1; j ++)
                {  
                    GameObject bulletGameObj = SaitamaUtil.GetEnemyBullet();
                    bulletGameObj.transform.position = this.transform.position;
                    bulletGameObj.GetComponent<EnemyBullet>().bulletType = BULLET_TYPE.NORMAL;
                    bulletGameObj.GetComponent<EnemyBullet>().bulletAngle = i + j;
                    bulletGameObj.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                    bulletGameObj.GetComponent<EnemyBullet>().setBulletPicture(BULLET_PICTURE.MOKOMOKO_RED);
                }
            }
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Deactivates the object, rather than destroying it, once |x| passes 3.3 or |y| passes 6.
    /// </summary>
    protected void CheckDestroyBullet()
    {
        float absx = Mathf.Abs(transform.position.x);
        float absy = Mathf.Abs(transform.position.y);
        if (absx > 3.3f ||  absy > 6)
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Contact is tested by distance, and a distance equal to hitDepth counts as a hit. It logs the
    /// picture through CanvasDebug before calling SaitamaUtil.DestroyPlayer.
    /// </summary>
    protected void CheckPlayerHit()
    {
        float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
        if (distanceFromPlayer > hitDepth)
        {
            return;
        }
        CanvasDebug.EnqueueDebug("Bullet Hit : " + this.picture);
        SaitamaUtil.DestroyPlayer();
    }
}
