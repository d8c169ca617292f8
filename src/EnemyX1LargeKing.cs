/*
 * Runs a two-phase boss entirely from frame counters advanced in StgFixedUpdate. In the intro it
 * slides down to y = 4 and swaps the on-screen info panels. From frame 240 to 359 it shows a
 * target marker and wings, and at frame 360 it drops its barrier and enters MODE02. MODE02 repeats
 * a 1200-frame cycle of waves 1–3 until life falls to ENEMY_LIFE_01 or its timer runs out.
 * DestroyMode02 then plays a 90-frame transition into MODE01, which fires wave 4 until life
 * reaches 0 (DestroyMode01) or time runs out (MoveAway). Subclasses supply the waves, the wings
 * and the counter reset.
 */
using System;
using UnityEngine;

public abstract class EnemyX1LargeKing : EnemyLarge
{
    /// <summary>
    /// Both renderers are faded together in DestroyMode01, so the body and its first child vanish
    /// at the same rate.
    /// </summary>
    protected SpriteRenderer spriteMode01;
    protected SpriteRenderer spriteMode02;

    /// <summary>
    /// Target height for MoveCenter; the boss stops descending once it is at or below this y.
    /// </summary>
    protected const float POS_Y_CENTER = 4f;

    /// <summary>
    /// Frame index inside the MODE02 attack cycle, running from 0 to 1199 and then wrapping.
    /// </summary>
    protected int counterMode02;

    /// <summary>
    /// Per-frame step counters for the two death sequences; each is checked against fixed frame
    /// numbers to trigger effects in order.
    /// </summary>
    protected int counterDestroyMode02;

    protected int counterDestroyMode01;

    protected GameObject enemyWing;

    protected GameObject enemyWingRight;

    protected Transform enemyWingRightShootPos;

    protected GameObject enemyWingLeft;

    protected Transform enemyWingLeftShootPos;

    protected void Start()
    {
        base.Start();
        // Life and time are stored per phase; the third phase is unused by this class, so it is
        // set to zero.
        ENEMY_LIFE_01 = 300;
        ENEMY_LIFE_02 = 500;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 45;
        ENEMY_TIME_02 = 60;
        ENEMY_TIME_03 = 0;
        // Both phases share one life pool: 300 + 500 = 800. MODE02 ends when life drops to 300,
        // that is, after 500 damage.
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        // The timer counts frames: 60 × 60 = 3600 frames for MODE02.
        enemyRemainTimeFrame = ENEMY_TIME_02 * 60;
        modeAttack = MODE_ATTACK.NULL;
        // Starts at y = 12. At 0.035 per frame, MoveCenter reaches y = 4 after about 229 frames,
        // before its frame-300 cutoff.
        transform.position = Vector3.up * 12f;
        spriteMode01 = transform.GetComponent<SpriteRenderer>();
        spriteMode02 = transform.GetChild(0).GetComponent<SpriteRenderer>();
    }

    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();
        // The navigation text hides at frame 240, and the boss info panel appears 60 frames later.
        if (stgFrameCount == 240)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if (stgFrameCount == 300)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }
        if (stgFrameCount <= 300)
        {
            MoveCenter();
        }
        // Wings are generated here during the intro as well, before any attack mode is set.
        if (stgFrameCount >= 240 && stgFrameCount < 360)
        {
            DisplayTarget();
            GenerateWing();
        }
        if (stgFrameCount == 360)
        {
            // Once the barrier is dropped and MODE02 is set, the switch below takes over every
            // frame.
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE02;
        }
        switch (modeAttack)
        {
            case MODE_ATTACK.MODE02:
                // DestroyMode02 is called on every frame from here until it sets MODE01 at its own
                // step 90.
                if (enemyRemainLife <= ENEMY_LIFE_01 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode02();
                }
                else
                {
                    GenerateWing();
                    // One cycle: wave 1 on frames 0–299, wave 2 on 360–719, a bonus spawn at 420,
                    // and wave 3 on 780–1139, with quiet gaps between them.
                    if (counterMode02 < 300)
                    {
                        AttackWave1();
                    }
                    if (counterMode02 >= 360 && counterMode02 < 720)
                    {
                        AttackWave2();
                    }
                    if (counterMode02 == 420)
                    {
                        GenerateSaitamaBonus();
                    }
                    if (counterMode02 >= 780 && counterMode02 < 1140)
                    {
                        AttackWave3();
                    }
                    // The timer only counts down while attacking, not during the transition.
                    enemyRemainTimeFrame--;
                    counterMode02++;
                    // At 1200 the subclass clears its own counters and the cycle restarts from 0.
                    if (counterMode02 == 1200)
                    {
                        ResetAllCounter();
                        counterMode02 = 0;
                    }
                    break;
                }
                break;
            case MODE_ATTACK.MODE01:
                // Life is checked before time, so a boss killed on the last frame still takes the
                // destroy path rather than flying away.
                if (enemyRemainLife <= 0)
                {
                    DestroyMode01();
                }
                else if (enemyRemainTimeFrame <= 0)
                {
                    // MoveAway runs every frame until the object is destroyed at y ≥ 9.
                    MoveAway();
                }
                else
                {
                    GenerateWing();
                    AttackWave4();
                    enemyRemainTimeFrame--;
                    break;
                }
                break;
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero, new Vector3(0.7f, 0.3f, 1f), Vector3.down * 1f);
    }

    private void MoveCenter()
    {
        // There is no lower clamp, so the last step can end slightly below 4.
        if (transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * 0.035f;
        }
    }

    private void MoveAway()
    {
        // Rising 0.04 per frame from y = 4 reaches y = 9 after 125 frames. The result screen then
        // opens and the stage is still marked cleared.
        transform.position += Vector3.up * 0.04f;
        if (transform.position.y >= 9f)
        {
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(base.gameObject);
        }
    }

    protected void DestroyMode02()
    {
        // Step 0 clears bullets. Step 1 restores the barrier and resets life to exactly 300, so
        // any extra damage dealt in MODE02 does not carry over.
        if (counterDestroyMode02 == 0)
        {
            deleteAllEnemyBullet();
        }
        if (counterDestroyMode02 == 1)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        }
        // Steps 0, 5, …, 60 make 13 silver-coin effects.
        if (counterDestroyMode02 <= 60 && counterDestroyMode02 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            // The random offset is x in [-1, 1) and y in [-0.5, 0.5) around the boss.
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // At step 90 MODE01 starts with 45 × 60 = 2700 frames. Reseeding rnd with 0 makes MODE01's
        // random sequence the same on every play.
        if (counterDestroyMode02 == 90)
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
        // Steps 0, 1 and 2 set the cleared flag, remove small enemies and clear bullets, one per
        // frame.
        if (counterDestroyMode01 == 0)
        {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        if (counterDestroyMode01 == 1)
        {
            deleteAllEnemySmall();
        }
        if (counterDestroyMode01 == 2)
        {
            deleteAllEnemyBullet();
        }
        // Because this is an if/else chain, steps 0–30 in multiples of 5 (7 effects) take this
        // fast branch. The slower branch then covers only 40, 60, 80, 100 and 120.
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 150)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }
        // Over steps 120–239 alpha falls linearly. For example, step 180 gives (240 − 180) / 120 =
        // 0.5, and step 239 gives about 0.008.
        if (counterDestroyMode01 >= 120 && counterDestroyMode01 < 240)
        {
            float alpha = (240 - counterDestroyMode01) / 120f;
            spriteMode01.color = new Color(1f, 1f, 1f, alpha);
            spriteMode02.color = new Color(1f, 1f, 1f, alpha);
        }
        // At step 240 the result screen opens and the boss object is destroyed.
        if (counterDestroyMode01 == 240)
        {
            CanvasResult.CanvasAppear();
            Destroy(base.gameObject);
        }
        counterDestroyMode01++;
    }

    protected void GenerateSaitamaBonus()
    {
        // The bonus is parented to the boss so it moves with it, and it starts 0.5 below the
        // boss's centre.
        GameObject saitamaBonus = Instantiate(enemySaitamaBonus);
        saitamaBonus.transform.parent = transform;
        saitamaBonus.transform.position = transform.position + Vector3.down * 0.5f;
    }

    /// <summary>
    /// Each wave method is called on every frame of its window in StgFixedUpdate.
    /// </summary>
    protected abstract void AttackWave1();

    protected abstract void AttackWave2();

    protected abstract void AttackWave3();

    protected abstract void AttackWave4();

    protected abstract void GenerateWing();

    /// <summary>
    /// Called once at the end of each 1200-frame MODE02 cycle.
    /// </summary>
    protected abstract void ResetAllCounter();
}
