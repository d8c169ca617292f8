/*
 * A tutorial enemy with 800 life that replaces its parent's body and arm attacks and its
 * destruction. The body fires on a 600-step cycle. It spends 300 steps on 3-way stop-bullet
 * volleys from two muzzles 0.5 units either side of centre, then 240 steps on paired streams, then
 * 60 quiet steps. The arms fire every 10 stage frames and add a wide fan when the angle from
 * SaitamaUtil.getAngle falls in range. DestroyMySelf runs a 60-step schedule that removes the hit
 * object, clears bullets and spawns fadeout effects with coins before destroying the object.
 */
using UnityEngine;

public class EnemyTutorialSmallYamada01 : EnemyX3SmallYamada
{
    protected const int ENEMY_LIFE = 800;

    protected int destroyCounter = 0;

    /// <summary>
    /// Both body patterns share this counter. Its value decides which pattern runs and, within each
    /// 60-step block, which volley fires.
    /// </summary>
    protected int bulletCounter = 0;
    protected float bulletTimer = 0;
    /// <summary>
    /// Each muzzle keeps its own aim, so the aim holds steady across that muzzle's volleys within a
    /// block.
    /// </summary>
    protected float aimAngleRight = 0;
    protected float aimAngleLeft = 0;

    /// <summary>
    /// These are offsets from the enemy's position, not rotated with it, for the right and left
    /// muzzles.
    /// </summary>
    protected Vector3 posRight = new Vector3(0.5f, 0, 0);
    protected Vector3 posLeft = new Vector3(-0.5f, 0, 0);

    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
    }

    //弾発射
    protected override void ShootBullet()
    {
        // Steps 0–299 (five 60-step blocks) use Shoot3way, and steps 300–539 (four blocks) use
        // ShootLinner. Steps 540–599 fire nothing before the counter wraps to 0.
        if (bulletCounter < 300)
        {
            Shoot3way();
        }
        if (bulletCounter >= 300 && bulletCounter < 540)
        {
            ShootLinner();
        }

        bulletCounter++;

        if (bulletCounter >= 600)
            bulletCounter = 0;

    }

    //トキメキ学園シューティング
    void Shoot3way()
    {

        // The right muzzle re-aims at block phase 0 with up to ±25 degrees of random offset. It
        // then fires at phases 0, 10 and 20: three volleys of 3 bullets at -10, 0 and +10 degrees.
        if (bulletCounter % 60 == 0)
            aimAngleRight = SaitamaUtil.getAngle(transform.position + posRight) + Random.Range(-25.0f, 25.0f);
        int bulletCounter2 = bulletCounter % 60;
        if (bulletCounter2 == 0 || bulletCounter2 == 10 || bulletCounter2 == 20)
        {
            for (float index = -10.0f; index <= 10.0f; index += 10.0f)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + posRight;

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleRight + index;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                // Every stop-type bullet in both body patterns gets the same stop timing, 24 and
                // 18.
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
                bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

            }
        }

        // The left muzzle aims at phase 20 and fires at phases 20, 25 and 30. The two muzzles
        // therefore fire together once per block, at phase 20.
        if (bulletCounter % 60 == 20)
            aimAngleLeft = SaitamaUtil.getAngle(transform.position + posLeft) + Random.Range(-25.0f, 25.0f);
        if (bulletCounter2 == 20 || bulletCounter2 == 25 || bulletCounter2 == 30)
        {
            for (float index = -10.0f; index <= 10.0f; index += 10.0f)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + posLeft;

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleLeft + index;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
                bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

            }
        }
    }

    void ShootLinner()
    {
        // The right stream aims at phase 0 with at most ±5 degrees of jitter and fires on phases
        // 0, 3, …, 24, nine volleys in all. Because 60 is a multiple of 3, bulletCounter % 3
        // equals the phase % 3.
        if (bulletCounter % 60 == 0)
            aimAngleRight = SaitamaUtil.getAngle(transform.position + posRight) + Random.Range(-5.0f, 5.0f);
        if (bulletCounter % 60 <= 24 && bulletCounter % 3 == 0)
        {
            // The index takes -0.05 and then +0.05, which gives two parallel bullets 0.1 apart on
            // the same angle.
            for (float index = -0.05f; index <= 0.05f; index += 0.1f)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + posRight + Vector3.right * index;

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleRight;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
                bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            }
        }

        // The left stream aims at phase 15 and fires on phases 15, 18, …, 39. It overlaps the
        // right stream on phases 15 to 24.
        if (bulletCounter % 60 == 15)
            aimAngleLeft = SaitamaUtil.getAngle(transform.position + posLeft) + Random.Range(-5.0f, 5.0f);
        if (bulletCounter % 60 >= 15 && bulletCounter % 60 <= 39 && bulletCounter % 3 == 0)
        {
            for (float index = -0.05f; index <= 0.05f; index += 0.1f)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + posLeft + Vector3.right * index;

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleLeft;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
                bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            }
        }
    }




    //腕
    protected override void ShootBulletHand()
    {

        // The arm timing comes from stgFrameCount, not bulletCounter, so it is independent of the
        // body's 600-step cycle.
        if (stgFrameCount % 10 == 0)
        {
            ShootBulletHandUnit(enemyArmRight.transform.position);
            ShootBulletHandUnit(enemyArmLeft.transform.position);
        }


    }

    //弾発射の基本処理
    void ShootBulletHandUnit(Vector3 posShoot)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = posShoot;

        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

        // The two fixed bullets lean with the enemy's z rotation, the faster one twice as far. For
        // example, at z = 10 they head at 290 and 280 degrees.
        bullet.GetComponent<EnemyBullet>().bulletAngle = 270 + transform.eulerAngles.z * 2;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);

        bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = posShoot;

        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

        bullet.GetComponent<EnemyBullet>().bulletAngle = 270 + transform.eulerAngles.z;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);

        float aimAngle = SaitamaUtil.getAngle(posShoot);
        // The 13-bullet fan, from -60 to +60 degrees in steps of 10, fires only when the angle is
        // between 30 and 150. Otherwise each arm fires just the two fixed bullets.
        if (aimAngle < 30.0f || aimAngle > 150.0f) return;

        for (float index = -60.0f; index <= 60.0f; index += 10.0f)
        {
            bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = posShoot;

            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;

            bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + index;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
        }
    }

    //ボス機の責任をもった破壊演出
    protected override void DestroyMySelf()
    {

        //当たり判定
        if (destroyCounter == 0)
        {
            // The counter is read before it is incremented at the end of the method, so the first
            // call sees 0 and destroys enemySkyHit's object once.
            Destroy(enemySkyHit.gameObject);
        }

        //弾削除
        if (destroyCounter == 1)
        {
            deleteAllEnemyBullet();
        }

        //空でドーン
        if (destroyCounter < 20 && destroyCounter % 5 == 0)
        {

            // Steps 0, 5, 10 and 15 each drop a dust effect with silver coins at a random offset
            // within ±1.5 in x and ±0.5 in y.
            GameObject destroy = Instantiate(fadeawayEnemyDust);
            destroy.transform.position = transform.position + Vector3.right * (float)(rnd.NextDouble() * 3.0f - 1.5f) + Vector3.up * (float)(rnd.NextDouble() * 1.0f - 0.5f);
            destroy.GetComponent<FadeawayEnemy>().revengeMax = 3;
            destroy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
            destroy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 30 || destroyCounter == 40)
        {

            // Steps 30 and 40 spawn sky effects at similar random offsets, with revengeMax 5 and
            // coinCountBase 2.
            GameObject destroy = Instantiate(fadeawayEnemySky);
            destroy.transform.position = transform.position + Vector3.right * (float)(rnd.NextDouble() * 3.0f - 1.5f) + Vector3.up * (float)(rnd.NextDouble() * 1.0f - 0.5f);
            destroy.GetComponent<FadeawayEnemy>().revengeMax = 5;
            destroy.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
            destroy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();

        }
        if (destroyCounter == 55)
        {

            // Step 55 is the final burst at the centre. It sets the sky effect's parameters, uses
            // gold coins with revengeMax 15 at interval 2, and plays the boss destruction sound.
            GameObject destroy = Instantiate(fadeawayEnemySky);
            destroy.transform.position = transform.position;
            destroy.GetComponent<FadeawayEnemySky>().setParam(3.0f, 1.2f);
            destroy.GetComponent<FadeawayEnemy>().revengeMax = 15;
            destroy.GetComponent<FadeawayEnemy>().revengeInterval = 2;
            destroy.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            destroy.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
            destroy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        // From step 60 onward the object is destroyed. The increment below still runs in this
        // call.
        if (destroyCounter >= 60)
            Destroy(gameObject);

        destroyCounter++;
    }

}
