/*
 * Scripts a tutorial boss on a timeline of stgFrameCount. For the first 60 frames MoveEncount
 * swings it in along a quarter arc, a target marker shows from frame 61 to 180, and at frame 180
 * its barrier drops and attack mode MODE01 begins. In MODE01 each call does one of three things:
 * it runs the death sequence once life is gone, flies the boss away once its time budget is spent,
 * or runs EnemyAttack. EnemyAttack steps the STAY/NEXT/WINDER movement states and, by frame
 * ranges, calls four attack waves; ResetAllCounter zeroes their counters between cycles. Both
 * endings mark the player as cleared.
 */
using UnityEngine;

//-------------------------
//管理シーン：TutorialPlay
//-------------------------
public class EnemyTutorialLargeKencho : EnemyLarge
{

    #region 定数
    /// <summary>
    /// Center and radii of the entry arc traced by MoveEncount.
    /// </summary>
    protected const float INIT_POS_CENTER_X = 0.2f;
    protected const float INIT_POS_CENTER_Y = 2.0f;
    protected const float INIT_LENGTH_X = 5.0f;
    protected const float INIT_LENGTH_Y = 1.7f;

    /// <summary>
    /// Counts calls to DestroyMode01; each effect and the final Destroy is keyed to one of its
    /// values.
    /// </summary>
    protected int counterDestroyMode01 = 0;

    //移動パターンのステート変数
    protected MOVE_STATE moveState;
    /// <summary>
    /// Target chosen by DecideNewDestination and approached by MoveNext.
    /// </summary>
    protected Vector3 posNext;

    /// <summary>
    /// Step per axis in world units on each MoveNext call.
    /// </summary>
    protected const float MOVE_SPEED = 0.025f;
    //停止させるフレーム数
    protected const int FRAME_STAY = 30;
    /// <summary>
    /// Calls spent in STAY; set back to 0 when a new move begins.
    /// </summary>
    protected int counterStay;


    /// <summary>
    /// wave1Counter cycles from 0 to 120, and wave1Loop counts finished cycles.
    /// </summary>
    protected int wave1Counter;
    protected int wave1Loop;
    protected int wave1Interval;

    protected int wave2Counter;
    /// <summary>
    /// The boss position is captured on the first call of a Wave2 run, so every bit in that run
    /// spawns from the same point even if the boss moves.
    /// </summary>
    protected Vector3 wave2Pos;

    protected int wave3Counter;
    /// <summary>
    /// Number of completed 60-call Wave3 cycles; it raises bullet speed.
    /// </summary>
    protected int wave3Loop;

    protected int wave4Counter;
    /// <summary>
    /// Base aims of the left and right Wave4 fans, captured at counter 59 and drifted later.
    /// </summary>
    protected float wave4AngleLeft;
    protected float wave4AngleRight;
    protected float wave4AngleChange;


    protected GameObject enemy13SaitamaBit;
    protected GameObject enemyBulletShimonitaBomb01;
    protected GameObject enemyX3SaitamaChargeWinder;

    /// <summary>
    /// Offsets of the left and right launch points from the boss, used both to place the winder
    /// objects and as the origin of Wave4 bullets.
    /// </summary>
    protected Vector3 POS_WINDER_LEFT = Vector3.left * 1.0f + Vector3.up * 0.2f;
    protected Vector3 POS_WINDER_RIGHT = Vector3.right * 1.0f + Vector3.up * 0.2f;
    #endregion 定数

    #region メソッド

    /// <summary>
    /// STAY waits, NEXT travels to posNext, and WINDER, set by Wave4, takes the boss out of the
    /// STAY/NEXT cycle until ResetAllCounter restores STAY.
    /// </summary>
    protected enum MOVE_STATE
    {
        STAY = 0,
        NEXT = 1,
        WINDER = 2,
    }

    // Start is called before the first frame update
    protected new void Start()
    {
        // base.Start runs first; the values set below then replace life and time for this boss.
        base.Start();

        enemy13SaitamaBit = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13SaitamaBit");
        enemyX3SaitamaChargeWinder = (GameObject)Resources.Load("Prefabs/Enemy3/EnemyX3SaitamaChargeWinder");
        enemyBulletShimonitaBomb01 = (GameObject)Resources.Load("Prefabs/EnemyBullet/EnemyBulletShimonitaBomb01");

        ENEMY_LIFE_01 = 1000;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 100;
        ENEMY_TIME_02 = 0;
        ENEMY_TIME_03 = 0;
        this.enemyRemainLife = ENEMY_LIFE_01;
        // The time limit is converted to frames at 60 per second: 100 * 60 = 6000 MODE01 calls
        // before MoveAway begins.
        this.enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        // NULL keeps the attack switch idle while the boss makes its entrance.
        this.modeAttack = MODE_ATTACK.NULL;
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        
        // MoveEncount runs through frame 179, but its ratio is capped at 1, so from frame 60 on
        // the boss holds at the end of the arc.
        if (stgFrameCount < 180)
        {
            MoveEncount();
        }
        if (60 <stgFrameCount && stgFrameCount <= 180)
        {
            DisplayTarget();
        }
        if (stgFrameCount == 180)
        {
            isBarriered = false;
        }

        if (stgFrameCount == 180)
        {
            isBarriered = false;
            this.modeAttack = MODE_ATTACK.MODE01;
        }
        // Only MODE01 acts. Life is checked before time, so a boss that has run out of both is
        // destroyed rather than sent away.
        switch (this.modeAttack)
        {
            case MODE_ATTACK.NULL:
              break;
            case MODE_ATTACK.MODE01:
                if (enemyRemainLife <= 0)
                {
                    this.DestroyMode01();
                    break;
                }
                if (enemyRemainTimeFrame <= 0)
                {
                    this.MoveAway();
                    break;
                }
                EnemyAttack();
                // Time counts down only while attacking, not during the death or leaving
                // sequences.
                this.enemyRemainTimeFrame--;
                break;
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(new Vector3(0, 0.35f, 0), new Vector3(0.7f, 0.35f, 0), Vector3.down * 1.3f);
    }


    protected void MoveEncount()
    {
        // ratio climbs from 0 to 1 over 60 frames and then stays at 1. For example, frame 0 places
        // the boss at (5.2, 2.0), frame 30 at about (3.74, 3.20) and frame 60 at (0.2, 3.7).
        float ratio = Mathf.Min(stgFrameCount / 60.0f ,1.0f);
        transform.position = new Vector3(INIT_POS_CENTER_X + Mathf.Cos(ratio * Mathf.PI / 2) * INIT_LENGTH_X, INIT_POS_CENTER_Y + Mathf.Sin(ratio* Mathf.PI / 2) * INIT_LENGTH_Y,0);
    }

    protected void MoveAway()
    {
        // Rises 0.1 units per call; starting from y 3.7, for example, it takes 53 calls to reach
        // 9.0.
        transform.position += Vector3.up*0.1f;
        if (transform.position.y >= 9.0f)
        {
            // On reaching y 9.0 the result canvas is shown and the player is marked cleared before
            // the boss removes itself.
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Called every frame once life is gone, so counterDestroyMode01 acts as the clock for the
    /// death sequence.
    /// </summary>
    protected void DestroyMode01()
    {
        // Counter 0 marks the clear, 1 removes small enemies and 2 removes enemy bullets, so these
        // three happen on consecutive calls.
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
        // Counter values 0, 5, …, 30 give seven fast effects. Because this branch is tested first,
        // 20 lands here, so the slower branch below fires only at 40, 60, 80, 100 and 120.
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            GameObject fadeawayObj = Instantiate(fadeawayEnemySky);
            fadeawayObj.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble()*2.0f-1.0f) + Vector3.up * ((float)rnd.NextDouble() * 1.0f - 0.5f);
            fadeawayObj.GetComponent<Animator>().speed = 2;
            fadeawayObj.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

           GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
        {
            GameObject fadeawayObj = Instantiate(fadeawayEnemySky);
            fadeawayObj.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble()*2.0f-1.0f)+ Vector3.up * ((float)rnd.NextDouble() * 1.0f - 0.5f);
            fadeawayObj.GetComponent<Animator>().speed = 1.2f;
            fadeawayObj.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 150)
        {
            // Counter 150 spawns one large effect at the boss center with the boss-destroy sound;
            // counter 240 then removes the boss, which leaves time for the effects to play.
            GameObject fadeawayObj = Instantiate(fadeawayEnemySky);
            fadeawayObj.transform.position = this.transform.position;
            fadeawayObj.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeawayObj.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            fadeawayObj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }else if (counterDestroyMode01 == 240)
        {
            Destroy(this.gameObject);
        }

        counterDestroyMode01++;
    }

    //埼玉星人を生成する
    protected void GenerateSaitamaBonus()
    {
        // Parenting makes the bonus follow the boss; it is placed one unit below.
        GameObject saitamaBonus = Instantiate(enemySaitamaBonus);
        saitamaBonus.transform.parent = transform;
        saitamaBonus.transform.position = transform.position + Vector3.down * 1.0f;
    }

    protected void EnemyAttack()
    {

        // These are separate ifs, so when MoveStay switches to NEXT, MoveNext takes its first step
        // in the same call.
        if(moveState == MOVE_STATE.STAY)
        {
            MoveStay();
        }
        if (moveState == MOVE_STATE.NEXT)
        {
            MoveNext();
        }
        if (moveState == MOVE_STATE.WINDER)
        {
            MoveWinder();
        }
        // The timeline starts at 240, 60 frames after MODE01 begins. Each cycle opens with
        // ResetAllCounter, so every wave starts again from its first step.
        if (stgFrameCount == 240)
        {
            ResetAllCounter();
        }
        if (240 <= stgFrameCount  && stgFrameCount < 240 + 490)
        {
            AttackWave1();
        }
        if (840 <= stgFrameCount && stgFrameCount < 840 + 60)
        {
            AttackWave2();
        }
        if (1200 <= stgFrameCount && stgFrameCount < 1200 + 360)
        {
            AttackWave3();
        }
        if (1560 <= stgFrameCount && stgFrameCount < 1560 + 180)
        {
            AttackWave4();
        }
        if (stgFrameCount == 1740)
        {
            ResetAllCounter();
        }
        // Second cycle: Wave1 for 492 frames, Wave2 at 2400, then a 540-frame Wave4 from 2760.
        if (1800 <= stgFrameCount  && stgFrameCount < 1800 + 492)
        {
            AttackWave1();
        }
        if (2400 <= stgFrameCount && stgFrameCount < 2400 + 60)
        {
            AttackWave2();
        }
        if (2760 <= stgFrameCount  && stgFrameCount < 2760 + 0)
        {
            AttackWave3();
        }
        if (2760 <= stgFrameCount  && stgFrameCount < 2760 + 540)
        {
            AttackWave4();
        }
        if (stgFrameCount == 3300)
        {
            ResetAllCounter();
        }
        if (3400 <= stgFrameCount  && stgFrameCount < 3400 + 700)
        {
            AttackWave1();
        }
        if (4200 <= stgFrameCount && stgFrameCount < 4200 + 60)
        {
            AttackWave2();
        }
        if (4560 <= stgFrameCount && stgFrameCount < 4560 + 360)
        {
            AttackWave3();
        }
        // This Wave4 runs 540 frames, long enough to reach the drift phases at counters 180 and
        // 300, which the 180-frame Wave4 of the first cycle never reaches.
        if (4920 <= stgFrameCount  && stgFrameCount < 4920 + 540)
        {
            AttackWave4();
        }
        if (stgFrameCount == 5460)
        {
            ResetAllCounter();
        }
        if (5520 <= stgFrameCount  && stgFrameCount < 5520 + 60)
        {
            AttackWave2();
        }
        // From frame 5701 Wave1 runs on every call until the boss dies or its time runs out.
        if(5700 < stgFrameCount)
        {
            AttackWave1();
        }
        

    }

    protected void MoveStay()
    {
        counterStay++;
        // The test is strict, so with FRAME_STAY 30 the boss waits 31 calls.
        if (counterStay > FRAME_STAY)
        {
            moveState = MOVE_STATE.NEXT;
            counterStay = 0;
            DecideNewDestination();
        }
    }

    protected void MoveNext()
    {
        // Arrival is judged by straight-line distance of less than one step, after which the boss
        // waits again.
        if (Vector3.Distance(transform.position, posNext) < MOVE_SPEED)
        {
            moveState = MOVE_STATE.STAY;
            return;
        }

        // Each axis moves a fixed 0.025 per call, so diagonal moves follow a 45-degree slant until
        // one axis arrives; the last fraction of a step on an axis is set directly onto posNext.
        if (posNext.x - transform.position.x > MOVE_SPEED)
        {
            transform.position += Vector3.right * MOVE_SPEED;
        }else if (posNext.x - transform.position.x < -MOVE_SPEED)
        {
            transform.position += Vector3.left * MOVE_SPEED;
        }
        else
        {
            transform.position= new Vector3(posNext.x, transform.position.y, 0);
        }

        if (posNext.y - transform.position.y > MOVE_SPEED)
        {
            transform.position += Vector3.up * MOVE_SPEED;
        }
        else if (posNext.y - transform.position.y < -MOVE_SPEED)
        {
            transform.position += Vector3.down * MOVE_SPEED;
        }
        else
        {
            transform.position = new Vector3(transform.position.x, posNext.y, 0);
        }
    }

    protected void MoveWinder()
    {

    }

    protected void DecideNewDestination()
    {
        // In 20% of cases the boss swaps height between y 2.2 and 3.7; otherwise it moves 1 to 2
        // units toward the other side of x = 0. For example, from x 1.5 it moves left to somewhere
        // between -0.5 and 0.5.
        if(rnd.NextDouble() < 0.2)
        {
            if (transform.position.y > 3)
            {
                posNext = new Vector3(transform.position.x, 2.2f, 0);
            }
            else
            {
                posNext = new Vector3(transform.position.x, 3.7f, 0);
            }
        }else if (transform.position.x > 0)
        {
            posNext = transform.position + Vector3.left * (1.0f+(float)rnd.NextDouble());
        }
        else
        {
            posNext = transform.position + Vector3.right * (1.0f +(float)rnd.NextDouble());
        }
    }

    //突撃してきたシモニタの横にバラけて出てくる
    protected void AttackWave1()
    {
        // Over one cycle from 0 to 120 this fires right bombs at 0, 20, …, 120 (seven), left bombs
        // at 10, …, 110 (six) and one center bomb at 60.
        if (wave1Counter % 20 == 0)
        {
            AttackWave1_Right();
        }
        if (wave1Counter % 20 == 10)
        {
            AttackWave1_Left();
        }
        if (wave1Counter == 60)
        {
            AttackWave1_Center();
        }
        wave1Counter++;
        // The counter resets only after passing 120, so one cycle is 121 calls.
        if(wave1Counter > 120)
        {
            wave1Counter = 0;
            wave1Loop++;
            wave1Interval = 140 - wave1Loop * 10;
        }
    }

    protected void AttackWave1_Right()
    {
        // Right bombs spread over -30 to 30, left over 150 to 210 and center over 240 to 300.
        // Center bombs are also larger, at a scale of 1.3 to 1.6 against 0.8 to 1.0.
        float angle = -30.0f +(float)rnd.NextDouble() * 60.0f;

        GameObject bullet = Instantiate(enemyBulletShimonitaBomb01);
        bullet.transform.position = transform.position + Vector3.right * +1.2f ;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = angle;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().scale = 0.8f + (float)rnd.NextDouble() * 0.2f;

    }

    protected void AttackWave1_Left()
    {
        float angle = 150.0f + (float)rnd.NextDouble() * 60.0f;

        GameObject bullet = Instantiate(enemyBulletShimonitaBomb01);
        bullet.transform.position = transform.position + Vector3.left * +1.2f;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = angle;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().scale = 0.8f + (float)rnd.NextDouble() * 0.2f;

    }

    protected void AttackWave1_Center()
    {
        float angle = 240.0f + (float)rnd.NextDouble() * 60.0f;

        GameObject bullet = Instantiate(enemyBulletShimonitaBomb01);
        bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = angle;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        bullet.GetComponent<EnemyBulletShimonitaBomb01>().scale = 1.3f + (float)rnd.NextDouble() * 0.3f;

    }

    //突撃してくるビット。敵本体の位置から発射
    protected void AttackWave2()
    {
        // The counter rises before the checks, so bits spawn on counts 1 to 39 and the bonus
        // appears at 40; later calls in the 60-frame window return at once.
        wave2Counter++;
        if (wave2Counter == 40)
        {
            GenerateSaitamaBonus();
        }
        if(wave2Counter >= 40)
        {
            return;
        }
        if (wave2Counter == 1)
        {
            wave2Pos = transform.position;
        }
        // Odd counts alternate sides: 1, 5, …, 37 spawn on the right and 3, 7, …, 39 on the left,
        // ten each. Integer division widens the angle by 3 per pair; for example, count 5 gives
        // -30 - 1*3 = -33 and count 39 gives 210 + 9*3 = 237.
        if (wave2Counter % 4 == 1)
        {
            GameObject saitamaBit = Instantiate(enemy13SaitamaBit);
            saitamaBit.GetComponent<EnemyX3SmallSaitamaBit>().moveAngle = -30 - wave2Counter/4*3;
            saitamaBit.transform.position = wave2Pos + Vector3.right * 1.0f + Vector3.down * 0.2f;
        } else if (wave2Counter % 4 == 3)
        {
            GameObject saitamaBit = Instantiate(enemy13SaitamaBit);
            saitamaBit.GetComponent<EnemyX3SmallSaitamaBit>().moveAngle = 210 + wave2Counter / 4 * 3;
            saitamaBit.transform.position = wave2Pos + Vector3.left * 1.0f + Vector3.down * 0.2f;
        }
    }

    //偶数ブランチの弾の集合体１。弾数だけでなく、発射位置も２箇所
    protected void AttackWave3()
    {
        float angle;
        // A volley fires only when the counter is 0, once every 60 calls, so a 360-frame window
        // gives six volleys.
        if (wave3Counter == 0)
        {
            GameManagerSe.SoundSwing();
            angle = SaitamaUtil.getAngle(transform.position);
            // baseAngle takes -10, -5, 0, 5 and 10, and each angle is fired from both sides of the
            // boss, giving ten bullets per volley.
            for (float baseAngle = -10; baseAngle <= 10; baseAngle += 5)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + Vector3.right * 0.2f ;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = angle + baseAngle;
                // Speed grows with wave3Loop: 0.05 on the first volley and 0.06 on the sixth.
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f + 0.002f*wave3Loop;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + Vector3.left * 0.2f;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = angle + baseAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f + 0.002f*wave3Loop;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }
        }
        wave3Counter++;
        if (wave3Counter >= 60)
        {
            wave3Counter = 0;
            // ResetAllCounter does not clear wave3Loop, so volleys in later cycles keep getting
            // faster.
            wave3Loop++;
        }
    }

    //左右から来る加速する弾の発射
    protected void AttackWave4()
    {

        if (wave4Counter == 0)
        {
            // Takes the boss out of STAY/NEXT wandering for the rest of the wave.
            moveState = MOVE_STATE.WINDER;
        }
        if (wave4Counter == 2)
        {
            GameObject winderObj = Instantiate(enemyX3SaitamaChargeWinder);
            winderObj.transform.position = this.transform.position + POS_WINDER_LEFT;
            winderObj.transform.parent = transform;
            // Both winders are children of the boss and are destroyed after 1.5 seconds.
            Destroy(winderObj.gameObject, 1.5f);

            winderObj = Instantiate(enemyX3SaitamaChargeWinder);
            winderObj.transform.position = this.transform.position + POS_WINDER_RIGHT;
            winderObj.transform.parent = transform;
            Destroy(winderObj.gameObject, 1.5f);
        }
        if (wave4Counter == 4)
        {
            GameManagerSe.soundSaitamaChargeWinder();
        }

        if (wave4Counter == 59)
        {
            // The fan aims are fixed at counter 59, one call before firing begins at 60.
            wave4AngleLeft = SaitamaUtil.getAngle(this.transform.position + POS_WINDER_LEFT);
            wave4AngleRight = SaitamaUtil.getAngle(this.transform.position + POS_WINDER_RIGHT);
        }
        // At 180 and again at 300 the drift direction depends on which side of x = 0 the player is
        // on: -0.3 per call when the player is right of 0, +0.3 otherwise.
        if(wave4Counter == 180 || wave4Counter == 300)
        {
            if(SaitamaUtil.GetPlayerPosX() > 0)
            {
                wave4AngleChange = -0.3f;
            }else
            {
                wave4AngleChange = 0.3f;
            }
        }
        // The drift totals 60 * 0.3 = 18 over the first span and 120 * 0.3 = 36 over the second.
        if(180 <= wave4Counter && wave4Counter <180+60)
        {
            wave4AngleLeft += wave4AngleChange;
            wave4AngleRight += wave4AngleChange;
        }
        if (300 <= wave4Counter && wave4Counter < 300 + 120)
        {
            wave4AngleLeft += wave4AngleChange;
            wave4AngleRight += wave4AngleChange;
        }
        // From counter 60 a volley fires every 5 calls. Each side fires five bullets, the left at
        // offsets -75 to 45 and the right at -45 to 75 in steps of 30, so the two fans are shifted
        // 30 apart.
        if (60 <= wave4Counter && wave4Counter % 5 == 0)
        {
            for (float baseAngle = -75; baseAngle <= 45; baseAngle += 30)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + POS_WINDER_LEFT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = wave4AngleLeft + baseAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                // The acceleration frame depends on when the bullet is fired: at counter 60 it is
                // (90 - 60) * 3 = 90, and at 85 it is 15.
                bullet.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave4Counter) * 3;
                //画像を指定する。
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }

            for (float baseAngle = -45; baseAngle <= 75; baseAngle += 30)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position + POS_WINDER_RIGHT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = wave4AngleRight + baseAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                bullet.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave4Counter) * 3;
                //画像を指定する。
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }
        }

        wave4Counter++;

    }
    /// <summary>
    /// Called at 240, 1740, 3300 and 5460 to begin each attack cycle. It also puts moveState back
    /// to STAY so wandering resumes after Wave4; wave3Loop and the Wave4 angles are kept.
    /// </summary>
    private void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1Loop = 0;
        wave1Interval = 140;

        wave2Counter = 0;

        wave3Counter = 0;

        wave4Counter = 0;
        moveState = MOVE_STATE.STAY;
    }
    #endregion メソッド

}
