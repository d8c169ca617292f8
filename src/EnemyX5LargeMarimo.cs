/*
 * A three-phase boss whose total life of 4500 is split into three 1500 bands, played in the order
 * MODE03, MODE02, MODE01. A phase ends when life falls into the next band or its 3600-frame timer
 * runs out. Each ending runs a 240-frame destruction sequence that clears bullets, raises the
 * barrier, sets life to the band boundary, bursts into coin-dropping effects and crossfades the
 * phase sprites. It then starts the next phase with a fresh timer and rnd reseeded to 0. In the
 * last phase, zero life plays the final explosion and shows the result screen, while a timeout
 * flies the boss off screen instead. Subclasses supply the six attack waves and ResetAllCounter.
 */
using System;
using UnityEngine;

public abstract class EnemyX5LargeMarimo : EnemyLarge
{

    /// <summary>
    /// One sprite per phase; the destruction sequences fade the current one out as the next one
    /// fades in.
    /// </summary>
    protected SpriteRenderer spriteMode01, spriteMode02, spriteMode03;

    protected const float POS_Y_CENTER = 4f;
    protected const float SPEED_MOVE_WAVE1 = 0.05f;
    protected const float SPEED_MOVE_SLOW = 0.01f;
    /// <summary>
    /// The wander target starts at x = 0 and y = 4, so the first MoveModeAound steps head toward
    /// the centre.
    /// </summary>
    protected float posXWave1destination;
    protected float posYWave1destination = 4f;

    protected int counterMode03 = 0, counterMode02 = 0, counterDestroyMode03 = 0, counterDestroyMode02 = 0, counterDestroyMode01 = 0;

    protected abstract void AttackWave1();
    protected abstract void AttackWave2();
    protected abstract void AttackWave3();
    protected abstract void AttackWave4();
    protected abstract void AttackWave5();
    protected abstract void AttackWave6();
    protected abstract void ResetAllCounter();

    protected void Start()
    {
        base.Start();

        ENEMY_LIFE_01 = 1500;
        ENEMY_LIFE_02 = 1500;
        ENEMY_LIFE_03 = 1500;
        ENEMY_TIME_01 = 60;
        ENEMY_TIME_02 = 60;
        ENEMY_TIME_03 = 60;
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03;
        // The timer starts from ENEMY_TIME_03 because MODE03 is the first phase: 60 × 60 = 3600
        // frames.
        enemyRemainTimeFrame = ENEMY_TIME_03 * 60;
        modeAttack = MODE_ATTACK.NULL;
        spriteMode01 = transform.GetChild(0).GetComponent<SpriteRenderer>();
        spriteMode02 = transform.GetChild(1).GetComponent<SpriteRenderer>();
        spriteMode03 = transform.GetChild(2).GetComponent<SpriteRenderer>();
    }

    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();

        if (stgFrameCount <= 300)
        {
            MoveCenter();
        }

        if (stgFrameCount >= 240 && stgFrameCount <= 360)
        {
            DisplayTarget();
        }

        // Until this frame modeAttack is NULL, so the switch below does nothing and the boss only
        // descends and shows the marker.
        if (stgFrameCount == 360)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE03;
        }

        switch (modeAttack)
        {
            case MODE_ATTACK.MODE03:
                // Life at or below 3000 means the first 1500 has been dealt. Because DestroyMode03
                // sets life to exactly 3000 and keeps the barrier up, this condition stays true on
                // every frame until that sequence changes the mode at its frame 240.
                if (enemyRemainLife <= ENEMY_LIFE_01 + ENEMY_LIFE_02 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode03();
                    MoveCenterSlow();
                }
                else{
                    // MODE03 repeats an 1800-frame cycle: wave 1 at 0 to 539, wave 2 at 600 to
                    // 1139 and wave 3 at 1200 to 1739, with 60-frame gaps. At 1800 the subclass
                    // counters and this one restart.
                    MoveModeAound();
                    if(counterMode03 < 540)
                    {
                        AttackWave1();
                    }
                    if(counterMode03 >= 600 && counterMode03 < 1140)
                    {
                        AttackWave2();
                    }
                    if(counterMode03 >= 1200 && counterMode03 < 1740)
                    {
                        AttackWave3();
                    }
                    enemyRemainTimeFrame--;
                    counterMode03++;
                    if (counterMode03 == 1800)
                    {
                        ResetAllCounter();
                        counterMode03 = 0;
                    }
                }
                break;

            case MODE_ATTACK.MODE02:
                if (enemyRemainLife <= ENEMY_LIFE_01 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode02();
                    MoveCenterSlow();
                }
                else{
                    // MODE02 repeats a 3000-frame cycle: wave 4 at 0 to 719, then wave 5 at 780 to
                    // 2939. This phase does not wander, so the boss stays where DestroyMode03 left
                    // it.
                    if(counterMode02 < 720)
                    {
                        AttackWave4();
                    }
                    if(counterMode02 >= 780 && counterMode02 < 2940)
                    {
                        AttackWave5();
                    }
                    enemyRemainTimeFrame--;
                    counterMode02++;
                    if (counterMode02 == 3000)
                    {
                        ResetAllCounter();
                        counterMode02 = 0;
                    }
                }
                break;

            case MODE_ATTACK.MODE01:
                if(enemyRemainLife <= 0)
                {
                    DestroyMode01();
                }else if(enemyRemainTimeFrame <= 0)
                {
                    // Timing out in the final phase also marks the player as cleared, inside
                    // moveAway, just as a kill does.
                    moveAway();
                }else{
                    MoveModeAound();
                    AttackWave6();
                    enemyRemainTimeFrame--;
                }
                break;
        }

        // These panel changes fall before frame 360, while the switch above still does nothing, so
        // their place after it has no effect on timing.
        if (stgFrameCount == 180)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if (stgFrameCount == 300)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero , new Vector3(1.4f, 1.2f, 1), Vector3.down * 1.5f);
    }
    private void MoveCenter()
    {
        if(transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * 0.035f;
        }
    }
    private void MoveCenterSlow()
    {
        // Each axis steps 0.01 toward (0, 4) and stops once within one step, so the boss drifts to
        // the centre during a destruction sequence without jittering across it.
        if (Math.Abs(transform.position.x) <= SPEED_MOVE_SLOW)
        {
        }else if(transform.position.x > 0)
        {
            transform.position += Vector3.left * SPEED_MOVE_SLOW;
        }else{
            transform.position += Vector3.right * SPEED_MOVE_SLOW;
        }

        if (Math.Abs(transform.position.y - POS_Y_CENTER) <= SPEED_MOVE_SLOW)
        {
        }else if(transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * SPEED_MOVE_SLOW;
        }else{
            transform.position += Vector3.up * SPEED_MOVE_SLOW;
        }
    }

    private void MoveModeAound()
    {
        // Each axis moves 0.05 per frame toward its own target, independently. When an axis is
        // within one step, that frame picks a new target for it instead of moving: x in [-2.6,
        // 2.6), y in [2.4, 4.4). The result is a diagonal-then-straight path that retargets one
        // axis at a time.
        float differenceX = transform.position.x - posXWave1destination;
        float differenceY = transform.position.y - posYWave1destination;
        
        if(Math.Abs(differenceX) <= SPEED_MOVE_WAVE1)
        {
            posXWave1destination = (float)rnd.NextDouble() * 5.2f - 2.6f;
        }else if (differenceX > 0)
        {
            transform.position += Vector3.left * SPEED_MOVE_WAVE1;
        }else{
            transform.position += Vector3.right * SPEED_MOVE_WAVE1;
        }

        if(Math.Abs(differenceY) <= SPEED_MOVE_WAVE1)
        {
            posYWave1destination = (float)rnd.NextDouble() * 2f + 2.4f;
        }else if (differenceY > 0)
        {
            transform.position += Vector3.down * SPEED_MOVE_WAVE1;
        }else{
            transform.position += Vector3.up * SPEED_MOVE_WAVE1;
        }
    }
    private void moveAway()
    {
        transform.position += Vector3.up * 0.04f;
        // The climb is 0.04 per frame, so from y = 4 the boss leaves after 75 frames.
        if(transform.position.y >= 7f)
        {
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(gameObject);
        }
    }

    protected void DestroyMode03()
    {
        // The timeline runs on this method's own counter, which is never reset, so the sequence
        // plays once. Frame 0 clears bullets; frame 1 raises the barrier and sets life to 3000.
        // That throws away overkill (life 2950 becomes 3000), and on a timeout it also removes
        // what was left of the band (3400 becomes 3000).
        if (counterDestroyMode03 == 0)
        {
            deleteAllEnemyBullet();
        }

        if (counterDestroyMode03 == 1)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        }

        // The small fast bursts fire at frames 0, 5, …, 30 (7 bursts). Frame 20 is caught by this
        // first branch, so the larger bursts below fire only at 40, 60 and 80. Each burst is
        // placed up to 0.5 off the boss on each axis using rnd.
        if (counterDestroyMode03 <= 30 && counterDestroyMode03 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 1f - 0.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode03 <= 80 && counterDestroyMode03 % 20 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 1f - 0.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode03 == 100)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        // Over frames 120 to 239 the MODE03 sprite fades out while the MODE02 sprite fades in; at
        // frame 180 the alpha is (240 − 180) / 120 = 0.5 for each.
        if (counterDestroyMode03 >= 120 && counterDestroyMode03 < 240)
        {
            float alpha = (240 - counterDestroyMode03) * 1f / 120;
            spriteMode03.color = new Color(1, 1, 1, alpha);
            spriteMode02.color = new Color(1, 1, 1, 1 - alpha);
        }

        if (counterDestroyMode03 == 240)
        {
            modeAttack = MODE_ATTACK.MODE02;
            enemyRemainTimeFrame = ENEMY_TIME_02 * 60;
            // Reseeding with a fixed 0 makes the next phase's rnd-driven movement and attacks the
            // same on every play.
            rnd = new System.Random(0);
            isBarriered = false;
        }

        counterDestroyMode03++;
    }
    /// <summary>
    /// Mirrors DestroyMode03 for the second band: life is set to 1500, the MODE02 sprite fades to
    /// MODE01, and the final phase starts with ENEMY_TIME_01 × 60 = 3600 frames.
    /// </summary>
    protected void DestroyMode02()
    {
        if (counterDestroyMode02 == 0)
        {
            deleteAllEnemyBullet();
        }

        if (counterDestroyMode02 == 1)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        }

        if (counterDestroyMode02 <= 30 && counterDestroyMode02 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 1f - 0.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode02 <= 80 && counterDestroyMode02 % 20 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 1f - 0.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode02 == 100)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode02 >= 120 && counterDestroyMode02 < 240)
        {
            float alpha = (240 - counterDestroyMode02) * 1f / 120;
            spriteMode02.color = new Color(1, 1, 1, alpha);
            spriteMode01.color = new Color(1, 1, 1, 1 - alpha);
        }

        if(counterDestroyMode02 == 240)
        {
            modeAttack = MODE_ATTACK.MODE01;
            enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
            rnd = new System.Random(0);
            isBarriered = false;
        }

        counterDestroyMode02++;
    }
    protected void DestroyMode01()
    {
        // The final sequence sets the cleared flag before clearing bullets, and it never raises
        // the barrier or resets life. It runs on every frame because life stays at or below zero
        // in MODE01.
        if(counterDestroyMode01 == 0)
        {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        
        if(counterDestroyMode01 == 1)
        {
            deleteAllEnemyBullet();
        }

        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            // Final bursts use UnityEngine.Random and spread wider, ±2 in x and ±1 in y, and every
            // one drops gold. The small bursts fire at 0 to 30 in steps of 5, the larger ones at
            // 40 to 120 in steps of 20, and the single big one at 150, which overlaps the
            // fade-out.
            fadeaway.transform.position = transform.position + Vector3.right * UnityEngine.Random.Range(-2f, 2f) + Vector3.up * UnityEngine.Random.Range(-1f, 1f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * UnityEngine.Random.Range(-2f, 2f) + Vector3.up * UnityEngine.Random.Range(-1f, 1f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }else if (counterDestroyMode01 == 150)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        // Only the last sprite fades out here, with no sprite fading in; at frame 240 the result
        // screen opens and the boss object is destroyed.
        if (counterDestroyMode01 >= 120 && counterDestroyMode01 < 240)
        {
            float alpha = (240 - counterDestroyMode01) * 1f / 120;
            spriteMode01.color = new Color(1, 1, 1, alpha);
        }


        if (counterDestroyMode01 == 240)
        {
            CanvasResult.CanvasAppear();
            Destroy(gameObject);
        }

        counterDestroyMode01++;
    }

    protected void GenerateSaitamaBonus()
    {
        // The bonus is parented to the boss so it follows the boss's movement, starting 1.2 units
        // below its centre.
        GameObject saitamaBonus = Instantiate(enemySaitamaBonus);
        saitamaBonus.transform.parent = transform;
        saitamaBonus.transform.position = transform.position + Vector3.down * 1.2f;
    }
}
