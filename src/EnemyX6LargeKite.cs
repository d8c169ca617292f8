/*
 * Base for a three-phase boss whose single life pool of 2500 + 1500 + 1000 = 5000 is spent through
 * MODE03, MODE02 and MODE01 in that order. StgFixedUpdate runs a scripted intro on stgFrameCount
 * and then, each frame, calls the subclass attack waves for the current phase. Once that phase's
 * life share or timer is used up, it instead steps a 240-frame break-up sequence. Each break-up
 * clears enemies or bullets, resets life to exactly the next threshold, crossfades the phase
 * sprites and switches mode; the last one spawns a follow-up enemy and destroys this object.
 */
using UnityEngine;

public abstract class EnemyX6LargeKite :EnemyLarge
{
    /// <summary>
    /// Sprites for the three phases, taken from children 0, 1 and 2; the break-up sequences
    /// crossfade their alpha from one to the next.
    /// </summary>
    protected SpriteRenderer spriteMode01;
    protected SpriteRenderer spriteMode02;
    protected SpriteRenderer spriteMode03;

    /// <summary>
    /// Muzzles taken from children 3 and 4, so the prefab needs at least five children in this
    /// order.
    /// </summary>
    protected Transform SHOOT_POS_RIGHT;
    protected Transform SHOOT_POS_LEFT;

    protected const float POS_Y_CENTER = 2.5f;
    protected const float POS_Y_ESCAPE = 8.0f;

    protected  float posYWave1destination = 4.0f;
    protected float posXWave1destination;

    protected const float SPEED_MOVE_WAVE1 = 0.05f;
    protected const float SPEED_MOVE_SLOW = 0.01f;

    protected int counterMode03;
    /// <summary>
    /// Frames spent in MODE02; it wraps to 0 at 1800, when ResetAllCounter is called.
    /// </summary>
    protected int counterMode02;
    /// <summary>
    /// Frames spent in MODE01; it schedules the escape, the return to centre, the barrier drop and
    /// wave 5.
    /// </summary>
    protected int counterMode01;

    /// <summary>
    /// Frame counters of the three break-up sequences. Each runs from 0 to 240 and is never reset
    /// here, so each sequence plays once.
    /// </summary>
    protected int counterDestroyMode03;
    protected int counterDestroyMode02;
    protected int counterDestroyMode01;

    /// <summary>
    /// MODE03 calls waves 1 and 2 each frame and MODE02 calls wave 3. MODE01 calls wave 4 once and
    /// wave 5 every frame from its counter 2200.
    /// </summary>
    protected abstract void AttackWave1();
    protected abstract void AttackWave2();
    protected abstract void AttackWave3();
    protected abstract void AttackWave4();
    protected abstract void AttackWave5();
    protected abstract void ResetAllCounter();

    // Use this for initialization
    protected void Start()
    {
        base.Start();

        //モード関係
        ENEMY_LIFE_01 = 2500;
        ENEMY_LIFE_02 = 1500;
        ENEMY_LIFE_03 = 1000;
        ENEMY_TIME_01 = 180;
        ENEMY_TIME_02 = 180;
        ENEMY_TIME_03 = 300;

        // 5000 in total. Phase changes are judged against running sums: 3500 for leaving MODE03
        // and 2500 for leaving MODE02.
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03;
        // Only the current phase's timer is kept: 300 * 60 = 18000 frames for MODE03, reloaded by
        // each break-up for the next phase.
        enemyRemainTimeFrame = ENEMY_TIME_03 * 60;
        // With NULL the switch below does nothing until the intro sets MODE03 at frame 360.
        modeAttack = MODE_ATTACK.NULL;

        //各モードの表示
        spriteMode01 = transform.GetChild(0).GetComponent<SpriteRenderer>();
        spriteMode02 = transform.GetChild(1).GetComponent<SpriteRenderer>();
        spriteMode03 = transform.GetChild(2).GetComponent<SpriteRenderer>();

        //発射口
        SHOOT_POS_RIGHT = transform.GetChild(3);
        SHOOT_POS_LEFT = transform.GetChild(4);
    }

    /// <summary>
    /// Intro timeline on stgFrameCount: music at 120, navigation text hidden at 180, target shown
    /// from 240 to 360, boss text at 300 and centring through 300. At 360 the barrier drops and
    /// MODE03 starts; after that the switch runs the current phase.
    /// </summary>
    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();

        //解説テキストのUI
        if (stgFrameCount == 180)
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

        if (stgFrameCount == 120)
        {
            GameManagerAudio.PlayStage6A();
        }

        if (stgFrameCount >= 240 && stgFrameCount <= 360)
        {
            DisplayTarget();
        }
        if (stgFrameCount == 360)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE03;
        }

        switch (modeAttack)
        {
            case MODE_ATTACK.MODE03:
                // At break-up counter 2, life resets to exactly 3500 and the timer stops being
                // decremented. This test therefore stays true, and DestroyMode03 runs every frame
                // until it switches the mode at counter 240.
                if(enemyRemainLife <= ENEMY_LIFE_01+ENEMY_LIFE_02 || enemyRemainTimeFrame <=0)
                {
                    DestroyMode03();
                }else
                {
                    AttackWave1();
                    AttackWave2();
                    enemyRemainTimeFrame-=1;
                }
                break;
            case MODE_ATTACK.MODE02:
                if (enemyRemainLife <= ENEMY_LIFE_01 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode02();
                }
                else
                {
                    AttackWave3();
                    enemyRemainTimeFrame-=1;
                    counterMode02++;
                    // The 180 * 60 = 10800-frame MODE02 timer fits six of these 1800-frame cycles.
                    if (counterMode02 == 1800)
                    {
                        ResetAllCounter();
                        counterMode02 = 0;
                    }
                }
                break;
            case MODE_ATTACK.MODE01:
                // Once true, this test stays true, so DestroyMode01 and a 0.02-per-frame drift
                // down repeat each frame until the object is destroyed at break-up counter 240.
                if (enemyRemainLife <= 0 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode01();
                    MoveDown();
                }
                else
                {
                    // For the first 301 frames the boss rises 0.035 per frame until it is above y
                    // 8.0.
                    if(counterMode01 <= 300)
                    {
                        MoveEscape();
                    }

                    if(counterMode01 == 1)
                    {
                        AttackWave4();
                    }

                    if(counterMode01 >= 2200 && counterMode01 <= 2500)
                    {
                        MoveCenter();
                    }

                    // DestroyMode02 raises the barrier and never lowers it. In MODE01 the boss
                    // therefore stays barriered until counter 2300, after it has started back
                    // toward the centre at 2200.
                    if (counterMode01 == 2300)
                    {
                        isBarriered = false;
                    }

                    // Wave 5 starts at 2200 together with the return and then runs every frame
                    // until the phase ends.
                    if (counterMode01 >= 2200)
                    {
                        AttackWave5();
                    }

                    enemyRemainTimeFrame-=1;
                    counterMode01++;
                }
                break;
            default:
                break;
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(Vector2.up*1.5f, new Vector3(1, 0.5f, 1), Vector2.up*0.8f);
    }

    private void MoveCenter()
    {
        // Steps 0.035 down only while above 2.5, so it stops less than one step below 2.5 and can
        // keep being called there.
        if (transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * 0.035f;
        }
    }
    private void MoveEscape()
    {
        // Rises while at or below 8.0, so it stops just above 8.0.
        if(transform.position.y <= POS_Y_ESCAPE)
        {
            transform.position += Vector3.up * 0.035f;
        }
    }
    private void MoveDown()
    {
        transform.position += Vector3.down * 0.02f;
    }

    /// <summary>
    /// Break-up after MODE03, one step per call. Counter 0 removes small enemies, 1 removes
    /// bullets, and 2 raises the barrier and sets life to 3500. Bursts come at 0, 5, ..., 30 and at
    /// 40, 60 and 80, with a large one at 100. The sprite crossfade starts at 120, and MODE02
    /// begins with a new timer at 240.
    /// </summary>
    protected void DestroyMode03()
    {
        if (counterDestroyMode03 == 0) deleteAllEnemySmall(); ;
        if (counterDestroyMode03 == 1) deleteAllEnemyBullet();
        if (counterDestroyMode03 == 2)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        };

        // Multiples of 5 from 0 to 30 take this branch, so 20 lands here and the next branch adds
        // only 40, 60 and 80.
        if (counterDestroyMode03 <= 30 && counterDestroyMode03 % 5 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            // Random offset of -2 to 2 in x and 0 to 2 in y around the boss.
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 2.0f;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode03 <= 80 && counterDestroyMode03 % 20 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 1.2f;
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode03 == 100)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position;
            effect.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode03 >= 120 && counterDestroyMode03 < 240)
        {
            // fadeValue runs from 1.0 at 120 through 0.5 at 180 to 1/120 at 239, shading the
            // MODE03 sprite out as the MODE02 sprite comes in.
            float fadeValue = (240 - counterDestroyMode03) / 120.0f;
            spriteMode03.color = new Color(1, 1, 1, fadeValue);
            spriteMode02.color = new Color(1, 1, 1, 1.0f - fadeValue);
        }
        if (counterDestroyMode03 == 240)
        {
            modeAttack = MODE_ATTACK.MODE02;
            enemyRemainTimeFrame = ENEMY_TIME_02 * 60;
            // A fixed seed of 0 makes the next phase's random values repeat identically on every
            // play.
            rnd = new System.Random(0);
            isBarriered = false;
        }
        counterDestroyMode03++;
    }
    /// <summary>
    /// Same sequence as DestroyMode03 for the change to MODE01, with life set to 2500 and a
    /// 10800-frame timer; unlike DestroyMode03, it leaves the barrier raised at 240.
    /// </summary>
    protected void DestroyMode02()
    {
        if (counterDestroyMode02 == 0) deleteAllEnemySmall(); ;
        if (counterDestroyMode02 == 1) deleteAllEnemyBullet();
        if (counterDestroyMode02 == 2)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        };

        if (counterDestroyMode02 <= 30 && counterDestroyMode02 % 5 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 2.0f;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode02 <= 80 && counterDestroyMode02 % 20 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 1.2f;
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode02 == 100)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position;
            effect.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode02 >= 120 && counterDestroyMode02 < 240)
        {
            float fadeValue = (240 - counterDestroyMode02) / 120.0f;
            spriteMode02.color = new Color(1, 1, 1, fadeValue);
            spriteMode01.color = new Color(1, 1, 1, 1.0f - fadeValue);
        }
        if (counterDestroyMode02 == 240)
        {
            modeAttack = MODE_ATTACK.MODE01;
            enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
            rnd = new System.Random(0);
        };
        counterDestroyMode02++;
    }

    /// <summary>
    /// Final break-up: counter 0 clears bullets, 30 hides the boss text, 200 spawns the
    /// Enemy26Ukita prefab at the boss position, 230 shows navigation text and 240 destroys this
    /// object.
    /// </summary>
    protected void DestroyMode01()
    {
        if (counterDestroyMode01 == 0) deleteAllEnemyBullet();
        if (counterDestroyMode01 == 30) CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
        if (counterDestroyMode01 == 230) CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;

        // Multiples of 5 from 0 to 30 take this branch; the next one adds 40, 60, 80, 100 and 120,
        // and the large burst comes later, at 150.
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 2.0f;
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
            effect.GetComponent<Animator>().speed = 1.2f;
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 150)
        {
            GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
            effect.transform.position = transform.position;
            effect.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }
        if (counterDestroyMode01 == 200)
        {
            GameObject enemy = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Enemy6/Enemy26Ukita"));
            enemy.transform.position = transform.position;
        }

        if (counterDestroyMode01 >= 120 && counterDestroyMode01 < 240)
        {
            // Only spriteMode01 changes here; its alpha goes from 1.0 at 120 to 1/120 at 239, and
            // no other sprite fades in.
            float fadeValue = (240 - counterDestroyMode01) / 120.0f;
            spriteMode01.color = new Color(1, 1, 1, fadeValue);
        }
        if (counterDestroyMode01 == 240)
        {
            GameObject.Destroy(this.gameObject);
        };
        counterDestroyMode01++;
    }
}
