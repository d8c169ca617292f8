/*
 * Base for a yellow cannon that spins at a fixed rate regardless of any target, while subclasses
 * handle shooting and death. Each step runs in the same order as the other cannons: turn, shoot,
 * death check, scroll-out.
 */
using UnityEngine;

public abstract class EnemyX3SmallTakasakiCannonYellowB : EnemySmall
{
    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float CANNON_LENGTH = 1.5f;
    protected const float SUPPRESS_POS_TOP = 5.5f;
    protected const float SUPPRESS_POS_BOTTOM = -2f;

    protected const int CANNON_ANGLE = 16;

    protected int BULLET_INTERVAL = 40;
    protected int bulletRotateSpeed = 10;

    protected int bulletCounter = 30;
    protected int bulletAngle = 270;

    public override void StgFixedUpdate()
    {
        if (isStop) return;

        ChangeCannonAngle();
        ShootBullet();

        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        checkScrollOut();
    }

    void ChangeCannonAngle()
    {
        // Ten degrees per step from 270: 360 is kept, 370 wraps to 10, so a full turn takes 36
        // steps.
        bulletAngle += bulletRotateSpeed;

        while (bulletAngle > 360)
        {
            bulletAngle -= 360;
        }

        transform.eulerAngles = new Vector3(0f, 0f, bulletAngle);
    }

    void checkScrollOut()
    {
        if (this.transform.position.y < -6f)
        {
            Destroy(this.gameObject);
        }
    }


    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();
}
