/*
 * Four gun overrides share one counter, wave1Counter, which every call advances by one and wraps
 * from 60 back to 0. The red guns fire a three-needle fan whenever the counter is a multiple of
 * 30. The blue guns fire a single needle on every third count while the counter is below 18. Each
 * bullet comes from SaitamaUtil.GetEnemyBullet and is placed at this unit's position plus a fixed
 * offset. Because the counter is shared, calling several of these methods in one frame advances it
 * by that many steps.
 */
using UnityEngine;

public class Enemy26ShimonitaGunUnit : EnemyX6ShimonitaGunUnit
{
    /// <summary>
    /// Shared by all four shoot methods; it stays in 0..59 because each method resets it on
    /// reaching 60.
    /// </summary>
    int wave1Counter;

    /// <summary>
    /// Muzzle offsets added to the unit's position; the TOP offsets have negative y and the BOTTOM
    /// offsets positive y.
    /// </summary>
    private Vector3 POS_BOTTOM_BLUE = new Vector3(0.1f, 1.1f, 0f);
    private Vector3 POS_BOTTOM_RED = new Vector3(-0.1f, 0.7f, 0f);
    private Vector3 POS_TOP_BLUE = new Vector3(-0.1f, -1.1f, 0f);
    private Vector3 POS_TOP_RED = new Vector3(0.1f, -0.7f, 0f); 

    protected override void ShootTopRed()
    {
        // Fires at counts 0 and 30, so there are two fans per 60-count cycle when only this method
        // advances the counter.
        if (wave1Counter % 30 == 0)
        {
            // i takes -15, 0 and 15, giving angles 255, 270 and 285.
            for (int i = -15; i <= 15; i += 15)
            {
                GameObject enemyBulet;
                enemyBulet = SaitamaUtil.GetEnemyBullet();


                enemyBulet.transform.position = this.transform.position + POS_TOP_RED;
                enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBulet.GetComponent<EnemyBullet>().bulletAngle = 270 + i;
                enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
            }
        }
        wave1Counter++;
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
        }
    }
    protected override void ShootBottomRed()
    {
        if (wave1Counter % 30 == 0)
        {
            for (int i = -15; i <= 15; i += 15)
            {
                GameObject enemyBulet;
                enemyBulet = SaitamaUtil.GetEnemyBullet();


                enemyBulet.transform.position = this.transform.position + POS_BOTTOM_RED;
                enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                // Same fan as the top red gun but centred on 90: angles 75, 90 and 105.
                enemyBulet.GetComponent<EnemyBullet>().bulletAngle = 90 + i;
                enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
            }
        }
        wave1Counter++;
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
        }
    }
    protected override void ShootTopBlue()
    {
        // Counts 0, 3, 6, 9, 12 and 15 pass both tests, a burst of six needles at the start of
        // each 60-count cycle.
        if (wave1Counter < 18)
        {
            if (wave1Counter % 3 == 0)
            {
                GameObject enemyBulet;
                enemyBulet = SaitamaUtil.GetEnemyBullet();


                enemyBulet.transform.position = this.transform.position + POS_TOP_BLUE;
                enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBulet.GetComponent<EnemyBullet>().bulletAngle = 270;
                enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);
            }
        }
        wave1Counter++;
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
        }
    }
    protected override void ShootBottomBlue()
    {
        if (wave1Counter < 18)
        {
            if (wave1Counter % 3 == 0)
            {
                GameObject enemyBulet;
                enemyBulet = SaitamaUtil.GetEnemyBullet();


                enemyBulet.transform.position = this.transform.position + POS_BOTTOM_BLUE;
                enemyBulet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBulet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBulet.GetComponent<EnemyBullet>().bulletAngle = 90;
                enemyBulet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                enemyBulet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);
            }
        }
        wave1Counter++;
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
        }
    }
}
