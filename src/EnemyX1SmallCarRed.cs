/*
 * Works like the blue car but keeps the cannon angle as an integer. Its movement is MOVE_SPEED
 * units scaled by Time.deltaTime rather than a fixed amount per frame. It moves for 72 frames,
 * turns its cannon child toward the SaitamaUtil.getAngle result by bulletRotateSpeed each frame,
 * and is removed below y = -6.
 */
using UnityEngine;

public abstract class EnemyX1SmallCarRed : EnemySmall
{
    protected int bulletInterval = 90;

    protected int bulletRotateSpeed = 1;

    protected const float MOVE_SPEED = 2f;

    protected const float SUPPRESS_RANGE = 2.5f;

    protected const float SUPPRESS_POS = -2f;

    protected int bulletCounter;

    protected int bulletAngle;

    protected void Start()
    {
        base.Start();
        // Floored to whole degrees so the integer angle field starts aligned with the spawn
        // rotation.
        bulletAngle = Mathf.FloorToInt(base.transform.eulerAngles.z);
        base.transform.GetChild(0).transform.eulerAngles = new Vector3(0f, 0f, bulletAngle);
    }

    public override void StgFixedUpdate()
    {
        changeCannonAngle();
        ShootBullet();
        moveEnemy();
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
        checkScrollOut();
    }

    private void changeCannonAngle()
    {
        float targetAngle = SaitamaUtil.getAngle(base.transform.position);
        // Same turning rule as the blue car. A wrapped difference under 180 turns the cannon up,
        // otherwise down, after bulletAngle is kept within [0, 360].
        float angleDiff = targetAngle - bulletAngle;
        while (angleDiff < 0f)
        {
            angleDiff += 360f;
        }
        while (bulletAngle < 0)
        {
            bulletAngle += 360;
        }
        while (bulletAngle > 360)
        {
            bulletAngle -= 360;
        }
        if (angleDiff < 180f)
        {
            bulletAngle += bulletRotateSpeed;
        }
        else
        {
            bulletAngle -= bulletRotateSpeed;
        }
        base.transform.GetChild(0).transform.eulerAngles = new Vector3(0f, 0f, bulletAngle);
    }

    private void moveEnemy()
    {
        if (stgFrameCount <= 72)
        {
            // The step is 2 × Time.deltaTime along the z-rotation. For example, a deltaTime of
            // 0.02 gives 0.04 units per frame.
            Vector3 moveStep = new Vector3(MOVE_SPEED * Time.deltaTime * Mathf.Cos(base.transform.eulerAngles.z * Mathf.PI / 180f), MOVE_SPEED * Time.deltaTime * Mathf.Sin(base.transform.eulerAngles.z * Mathf.PI / 180f));
            if (stgFrameCount < 60)
            {
                base.transform.position += moveStep;
            }
            // From frame 60 to 72 the car moves at 30% of the step, then stops.
            if (stgFrameCount >= 60)
            {
                base.transform.position += moveStep * 0.3f;
            }
        }
    }

    private void checkScrollOut()
    {
        if (base.transform.position.y < -6f)
        {
            Object.Destroy(base.gameObject);
        }
    }

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();
}
