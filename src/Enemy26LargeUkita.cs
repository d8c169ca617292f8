/*
 * Drives a boss that spawns six bits around itself and runs five attack waves, each moved one step
 * per call by its own counters. Waves one to four are fixed patterns. Wave five wanders the boss
 * over the upper area and uses a 1200-frame schedule and the remaining life to choose between a
 * radial burst and an aimed cannon. A requested change waits 61 calls, then ResetAllCounter clears
 * the pattern counters and reseeds the cannon's random source. UpdateRank turns the remaining life
 * into the intervals, fire rates and bullet speeds that the burst and cannon methods read.
 */
using UnityEngine;

public class Enemy26LargeUkita : EnemyX6LargeUkita
{

    
    
    
    
    /// <summary>
    /// Patterns wave five can switch between: FUWARI is the radial burst, and the two CANNON values
    /// are the aimed volley, the final one adding REPLICATE05 bullets.
    /// </summary>
    protected enum STATE_ATTACK
    {
        FUWARI=0,
        CANNON_NORMAL,
        CANNON_FINAL,
    }

    /// <summary>
    /// Decides whether MoveModeAound moves the boss; the cannon patterns set STOP from their frame
    /// 5 to 49 so each shot is fired from a fixed spot.
    /// </summary>
    protected enum STATE_MOVE
    {
        MOVE=0,
        STOP,
    }
    
    protected STATE_MOVE stateMove = STATE_MOVE.MOVE;
    /// <summary>
    /// The wave five schedule writes stateAttackNext; stateAttackCurrent only takes that value
    /// after the changeover delay.
    /// </summary>
    protected STATE_ATTACK stateAttackCurrent = STATE_ATTACK.FUWARI;
    protected STATE_ATTACK stateAttackNext = STATE_ATTACK.FUWARI;

    /// <summary>
    /// Prefabs loaded in Start and instantiated by the bit, circle, laser and cannon code.
    /// </summary>
    protected GameObject enemyUkitaBit;
    protected GameObject enemySaitamaCircle;
    protected GameObject enemyGoboLaser;
    protected GameObject enemyLockPlayer;
    protected int wave1Counter = 0;
    protected int wave1Loop = 0;
    protected int wave3Counter = 0;
    protected int wave3Loop = 0;
    protected int wave4Counter = 0;
    protected int wave4Loop = 0;
    protected int wave5Counter = 0;

    protected const float SPEED_MOVE = 0.05f;

    /// <summary>
    /// Current wander target of MoveModeAound, starting at (0, 4); each axis draws a new target
    /// once it is reached.
    /// </summary>
    protected float posXWave1destination = 0f;
    protected float posYWave1destination = 4f;

    /// <summary>
    /// Counts calls while the current and next attack differ; it is cleared at each switch, not by
    /// ResetAllCounter.
    /// </summary>
    protected int waveAttackChangeCounter = 0;
    protected Vector3 waveCannonPosPlayer;
    protected Vector3 waveCannonPosEnemy;
    protected float waveCannonAngle;
    protected int waveFuwariCounter = 0;
    protected int waveFuwariInterval;
    protected int waveFuwariMod;
    protected int waveCannonCounter = 0;
    protected int waveCannonNormalInterval;
    protected int waveCannonFinalInterval;
    protected float waveCannonVerocityRnd;
    protected float waveCannonVerocityStatic;
    /// <summary>
    /// Seeded with 0 and reseeded by ResetAllCounter, so cannon offsets and speeds replay the same
    /// sequence after every reset.
    /// </summary>
    protected System.Random waveCannonRnd = new System.Random(0);
    

    // Use this for initialization
    protected void Start()
    {
        base.Start();
        // Resources.Load paths for the four spawned prefabs; each must exist under a Resources
        // folder.
        enemyUkitaBit=Resources.Load("Prefabs/Enemy6/Enemy26UkitaBit") as GameObject;
        enemySaitamaCircle=Resources.Load("Prefabs/Enemy6/Enemy26SaitamaCircle") as GameObject;
        enemyGoboLaser=Resources.Load("Prefabs/Enemy6/Enemy26GoboLaser") as GameObject;
        enemyLockPlayer=Resources.Load("Prefabs/Enemy6/Enemy26LockPlayer") as GameObject;
    }

    /// <summary>
    /// Leaves wave5Counter and waveAttackChangeCounter running, so the 1200-frame schedule in
    /// AttackWave5 is not moved by a reset.
    /// </summary>
    protected override void ResetAllCounter()
    {
        wave1Counter=0;
        wave1Loop=0;
        wave3Counter=0;
        wave3Loop=0;
        wave4Counter = 0;
        wave4Loop = 0;
        waveCannonRnd = new System.Random(0);
        waveFuwariCounter=0;
        waveCannonCounter = 0;
    }

    /// <summary>
    /// Spawns six bits at the boss and parents them so they follow it. Slot i gets moveAngle i
    /// times 60 (0 to 300) and countLoadBalance i. Shot directions alternate RIGHT, LEFT.
    /// enemyUkitaBits needs at least six slots.
    /// </summary>
    protected override void GenerateUkitaBit()
    {
        enemyUkitaBits[0]=Instantiate(enemyUkitaBit);
        enemyUkitaBits[0].transform.position=gameObject.transform.position;
        enemyUkitaBits[0].transform.parent=gameObject.transform;
        enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().moveAngle=0f;
        enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.RIGHT;
        enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 0;
        enemyUkitaBits[1]=Instantiate(enemyUkitaBit);
		enemyUkitaBits[1].transform.position=gameObject.transform.position;
        enemyUkitaBits[1].transform.parent = gameObject.transform;
        enemyUkitaBits[1].GetComponent<EnemyX6SmallUkitaBit>().moveAngle =60f;
        enemyUkitaBits[1].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.LEFT;
        enemyUkitaBits[1].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 1;

        enemyUkitaBits[2] = Instantiate(enemyUkitaBit);
		enemyUkitaBits[2].transform.position=gameObject.transform.position;
        enemyUkitaBits[2].transform.parent = gameObject.transform;
        enemyUkitaBits[2].GetComponent<EnemyX6SmallUkitaBit>().moveAngle = 120f;
        enemyUkitaBits[2].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.RIGHT;
        enemyUkitaBits[2].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 2;

        enemyUkitaBits[3] = Instantiate(enemyUkitaBit);
		enemyUkitaBits[3].transform.position=gameObject.transform.position;
        enemyUkitaBits[3].transform.parent = gameObject.transform;
        enemyUkitaBits[3].GetComponent<EnemyX6SmallUkitaBit>().moveAngle = 180f;
        enemyUkitaBits[3].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.LEFT;
        enemyUkitaBits[3].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 3;

        enemyUkitaBits[4] = Instantiate(enemyUkitaBit);
		enemyUkitaBits[4].transform.position=gameObject.transform.position;
        enemyUkitaBits[4].transform.parent = gameObject.transform;
        enemyUkitaBits[4].GetComponent<EnemyX6SmallUkitaBit>().moveAngle = 240f;
        enemyUkitaBits[4].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.RIGHT;
        enemyUkitaBits[4].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 4;

        enemyUkitaBits[5] = Instantiate(enemyUkitaBit);
		enemyUkitaBits[5].transform.position=gameObject.transform.position;
        enemyUkitaBits[5].transform.parent = gameObject.transform;
        enemyUkitaBits[5].GetComponent<EnemyX6SmallUkitaBit>().moveAngle = 300f;
        enemyUkitaBits[5].GetComponent<EnemyX6SmallUkitaBit>().shotDirection = EnemyX6SmallUkitaBit.SHOT_DIRECTION.LEFT;
        enemyUkitaBits[5].GetComponent<EnemyX6SmallUkitaBit>().countLoadBalance = 5;
    }

    protected override void AttackWave1()
    {
        // Fires only while the first bit is in WIDE mode; otherwise the counter is held at zero,
        // so the volley run restarts when WIDE returns.
        if (enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().modeWinder != EnemyX6SmallUkitaBit.MODE_WINDER.WIDE)
        {
            wave1Counter = 0;
            return;
        }

        // True on counter 0, 5, 10, 15 and 20, giving five volleys per run.
        if (wave1Counter % 5 == 0 && wave1Counter <= 20 &&wave1Counter <=40)
        {
            //狙い速射
            float angle = SaitamaUtil.getAngle(gameObject.transform.position);
            // Speed grows 0.01 per loop and is capped: loop 0 gives 0.05, loop 3 gives 0.08, loop
            // 7 and later 0.12.
            float speed = SPEED_MOVE + wave1Loop * 0.01f;
            if (speed > 0.12f)
            {
                speed = 0.12f;
            }
            // Nine aimed bullets fanned 8 degrees apart, from 32 degrees below to 32 above the
            // angle from SaitamaUtil.getAngle.
            for (int i = -4; i <= 4; i++)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = angle + i * 8;
                bullet.GetComponent<EnemyBullet>().verocityScalar = speed;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                bullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }

        // The counter passes 60 once per WIDE period, and it only returns to zero when WIDE ends
        // or ResetAllCounter runs, so each period raises the speed at most once.
        if (wave1Counter == 60)
        {
            wave1Loop++;
        }

        wave1Counter++;
    }

    /// <summary>
    /// Empty, so the second wave fires nothing from this class.
    /// </summary>
    protected override void AttackWave2()
    {
    }

    protected override void AttackWave3()
    {
        // Runs 11 loops of 180 calls and then stops. Each loop spawns one circle moving RIGHT at
        // call 0 and one moving LEFT at call 90, both starting from the first bit's current
        // moveAngle.
        if (wave3Loop >= 11)
        {
            return;
        }

        if (wave3Counter == 0)
        {
            GameObject saitamaCircle = Instantiate(enemySaitamaCircle);
            saitamaCircle.transform.position = gameObject.transform.position;
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().angle = enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().moveAngle;
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().modeMove = EnemyX6SmallSaitamaCircle.MODE_MOVE.RIGHT;
            // Stop height drops 0.1 per loop: loop 0 stops at 4.0 and loop 10 at 3.0.
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().posStopY = 4f - wave3Loop * 0.1f;
        }

        if (wave3Counter == 90)
        {
            GameObject saitamaCircle = Instantiate(enemySaitamaCircle);
            saitamaCircle.transform.position = gameObject.transform.position;
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().angle = enemyUkitaBits[0].GetComponent<EnemyX6SmallUkitaBit>().moveAngle ; 
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().modeMove = EnemyX6SmallSaitamaCircle.MODE_MOVE.LEFT;
            saitamaCircle.GetComponent<EnemyX6SmallSaitamaCircle>().posStopY = 4f - wave3Loop * 0.1f;
        }

        wave3Counter++;
        if (wave3Counter >= 180)
        {
            wave3Counter = 0;
            wave3Loop++;
        }
    }

    protected override void AttackWave4()
    {
        // Three loops of 240 calls. At the start of each loop every cannon is aimed and given a
        // new laser, and the rest of the loop only counts.
        if (wave4Loop >= 3)
        {
            return;
        }

        if (wave4Counter == 0)
        {
            //まんなか砲台
            float angle = SaitamaUtil.getAngle(gameObject.transform.position);
            // The central pivot and each bit's first child get the same local angle from
            // SaitamaUtil.getAngle.
            enemyUkitaLaserAngle.transform.localEulerAngles = new Vector3(0f, 0f, angle);
            GameObject laser = Instantiate(enemyGoboLaser);
            laser.transform.parent = enemyUkitaLaserAngle.transform;
            // Each laser is parented to its rotated pivot, 6.2 units out along the local x axis
            // and turned 90 degrees, so it follows that pivot's aim.
            laser.transform.localPosition = new Vector3(6.2f, 0f, 0f);
            laser.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
            //子分砲台
            foreach (GameObject bit in enemyUkitaBits)
            {
                laser = Instantiate(enemyGoboLaser);
                bit.transform.GetChild(0).transform.localEulerAngles = new Vector3(0f, 0f, angle);
                laser.transform.parent = bit.transform.GetChild(0).transform;
                laser.transform.localPosition = new Vector3(6.2f, 0f, 0f);
                laser.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
            }
        }

        wave4Counter++;
        if (wave4Counter >= 240)
        {
            wave4Counter = 0;
            wave4Loop++;
        }
    }

    protected override void AttackWave5()
    {
        // Movement runs before the schedule, so the boss keeps wandering during a changeover.
        MoveModeAound();
        // Above 1000 life, the cycle asks for the burst at frame 0 and the normal cannon at 500.
        // At 1000 or less, it asks for the burst at 0 and the final cannon at 300. Life is read on
        // every call, so crossing 1000 takes effect at the next matching frame.
        if (enemyRemainLife > 1000)
        {
            //じわじわ攻撃
            if (wave5Counter % 1200 == 0)
            {
                stateAttackNext = STATE_ATTACK.FUWARI;
            }
            if (wave5Counter % 1200 == 500)
            {
                stateAttackNext = STATE_ATTACK.CANNON_NORMAL;
            }
        }
        else
        {
            if (wave5Counter % 1200 == 0)
            {
                stateAttackNext = STATE_ATTACK.FUWARI;
                
            }
            if (wave5Counter % 1200== 300)
            {
                stateAttackNext = STATE_ATTACK.CANNON_FINAL;
            }
        }

        wave5Counter++;

        // A mismatch lasts 61 calls with no pattern firing, and the new pattern runs from the call
        // after the switch.
        if(stateAttackCurrent!= stateAttackNext)
        {
            waveAttackChangeCounter++;
            if(waveAttackChangeCounter>60)
            {
                waveAttackChangeCounter = 0;
                stateAttackCurrent = stateAttackNext;
                // The new pattern starts from its frame 0, and the cannon random source starts
                // again from seed 0.
                ResetAllCounter();
            }
            return;
        }

        switch (stateAttackCurrent)
        {
            case STATE_ATTACK.FUWARI:
                AttackFuwari();
                break;
            case STATE_ATTACK.CANNON_NORMAL:
                AttackCannonNormal();
                break;
            case STATE_ATTACK.CANNON_FINAL:
                AttackCannonFinal();
                break;
        }
    }



    /// <summary>
    /// Each cycle lasts waveFuwariInterval + 20 calls: a burst every waveFuwariMod calls below the
    /// interval, then 20 quiet calls. With interval 30 and mod 5, bursts fall on 0, 5 … 25, six in
    /// a 50-call cycle. waveFuwariMod is a divisor, so UpdateRank must set it first.
    /// </summary>
    protected void AttackFuwari()
    {

        

        if (waveFuwariCounter==0)
        {
            // Restores movement, which a cannon pattern switched away from between its frames 5
            // and 50 would otherwise leave at STOP.
            stateMove = STATE_MOVE.MOVE;
        }

        if(waveFuwariCounter<waveFuwariInterval && waveFuwariCounter%waveFuwariMod==0)
        {
            AttackFuwariShoot();
        }

        waveFuwariCounter++;
        if(waveFuwariCounter >= waveFuwariInterval + 20)
        {
            waveFuwariCounter = 0;
            // Ranks again at each cycle end, so burst timing and cannon settings follow the
            // current life.
            UpdateRank();
        }
    }

    /// <summary>
    /// Picks one of two 18-bullet rings at 20-degree steps. One is plain bullets at SPEED_MOVE. The
    /// other is FUWARI bullets at 0.08, with a second speed of 0.1 and a stop frame of 20.
    /// </summary>
    protected void AttackFuwariShoot()
    {
        GameManagerSe.soundShortBomb();
        int rand = rnd.Next(0, 2);
        if(rand==0)
        {
            for (int k = 0; k < 360; k += 20)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = k;
                bullet.GetComponent<EnemyBullet>().verocityScalar = SPEED_MOVE;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

            }
        }
        else
        {
            for (int k = 0; k < 360; k += 20)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = k;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.1f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
    }

    /// <summary>
    /// One shot per waveCannonNormalInterval calls. Frames 0 to 30 add AttackSafeAreaPrevent
    /// bullets. Frame 0 places the lock marker, 5 stops the boss, 30 fixes the aim, 39 plays the
    /// sound, 40 to 49 fire, and 50 moves again. The interval must exceed 50 for every step to run;
    /// UpdateRank sets 120 to 180.
    /// </summary>
    protected void AttackCannonNormal()
    {
        if (waveCannonCounter <= 30)
        {
            AttackSafeAreaPrevent();
        }

        //チャージ中
        if (waveCannonCounter == 0)
        {
            // The marker follows the player through parenting at zero local offset; with no player
            // it is placed at the fixed point (2.8, -3.5).
            GameObject lockPlayer = Instantiate(enemyLockPlayer);
            if(PlayerManager.instance!=null)
            {
                //プレイヤーが生存→プレイヤーロック
                lockPlayer.transform.parent = PlayerManager.instance.transform;
                lockPlayer.transform.localPosition = Vector3.zero;
            }
            else
            {
                //プレイヤーがすでに死んだ→おおよそ座標をロック
                lockPlayer.transform.position = new Vector3(2.8f, -3.5f, 0f);
            }
        }


        //停止
        if (waveCannonCounter == 5)
        {
            stateMove = STATE_MOVE.STOP;
        }

        //照準確定
        if (waveCannonCounter == 30)
        {
            if(EnemyX6SmallLockPlayer.instance!=null)
            {
                // Unparenting leaves the marker where the player was, and the aim is taken toward
                // that spot.
                EnemyX6SmallLockPlayer.instance.transform.parent = null;
                waveCannonAngle = SaitamaUtil.getAngle(gameObject.transform.position, EnemyX6SmallLockPlayer.instance.transform.position);
            }
            else
            {
                waveCannonAngle= SaitamaUtil.getAngle(gameObject.transform.position, new Vector3(2.8f, -3.5f, 0f));
            }
            
        }

        if (waveCannonCounter == 39)
        {
            GameManagerSe.SoundCannon3();
        }
        //連射開始
        if (waveCannonCounter >= 30 + 10 && waveCannonCounter < 30 + 20)
        {
            // Ten mirrored pairs per call for ten calls, 200 bullets per shot.
            for (int j = 0; j < 10; j++)
            {
                // The product of two random values times 120 weights the offset toward zero, so
                // bullets cluster near the aim; for example, 0.5 and 0.5 give 30 degrees. Each
                // offset fires a pair at the aim plus and minus it, sharing one speed.
                float offsetAngle = (float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble() * 120f;
                // Speed is the static part plus a random share of waveCannonVerocityRnd; at 2000
                // life and above this is 0.02 to 0.04.
                float verocity = (float)waveCannonRnd.NextDouble() * waveCannonVerocityRnd + waveCannonVerocityStatic;
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle+offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
            }
        }

        //再度移動開始
        if (waveCannonCounter == 50)
        {
            stateMove = STATE_MOVE.MOVE;
        }
        waveCannonCounter++;
        if (waveCannonCounter >= waveCannonNormalInterval)
        {
            waveCannonCounter = 0;
        }
    }

    

    /// <summary>
    /// Same timing as AttackCannonNormal, but it wraps at waveCannonFinalInterval. Each firing call
    /// sends five mirrored REPLICATE05 pairs with a halved second speed, replicate frame 20 and a
    /// MOKOMOKO_BLUE second picture, then five plain pairs: 20 bullets per call.
    /// </summary>
    protected void AttackCannonFinal()
    {

        if (waveCannonCounter <= 30)
        {
            AttackSafeAreaPrevent();
        }

        //チャージ中
        if (waveCannonCounter == 0)
        {
            GameObject lockPlayer = Instantiate(enemyLockPlayer);
            if (PlayerManager.instance != null)
            {
                //プレイヤーが生存→プレイヤーロック
                lockPlayer.transform.parent = PlayerManager.instance.transform;
                lockPlayer.transform.localPosition = Vector3.zero;
            }
            else
            {
                //プレイヤーがすでに死んだ→おおよそ座標をロック
                lockPlayer.transform.position = new Vector3(2.8f, -3.5f, 0f);
            }
        }


        //停止
        if (waveCannonCounter == 5)
        {
            stateMove = STATE_MOVE.STOP;
        }

        //照準確定
        if (waveCannonCounter == 30)
        {
            if (EnemyX6SmallLockPlayer.instance != null)
            {
                EnemyX6SmallLockPlayer.instance.transform.parent = null;
                waveCannonAngle = SaitamaUtil.getAngle(gameObject.transform.position, EnemyX6SmallLockPlayer.instance.transform.position);
            }
            else
            {
                waveCannonAngle = SaitamaUtil.getAngle(gameObject.transform.position, new Vector3(2.8f, -3.5f, 0f));
            }

        }

        if (waveCannonCounter == 39)
        {
            GameManagerSe.SoundCannon3();
        }
        //連射開始
        if (waveCannonCounter >= 30 + 10 && waveCannonCounter < 30 + 20)
        {

            for (int j = 0; j < 5; j++)
            {
                float offsetAngle = (float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble() * 120f;
                float verocity = (float)waveCannonRnd.NextDouble() * waveCannonVerocityRnd + waveCannonVerocityStatic;
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE05;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle + offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().verocityScalarNew = verocity / 2;
                bullet.GetComponent<EnemyBullet>().frameReplicate = 20;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
                bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE;
                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE05;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().verocityScalarNew = verocity / 2;
                bullet.GetComponent<EnemyBullet>().frameReplicate = 20;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
                bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE;
            }
            for (int i= 0; i < 5; i++)
            {
                float offsetAngle = (float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble() * 120f;
                float verocity = (float)waveCannonRnd.NextDouble() * waveCannonVerocityRnd + waveCannonVerocityStatic;
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle + offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = gameObject.transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - offsetAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
            }
        }

        //再度移動開始
        if (waveCannonCounter == 50)
        {
            stateMove = STATE_MOVE.MOVE;
        }
        waveCannonCounter++;
        if (waveCannonCounter >= waveCannonFinalInterval)
        {
            waveCannonCounter = 0;
            // Reseeding here makes every final shot repeat the same offsets and speeds relative to
            // its aim, and it also clears the burst counter.
            ResetAllCounter();
        }
    }





    /// <summary>
    /// Steps 0.05 per call on each axis independently, so the path runs diagonally until one axis
    /// arrives. An axis within 0.05 of its target does not move on that call and draws a new
    /// target, x as rnd.NextDouble() * 5.8 - 2.9 and y as rnd.NextDouble() * 2 + 2.5.
    /// </summary>
    private void MoveModeAound()
    {
        if(stateMove==STATE_MOVE.STOP)
        {
            return;
        }

        float deltaX = gameObject.transform.position.x - posXWave1destination;
        float deltaY = gameObject.transform.position.y - posYWave1destination;


        if (System.Math.Abs(deltaX) <= SPEED_MOVE)
        {
            posXWave1destination = (float)rnd.NextDouble() * 5.8f - 2.9f;
        }
        else if (deltaX > 0f)
        {
            gameObject.transform.position += Vector3.left * SPEED_MOVE;
        }
        else
        {
            gameObject.transform.position += Vector3.right * SPEED_MOVE;
        }

        if (System.Math.Abs(deltaY) <= SPEED_MOVE)
        {
            posYWave1destination = (float)rnd.NextDouble() * 2f + 2.5f;
        }
        else if (deltaY > 0f)
        {
            gameObject.transform.position += Vector3.down * SPEED_MOVE;
        }
        else
        {
            gameObject.transform.position += Vector3.up * SPEED_MOVE;
        }


    }

    /// <summary>
    /// Fires two mirrored pairs whose angles sweep with stgFrameCount, each pair summing to 180.
    /// offset1 runs 0 to 178 over 90 frames, so one bullet sweeps 20 to 198 while its partner
    /// sweeps 160 to -18. offset2 runs 45 frames ahead. For example, at frame 0 the angles are 20,
    /// 160, 110 and 70.
    /// </summary>
    protected void AttackSafeAreaPrevent()
    {
        float offset1=(stgFrameCount%90)*2;
        float offset2 = ((stgFrameCount+45) % 90) * 2;

        AttackSafeAreaPreventUnit(offset1 + 20f);
        AttackSafeAreaPreventUnit(160f - offset1);
        AttackSafeAreaPreventUnit(offset2 + 20f);
        AttackSafeAreaPreventUnit(160f - offset2);


    }

    protected void AttackSafeAreaPreventUnit(float angle)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = gameObject.transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        // At 0.2, four times SPEED_MOVE, these are the fastest bullets in this class.
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
    }

    /// <summary>
    /// Maps remaining life to six tiers, checked from the highest. Fields a tier skips keep their
    /// old values: waveCannonNormalInterval is set only at 1000 and above, and
    /// waveCannonFinalInterval only below 1500. Negative life changes nothing. For example, life
    /// 1200 gives interval 50 and mod 4: thirteen bursts, on 0 to 48, in a 70-call cycle.
    /// </summary>
    protected override void UpdateRank()
    {
        if (enemyRemainLife >= 2000)
        {
            waveFuwariInterval = 30;
            waveFuwariMod = 5;
            waveCannonNormalInterval = 180;
            waveCannonVerocityRnd = 0.02f;
            waveCannonVerocityStatic = 0.02f;
        }
        else if (enemyRemainLife >= 1500)
        {
            waveFuwariInterval = 40;
            waveFuwariMod= 4;
            waveCannonNormalInterval = 150;
            waveCannonVerocityRnd = 0.025f;
            waveCannonVerocityStatic = 0.02f;
        }
        else if (enemyRemainLife >= 1000)
        {
            waveFuwariInterval = 50;
            waveFuwariMod= 4;
            waveCannonNormalInterval = 120;
            waveCannonVerocityRnd = 0.025f;
            waveCannonVerocityStatic = 0.025f;
            waveCannonFinalInterval = 210;
        }
        else if (enemyRemainLife >= 500)
        {
            waveFuwariInterval = 50;
            waveFuwariMod = 3;
            waveCannonVerocityRnd = 0.03f;
            waveCannonVerocityStatic = 0.025f;
            waveCannonFinalInterval = 210;
        }
        else if (enemyRemainLife >= 300)
        {
            waveFuwariInterval = 60;
            waveFuwariMod= 3;
            waveCannonVerocityRnd = 0.03f;
            waveCannonVerocityStatic = 0.03f;
            waveCannonFinalInterval = 200;
        }
        else if (enemyRemainLife >= 0)
        {
            waveFuwariInterval = 70;
            waveFuwariMod = 3;
            waveCannonVerocityRnd = 0.03f;
            waveCannonVerocityStatic = 0.03f;
            waveCannonFinalInterval = 180;

        }
    }




}
