/*
 * Each of six members in enemyTransforms fires a blue circle bullet at angle + i*60, so the six
 * directions are 60 degrees apart. The bullets come in short bursts.
 */
using UnityEngine;

public class Enemy26SmallSaitamaCircle : EnemyX6SmallSaitamaCircle
{
    protected override void ShootBullet()
    {
        // Within each 60-frame cycle, frames 0 to 21 that are multiples of 3 fire: 0, 3, ..., 21
        // is eight volleys, followed by 38 quiet frames.
        if (stgFrameCount % 60 <= 21)
        {
            if (stgFrameCount % 3 != 0)
                return;

            for (int i = 0; i < 6; i++)
            {
                Transform transTemp = enemyTransforms[i];
                // Members at y -3 or lower are skipped and fire nothing in that volley.
                if (transTemp.position.y <= -3)
                    continue;

                GameObject enemyBulet;
                enemyBulet = SaitamaUtil.GetEnemyBullet();

                enemyBulet.transform.position = transTemp.position;
                enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBulet.GetComponent<EnemyBullet>().bulletAngle = angle + i*60;
                enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
                enemyBulet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                enemyBulet.GetComponent<EnemyBullet>().frameBulletAccel = 40;
                enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
            }
        }
    }
}
