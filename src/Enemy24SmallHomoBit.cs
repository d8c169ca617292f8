/*
 * Fires a repeating burst of paired blue lasers from an enemy built on EnemyX4SmallHomoBit.
 * ShootBullet runs a private counter through a 31-call cycle and, on its first few steps, calls
 * ShootBulletUnit once per bullet with an angle chosen by moveDirection and one of two speeds.
 */
using UnityEngine;

public class Enemy24SmallHomoBit : EnemyX4SmallHomoBit
{
    
    private const float VEROCITY = 0.05f;
    /// <summary>
    /// Runs from 0 to 30, and only 0, 3, 6 and 9 fire, so each cycle has four volleys of four
    /// bullets.
    /// </summary>
    private int bulletCounter;

    protected override void ShootBullet()
    {

        if (bulletCounter <= 9)
        {
            if (bulletCounter % 3 == 0)
            {
                // Vertical movement fires along 0 and 180, horizontal along 90 and 270, each with
                // a VEROCITY bullet and a faster 0.06 one so they drift apart. A moveDirection
                // that matches no case fires nothing, but the counter still advances.
                switch (moveDirection)
                {
                    case MOVE_DIRECTION.MOVE_UP:
                    case MOVE_DIRECTION.MOVE_DOWN:
                        ShootBulletUnit(0, VEROCITY);
                        ShootBulletUnit(0, 0.06f);
                        ShootBulletUnit(180, VEROCITY);
                        ShootBulletUnit(180, 0.06f);
                        break;
                    case MOVE_DIRECTION.MOVE_RIGHT:
                    case MOVE_DIRECTION.MOVE_LEFT:
                        ShootBulletUnit(90, VEROCITY);
                        ShootBulletUnit(90, 0.06f);
                        ShootBulletUnit(270, VEROCITY);
                        ShootBulletUnit(270, 0.06f);
                        break;
                }

            }

        }
        bulletCounter++;
        // The reset comes after the increment, so a counter that reaches 31 becomes 0 and the
        // cycle is 31 calls long.
        if (bulletCounter > 30)
        {
            bulletCounter = 0;
        }

    }



    /// <summary>
    /// Gets a bullet from SaitamaUtil.GetEnemyBullet and sets it up as a normal blue laser that
    /// starts at this enemy's position.
    /// </summary>
    private void ShootBulletUnit(float angle, float verocity)
    {
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        enemyBullet.transform.position = transform.position;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);

    }

}
