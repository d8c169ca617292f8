/*
 * A short-lived spinning object that grows in, fires a turning four-way cross of red needles for
 * eight frames, then shrinks away and destroys itself at frame 60. StgFixedUpdate drives all of
 * this from stgFrameCount without calling the base update. bulletAngle is set from outside and
 * advances after each volley.
 */
using UnityEngine;

public class Enemy24SmallHomoShadow : EnemyX4SmallHomoShadow
{
    
    /// <summary>
    /// LEFT adds 2 degrees to bulletAngle per volley and RIGHT subtracts 2.
    /// </summary>
    public SHOT_DIRECTION shotDirectoin;
    public enum SHOT_DIRECTION
    {
        RIGHT,
        LEFT,
    }

    public float bulletAngle;

    void Start()
    {

        base.Start();
        transform.localScale = Vector3.one * 0.05f;
    }

    public override void StgFixedUpdate()
    {
        transform.eulerAngles += Vector3.forward * 12;
        // Scale is 0.2 times the frame up to frame 10, reaching 2.0. It holds from frame 11 to 49,
        // then falls from 2.0 at frame 50 to 0 at frame 60.
        if (stgFrameCount <= 10)
        {
            transform.localScale = Vector3.one * 0.2f * stgFrameCount;
        }
        if (stgFrameCount >= 50)
        {
            transform.localScale = Vector3.one * 0.2f * (60 - stgFrameCount);
        }
        if (stgFrameCount == 60)
        {
            Destroy(this.gameObject);
        }

        // Frames 40 to 47 give eight volleys of four bullets set 90 degrees apart, with the cross
        // turning 2 degrees each time for 14 degrees in all.
        if (stgFrameCount >= 40 && stgFrameCount < 48)
        {
            for (int i = 0; i < 360; i += 90)
            {

                ShootBullet(bulletAngle + i);
            }

            switch (shotDirectoin)
            {
                case SHOT_DIRECTION.LEFT:
                    bulletAngle += 2;

                    break;
                case SHOT_DIRECTION.RIGHT:
                    bulletAngle -= 2;
                    break;
                default:
                    break;
            }
        }
    }

    private void ShootBullet(float angle)
    {
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        enemyBullet.transform.position = transform.position;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);

    }
}
