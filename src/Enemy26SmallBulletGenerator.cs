/*
 * Each call drops one red laser straight down at angle 270 from y 5.4 at a random x, and plays a
 * sound on every fifth frame.
 */
using UnityEngine;

public class Enemy26SmallBulletGenerator : EnemyX6SmallBulletGenerator
{
    protected override void ShootBullet()
    {
        if (stgFrameCount % 5 == 0)
        {
            GameManagerSe.soundShortBomb();
        }

        // NextDouble gives [0,1); times 2 minus 1 gives [-1,1), and times 3 gives x in [-3,3).
        float posX = ((float)rnd.NextDouble() * 2.0f - 1.0f) * 3.0f;

        GameObject enemyBulet;
        enemyBulet = SaitamaUtil.GetEnemyBullet();

        enemyBulet.transform.position = new Vector3(posX, 5.4f, 0f);
        enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBulet.GetComponent<EnemyBullet>().bulletAngle = 270f;
        enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
    }
}
