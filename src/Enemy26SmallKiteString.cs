/*
 * Two bullet patterns, both paced by stgFrameCount. A red bullet goes out in a random direction
 * every 20 frames. After frame 120, a three-bullet blue spread aimed along angleMove follows every
 * 20 frames.
 */
using UnityEngine;

public class Enemy26SmallKiteString : EnemyX6SmallKiteString
{
    protected override void ShootBulletRed()
    {
        if (stgFrameCount % 20 != 0)
            return;

        GameObject enemyBulet;
        enemyBulet = SaitamaUtil.GetEnemyBullet();

        enemyBulet.transform.position = this.transform.position;
        enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
        enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        // A uniform angle in [0,360) scatters the red bullets in every direction.
        enemyBulet.GetComponent<EnemyBullet>().bulletAngle = (float)rnd.NextDouble() * 360.0f;
        enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
        enemyBulet.GetComponent<EnemyBullet>().frameBulletStop = 360;
        enemyBulet.GetComponent<EnemyBullet>().frameBulletAccel = 180;
        enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
    }

    protected override void ShootBulletBlue()
    {
        // Blue spreads start only after frame 120; the first is at frame 140, the next multiple of
        // 20.
        if (stgFrameCount <= 120)
            return;

        if (stgFrameCount % 20 != 0)
            return;

        // i takes -3, 0 and 3, so the spread is angleMove-3, angleMove and angleMove+3 degrees.
        for (int i = -3; i <= 3; i += 3)
        {
            GameObject enemyBulet;
            enemyBulet = SaitamaUtil.GetEnemyBullet();

            enemyBulet.transform.position = this.transform.position;
            enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
            enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBulet.GetComponent<EnemyBullet>().bulletAngle = angleMove + i;
            enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
            // Unlike the red bullets, these use frameBulletStop 0 and frameBulletAccel 20 instead
            // of 360 and 180.
            enemyBulet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBulet.GetComponent<EnemyBullet>().frameBulletAccel = 20;
            enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
        }
    }

    /// <summary>
    /// The base never calls this; the string leaves by its timeout.
    /// </summary>
    protected override void DestroyMySelf()
    {
    }
}
