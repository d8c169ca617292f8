/*
 * Drives a small enemy along its spawn rotation for its first 72 frames, then leaves it in place.
 * Every frame its cannon child turns by a fixed step toward the angle given by
 * SaitamaUtil.getAngle. Subclasses decide how it fires and how it dies, and it is removed once it
 * falls below y = -6.
 */
using UnityEngine;

public abstract class EnemyX1SmallCarBlue : EnemySmall
{
    public float moveSpeed = 0.01f;

    /// <summary>
    /// The cannon turns by this many degrees per frame.
    /// </summary>
    protected int SPEED_BULLET_ROTATE = 1;

    protected float moveSpeedX;

    protected float moveSpeedY;

    protected const float SUPPRESS_RANGE = 2.5f;

    protected const float SUPPRESS_POS = -2f;

    protected float bulletAngle;

    protected void Start()
    {
        base.Start();
        // The cannon starts at the spawn z-rotation cut to whole degrees and is set on the child
        // immediately, so it is correct before the first update.
        bulletAngle = (int)base.transform.eulerAngles.z;
        base.transform.GetChild(0).transform.eulerAngles = new Vector3(0f, 0f, bulletAngle);
        // The seed comes from the spawn position. For example, (1.2, 3.4) gives 460, so cars
        // spawned at the same spot get the same random sequence.
        rnd = new System.Random((int)((base.transform.position.x + base.transform.position.y) * 100f));
        StartCalcSpeed();
    }

    protected void StartCalcSpeed()
    {
        // Mathf.Deg2Rad is π/180, converting degrees to radians. The velocity is a fixed amount per
        // frame.
        moveSpeedX = Mathf.Cos(Mathf.Deg2Rad * base.transform.eulerAngles.z) * moveSpeed;
        // The velocity is per frame along the z-rotation. For example, 90° gives (0, 0.01).
        moveSpeedY = Mathf.Sin(Mathf.Deg2Rad * base.transform.eulerAngles.z) * moveSpeed;
    }

    public override void StgFixedUpdate()
    {
        ChangeCannonAngle();
        ShootBullet();
        MoveEnemy();
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
        CheckScrollOut();
    }

    private void ChangeCannonAngle()
    {
        float targetAngle = SaitamaUtil.getAngle(base.transform.position);
        // The difference is wrapped into [0, 360) and bulletAngle is normalised before stepping. A
        // difference under 180 turns the cannon up, otherwise down. For example, target 10 and
        // cannon 350 give −340 → 20, so the cannon moves to 351, toward 10.
        float angleDiff = targetAngle - bulletAngle;
        while (angleDiff < 0f)
        {
            angleDiff += 360f;
        }
        while (bulletAngle < 0f)
        {
            bulletAngle += 360f;
        }
        while (bulletAngle > 360f)
        {
            bulletAngle -= 360f;
        }
        if (angleDiff < 180f)
        {
            bulletAngle += SPEED_BULLET_ROTATE;
        }
        else
        {
            bulletAngle -= SPEED_BULLET_ROTATE;
        }
        base.transform.GetChild(0).transform.eulerAngles = new Vector3(0f, 0f, bulletAngle);
    }

    protected void MoveEnemy()
    {
        // Full speed for frames 0–59, then 30% speed for frames 60–72, after which the car stops.
        if (stgFrameCount <= 72)
        {
            if (stgFrameCount < 60)
            {
                base.transform.position += new Vector3(moveSpeedX, moveSpeedY, 0f);
            }
            if (stgFrameCount >= 60)
            {
                base.transform.position += new Vector3(moveSpeedX, moveSpeedY, 0f) * 0.3f;
            }
        }
    }

    protected void CheckScrollOut()
    {
        if (base.transform.position.y < -6f)
        {
            Object.Destroy(base.gameObject);
        }
    }

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();
}
