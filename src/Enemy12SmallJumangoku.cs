/*
 * Gives a small enemy 100 life, a fixed firing script and a staged death fade. Each ShootBullet
 * call advances the inherited bulletCounter and picks a phase by its value. Phases alternate
 * between paired blue lasers (shootBulletWave01) and red fans (shootBulletWave02). Each wave keeps
 * its own sub-counter, and ShootBullet zeroes it on the boundary call before that wave's next
 * phase. DestoryMySelf advances destroyCounter once per call: it fades the three sprites, removes
 * the hit object, spawns coin-dropping dust on set steps and destroys the object at step 20.
 */
using UnityEngine;

public class Enemy12SmallJumangoku : EnemyX2SmallJumangoku
{
    // 耐久値
    const int ENEMY_LIFE = 100;

    /// <summary>
    /// Step counter for shootBulletWave01; starts at 0 as an int default and is zeroed again at
    /// bulletCounter 300 and 600.
    /// </summary>
    protected int bulletCounter01;
    /// <summary>
    /// Step counter for shootBulletWave02; starts at 0 and is zeroed again at bulletCounter 340 and
    /// 640.
    /// </summary>
    protected int bulletCounter02;

    /// <summary>
    /// Number of DestoryMySelf calls so far; it drives both the opacity and which pieces are
    /// spawned.
    /// </summary>
    protected int destroyCounter;

    protected void Start()
    {
        // The life is assigned before base.Start runs here, so anything base.Start does to
        // enemyRemainLife comes after this value.
        enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }

    override protected void ShootBullet()
    {
        // The counter is incremented before the checks, so the first call sees 1 and the opening
        // wave01 phase covers values 1 to 39.
        bulletCounter++;

        if (bulletCounter < 40)
        {
            shootBulletWave01();
        }
        else if (bulletCounter < 300)
        {
            shootBulletWave02();
        }
        else if (bulletCounter == 300)
        {
            // On this boundary call nothing fires; it only restarts wave01 so its four bursts at
            // sub-steps 0, 10, 20 and 30 repeat in the next phase.
            bulletCounter01 = 0;
        }
        else if (bulletCounter < 340)
        {
            shootBulletWave01();
        }
        else if (bulletCounter == 340)
        {
            bulletCounter02 = 0;
        }
        else if (bulletCounter < 600)
        {
            shootBulletWave02();
        }
        else if (bulletCounter == 600)
        {
            bulletCounter01 = 0;
        }
        else if (bulletCounter < 640)
        {
            shootBulletWave01();
        }
        else if (bulletCounter == 640)
        {
            bulletCounter02 = 0;
        }
        else if (bulletCounter < 900)
        {
            // From 900 on, no branch matches, so firing stops for good while bulletCounter keeps
            // rising.
            shootBulletWave02();
        }
    }
    /// <summary>
    /// 1~40まで
    /// </summary>
    private void shootBulletWave01()
    {
        // Only sub-steps 0 to 39 can fire, and only every tenth one, so each phase gives at most
        // four paired shots (at 0, 10, 20 and 30); the angles 260 and 280 sit 10 either side of
        // the 270 base that wave02 uses.
        if (bulletCounter01 < 40)
        {
            if ((bulletCounter01 % 10) == 0)
            {
                GameManagerSe.soundShortBomb();
                GameObject leftBullet = SaitamaUtil.GetEnemyBullet();
                leftBullet.transform.position = transform.position + LEFT_POS;
                leftBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                leftBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                leftBullet.GetComponent<EnemyBullet>().bulletAngle = 260;
                leftBullet.GetComponent<EnemyBullet>().verocityScalar = 0.07f;
                leftBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                leftBullet.GetComponent<EnemyBullet>().frameBulletAccel = 60;
                leftBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);

                GameObject rightBullet = SaitamaUtil.GetEnemyBullet();
                rightBullet.transform.position = transform.position + RIGHT_POS;
                rightBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                rightBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                rightBullet.GetComponent<EnemyBullet>().bulletAngle = 280;
                rightBullet.GetComponent<EnemyBullet>().verocityScalar = 0.07f;
                rightBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                rightBullet.GetComponent<EnemyBullet>().frameBulletAccel = 60;
                rightBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
            }
        }
        // The sub-counter keeps rising past 40 for the rest of the phase, so bursts do not repeat
        // until ShootBullet zeroes it.
        bulletCounter01++;
    }
    /// <summary>
    /// 1~40まで
    /// </summary>
    private void shootBulletWave02()
    {
        // Centre fans of 3, 2 and 3 bullets fire at sub-steps 10, 25 and 40; nothing fires after
        // 40 within a phase.
        if (bulletCounter02 == 10)
        {
            generateJumangokuRedBullet(new float[] { -20, 0, 20 });
        }
        if (bulletCounter02 == 25)
        {
            generateJumangokuRedBullet(new float[] { -10, 10 });
        }
        if (bulletCounter02 == 40)
        {
            generateJumangokuRedBullet(new float[] { -15, 0, 15 });
        }

        // A side bullet at sub-steps 10, 20, 30 and 40 sweeps its offset from 75 down to 30; every
        // mode other than LEFT takes the mirrored negative offsets.
        if (modePos == MODE_POS.LEFT)
        {
            if (bulletCounter02 == 10)
            {
                generateJumangokuRedBullet(new float[] { 75 });
            }
            if (bulletCounter02 == 20)
            {
                generateJumangokuRedBullet(new float[] { 60 });
            }
            if (bulletCounter02 == 30)
            {
                generateJumangokuRedBullet(new float[] { 45 });
            }
            if (bulletCounter02 == 40)
            {
                generateJumangokuRedBullet(new float[] { 30 });
            }
        }
        else
        {
            if (bulletCounter02 == 10)
            {
                generateJumangokuRedBullet(new float[] { -75 });
            }
            if (bulletCounter02 == 20)
            {
                generateJumangokuRedBullet(new float[] { -60 });
            }
            if (bulletCounter02 == 30)
            {
                generateJumangokuRedBullet(new float[] { -45 });
            }
            if (bulletCounter02 == 40)
            {
                generateJumangokuRedBullet(new float[] { -30 });
            }
        }
        bulletCounter02++;
    }
    /// <summary>
    /// Spawns one slow red bullet per offset at angle 270 plus that offset, so {-20, 0, 20} yields
    /// 250, 270 and 290; an empty array spawns nothing.
    /// </summary>
    private void generateJumangokuRedBullet(float[] angleList)
    {
        foreach (float angle in angleList)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = 270 + angle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
        }
    }
    override protected void DestoryMySelf()
    {
        // The division is done in float, so step 10 gives opacity 0.5 and step 20 gives 0.
        float opacity = 1f - destroyCounter / 20f;
        sprite01.color = new Color(1f, 1f, 1f, opacity);
        sprite02.color = new Color(1f, 1f, 1f, opacity);
        sprite03.color = new Color(1f, 1f, 1f, opacity);

        // The hit object is removed on the very first call, before any dust appears.
        if (destroyCounter == 0)
        {
            // 脚から破壊
            Destroy(gameObjectSkyHit.gameObject);
        }
        // The left dust piece appears 0.5 units left on step 1 and drops one silver coin base.
        if (destroyCounter == 1)
        {
            // 左の脚から破壊
            GameObject fadeaway = Instantiate(fadeawayEnemyDust);
            fadeaway.transform.position = transform.position + Vector3.right * -0.5f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // The right dust piece appears 0.5 units right, three steps after the left one.
        if (destroyCounter == 4)
        {
            // 右の脚から破壊
            GameObject fadeaway = Instantiate(fadeawayEnemyDust);
            fadeaway.transform.position = transform.position + Vector3.right * 0.5f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // The body piece at step 10 uses the sky effect and a coin base of 2, twice that of each
        // dust piece.
        if (destroyCounter == 10)
        {
            // 本体から破壊
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // Destroy takes effect later in the frame, so the increment below still runs on this last
        // call.
        if (destroyCounter >= 20)
        {
            // 後始末
            Destroy(this.gameObject);
        }
        destroyCounter++;
    }
}
