/*
 * Abstract two-phase large boss that flies a figure-eight with three trailing shadow children and
 * leaves the bullet patterns to subclasses. StgFixedUpdate first plays an intro keyed on
 * stgFrameCount, then MODE02 repeats a 4500-step loop of four waves while MoveAround drives the
 * boss and its shadows. When MODE02's life share or timer runs out, DestroyMode02 plays a 180-step
 * transition that removes the shadows and switches to MODE01. MODE01 fires AttackWave5 on every
 * update until the boss is beaten, which runs the DestroyMode01 finale, or until its timer
 * expires, when MoveAway flies the boss off. Both endings show the result canvas, set the cleared
 * flag and destroy the boss.
 */
using UnityEngine;

public abstract class EnemyX4LargeHomoFujoshi : EnemyLarge
{
    /// <summary>
    /// Set in Start to this boss so other code can reach it; whichever instance starts last holds
    /// it.
    /// </summary>
    public static EnemyX4LargeHomoFujoshi instance;

    protected Vector3 POS_CENTER = new Vector3(0, 3.5f, 0);
    /// <summary>
    /// The shadows are children 0 to 2 of the boss, captured in Start, so the object needs at least
    /// three children.
    /// </summary>
    protected Transform transformShadow01;
    protected Transform transformShadow02;
    protected Transform transformShadow03;

    /// <summary>
    /// Set once the transition motion halts, after which the boss only rises; nothing here clears
    /// it.
    /// </summary>
    private bool isMoveStop;

    protected int counterMode02;

    protected int counterDestroyMode02;
    protected int counterDestroyMode01;

    protected void Start()
    {
        base.Start();
        ENEMY_LIFE_02 = 1200;
        ENEMY_LIFE_01 = 300;

        ENEMY_TIME_02 = 300;
        ENEMY_TIME_01 = 300;

        // Life is pooled to 1500; MODE02 ends with 300 left, and DestroyMode02 clamps life to
        // exactly 300 for MODE01.
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        // 300 × 60 = 18000 updates for MODE02; DestroyMode02 sets the MODE01 timer.
        enemyRemainTimeFrame = ENEMY_TIME_02 * 60;

        modeAttack = MODE_ATTACK.NULL;

        instance = GetComponent<EnemyX4LargeHomoFujoshi>();
        this.transformShadow01 = gameObject.transform.GetChild(0).transform;
        this.transformShadow02 = gameObject.transform.GetChild(1).transform;
        this.transformShadow03 = gameObject.transform.GetChild(2).transform;
    }

    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();
        // Intro: the boss rises toward y 3.5 during 180–299, with stage music from 180, and shows
        // the target marker during 360–479; at 540 the barrier drops and MODE02 begins.
        if (stgFrameCount >= 180 && stgFrameCount < 300)
        {
            MoveCenter();
        }
        if (stgFrameCount == 180)
        {
            GameManagerAudio.PlayStage4C();
        }
        if (stgFrameCount >= 360 && stgFrameCount < 480)
        {
            DisplayTarget();
        }

        if (stgFrameCount == 360)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if (stgFrameCount == 540)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }
        if (stgFrameCount == 540)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE02;
        }
        switch (modeAttack)
        {
            case MODE_ATTACK.MODE02:
                // Once the threshold is crossed, DestroyMode02 runs on every update in place of
                // the loop until it switches to MODE01 at its step 180.
                if (enemyRemainLife <= ENEMY_LIFE_01
                 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode02();
                    break;
                }

                MoveAround();

                // Loop schedule in counterMode02 steps: wave 1 runs at 0–539, wave 2 at 600–1799,
                // wave 3 at 1900–3399 and wave 4 at 3700–4399, with idle steps up to 4499.
                if (counterMode02 < 540)
                {
                    AttackWave1();
                }
                if (counterMode02 >= 600 && counterMode02 < 1800)
                {
                    AttackWave2();
                }
                if (counterMode02 >= 1900 && counterMode02 < 3400)
                {
                    AttackWave3();
                }
                if (counterMode02 >= 3700 && counterMode02 < 4400)
                {
                    AttackWave4();
                }


                enemyRemainTimeFrame--;
                counterMode02++;
                if (counterMode02 == 4500)
                {
                    ResetAllCounter();
                    counterMode02 = 0;
                    // Reseeding with 0 at each restart makes the shared rnd produce the same
                    // sequence on every loop.
                    rnd = new System.Random(0);
                }
                break;
            case MODE_ATTACK.MODE01:
                // Defeat is checked before timeout, so a kill on the last timed update still runs
                // the finale.
                if (enemyRemainLife <= 0)
                {
                    DestroyMode01();
                    break;
                }
                // On timeout the boss leaves without the finale and AttackWave5 stops.
                if (enemyRemainTimeFrame <= 0)
                {
                    MoveAway();
                    break;
                }

                AttackWave5();

                enemyRemainTimeFrame--;
                break;
        }

    }

    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero,
         Vector3.one,
         Vector3.zero);
    }
    private void MoveCenter()
    {
        // Rises 0.01 per update while at or below 3.5, so at most 1.2 units over the 120-update
        // window.
        if (gameObject.transform.position.y <= 3.5f)
        {
            gameObject.transform.position += Vector3.up * 0.01f;
        }
    }
    private void MoveAround()
    {
        // Position follows stgFrameCount, not counterMode02: x = 2cos(1.5°·f) and y = sin(3°·f)
        // trace a figure-eight around POS_CENTER with a 240-update period. At f = 540, where
        // MODE02 starts, 810° and 1620° give cos 0 and sin 0, so the boss starts exactly at
        // POS_CENTER.
        gameObject.transform.position = POS_CENTER +
                                              new Vector3(
                                                            Mathf.Cos(stgFrameCount * 1.5f * Mathf.Deg2Rad) * 2,
                                                            Mathf.Sin(stgFrameCount * 3 * Mathf.Deg2Rad),
                                                            0
                                                        );
        // The shadows replay the path 10, 30 and 55 updates late; each waits at POS_CENTER until
        // its delayed frame passes 540, where the path is also at POS_CENTER, so they peel off
        // without a jump.
        if (stgFrameCount < 550)
        {
            transformShadow01.position = POS_CENTER;
        }
        else
        {
            transformShadow01.position = POS_CENTER +
                                                  new Vector3(
                                                                Mathf.Cos((stgFrameCount - 10) * 1.5f * Mathf.Deg2Rad) * 2,
                                                                Mathf.Sin((stgFrameCount - 10) * 3 * Mathf.Deg2Rad),
                                                                0
                                                            );
        }
        if (stgFrameCount < 570)
        {
            transformShadow02.position = POS_CENTER;
        }
        else
        {
            transformShadow02.position = POS_CENTER +
                                                                        new Vector3(
                                                                                      Mathf.Cos((stgFrameCount - 30) * 1.5f * Mathf.Deg2Rad) * 2,
                                                                                      Mathf.Sin((stgFrameCount - 30) * 3 * Mathf.Deg2Rad),
                                                                                      0
                                                                                  );
        }
        if (stgFrameCount < 595)
        {
            transformShadow03.position = POS_CENTER;
        }
        else
        {
            transformShadow03.position = POS_CENTER +
                                                                                    new Vector3(
                                                                                                  Mathf.Cos((stgFrameCount - 55) * 1.5f * Mathf.Deg2Rad) * 2,
                                                                                                  Mathf.Sin((stgFrameCount - 55) * 3 * Mathf.Deg2Rad),
                                                                                                  0
                                                                                              );
        }
    }

    private void MoveAway()
    {
        // Climbs 0.05 per update until y reaches 7, then ends the stage as cleared without the
        // finale.
        gameObject.transform.position += Vector3.up * 0.05f;
        if (gameObject.transform.position.y >= 7)
        {
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(gameObject);
            return;
        }
    }

    private void DestroyMode02()
    {
        // Step 0 raises the barrier and clamps life to ENEMY_LIFE_01, so damage beyond the MODE02
        // share does not carry into MODE01.
        if (counterDestroyMode02 == 0)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        }
        if (counterDestroyMode02 == 1)
        {
            deleteAllEnemySmall();
        }
        if (counterDestroyMode02 == 2)
        {
            deleteAllEnemyBullet();
        }
        // Shadows are removed one at a time at steps 5, 20 and 40, each with a gold-coin explosion
        // at its position; children are destroyed from index 2 downward, so the lower indices
        // still refer to the remaining shadows.
        if (counterDestroyMode02 == 5)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transformShadow03.position;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
            Destroy(gameObject.transform.GetChild(2).gameObject);
        }
        if (counterDestroyMode02 == 20)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transformShadow02.position;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
            Destroy(gameObject.transform.GetChild(1).gameObject);
        }
        if (counterDestroyMode02 == 40)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transformShadow01.position;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
            Destroy(gameObject.transform.GetChild(0).gameObject);
        }
        // The figure-eight continues until stgFrameCount is 60 or 180 mod 240. At both of these
        // the formula gives cos 0 and sin 0 (90° and 180° at 60), so the boss halts at POS_CENTER
        // and then rises 0.02 per update until y passes 4, taking about 26 updates.
        if (stgFrameCount % 240 == 60 || stgFrameCount % 240 == 180)
        {
            isMoveStop = true;
        }
        if (isMoveStop == false)
        {
            gameObject.transform.position = POS_CENTER +
                                          new Vector3(
                                                        Mathf.Cos(stgFrameCount * 1.5f * Mathf.Deg2Rad) * 2,
                                                        Mathf.Sin(stgFrameCount * 3 * Mathf.Deg2Rad),
                                                        0
                                                     );
        }
        else
        {
            if (gameObject.transform.position.y <= 4f)
            {
                gameObject.transform.position += Vector3.up * 0.02f;
            }
        }
        // At step 180 the second phase starts with a fresh 300 × 60 = 18000-update timer, rnd
        // reseeded and the barrier lowered; the next update reaches the MODE01 case.
        if (counterDestroyMode02 == 180)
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
        // The cleared flag is set on the first step, before the 240-step finale plays out.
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
        // Bursts fire at steps 0 to 30 every 5 (seven fast bursts at animator speed 2), then at
        // 40, 60, 80, 100 and 120 at speed 1.2, since 20 is already taken by the first branch. A
        // single large burst with the boss sound follows at 150. Positions use UnityEngine.Random,
        // not the reseeded rnd, spread ±2 horizontally and ±1 vertically.
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = gameObject.transform.position +
             Vector3.right * Random.Range(-2f, 2f) +
             Vector3.up * Random.Range(-1f, 1f);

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
            fadeaway.transform.position = gameObject.transform.position +
             Vector3.right * Random.Range(-2f, 2f) +
             Vector3.up * Random.Range(-1f, 1f);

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
            fadeaway.transform.position = gameObject.transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode01 >= 120 && counterDestroyMode01 < 240)
        {
            // Alpha fades from 1 at step 120 to 0.5 at 180 and 1/120 at 239, and the object is
            // destroyed at 240.
            float alpha = ((240 - counterDestroyMode01) / 120f);
            GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
        }

        if (counterDestroyMode01 == 240)
        {
            CanvasResult.CanvasAppear();
            Destroy(gameObject);
            return;
        }

        counterDestroyMode01++;
    }

    /// <summary>
    /// Subclass hooks: waves 1 to 4 follow the MODE02 loop schedule, AttackWave5 runs on every
    /// MODE01 update, and ResetAllCounter runs at each loop restart.
    /// </summary>
    protected abstract void AttackWave1();

    protected abstract void AttackWave2();

    protected abstract void AttackWave3();

    protected abstract void AttackWave4();

    protected abstract void AttackWave5();

    protected abstract void ResetAllCounter();
}
