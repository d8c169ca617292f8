/*
 * Base for a yellow cannon that turns a little each step toward a target angle, while subclasses
 * handle firing and death. Each step, unless isStop is set, it turns, shoots, runs DestroyMySelf
 * when life is gone, and removes itself below y -6.
 */
using UnityEngine;

public abstract class EnemyX3SmallTakasakiCannonYellowA : EnemySmall
{
    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float CANNON_LENGTH = 1.5f;
    protected const float SUPPRESS_POS_TOP = 5.5f;
    protected const float SUPPRESS_POS_BOTTOM = -2f;

    protected const int CANNON_ANGLE = 16;

    protected int bulletCounter = 0;
    protected int BULLET_INTERVAL = 60;

    protected int bulletRotateSpeed = 1;
    protected int bulletAngle = -90;

    protected bool isShoot = false;

    new protected void Start()
    {
        base.Start();

        // Seeds the tracked angle from the placed rotation, floored to whole degrees, so turning
        // starts from the prefab's orientation.
        bulletAngle = Mathf.FloorToInt(transform.eulerAngles.z);
    }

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
        // Aim is frozen while isShoot is true.
        if (isShoot) return;

        // Target is whatever SaitamaUtil.getAngle returns for this cannon's position.
        float angle = SaitamaUtil.getAngle(transform.position);
        float relativeAngle = angle - bulletAngle;

        while (relativeAngle < 0)
        {
            relativeAngle += 360;
        }

        while (bulletAngle < 0)
        {
            bulletAngle += 360;
        }
        while (bulletAngle > 360)
        {
            bulletAngle -= 360;
        }

        // Turns one bulletRotateSpeed step the shorter way. With a target of 100 and angle 90,
        // relative is 10, so the angle becomes 91. With a target of 80, relative is -10, wrapped
        // to 350, so the angle becomes 89.
        if (relativeAngle < 180f)
        {
            bulletAngle += bulletRotateSpeed;
        }
        else
        {
            bulletAngle -= bulletRotateSpeed;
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
