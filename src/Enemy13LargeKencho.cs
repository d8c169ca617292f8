/*
 * Drives a large boss. Each frame, EnemyAttack first advances a small movement state machine, then
 * uses the inherited stage frame count to run one of four attack patterns inside fixed frame
 * windows. Movement alternates between waiting and walking axis by axis toward a random
 * destination. Wave4 parks the boss in WINDER, and it stays still until ResetAllCounter puts it
 * back to STAY. Each wave keeps its own counters, which carry over between windows and are cleared
 * together only by ResetAllCounter at frames 240, 1740, 3300 and 5460. Start loads the prefabs for
 * spawned bits, bombs and winder effects before the base start-up runs.
 */
using UnityEngine;

public class Enemy13LargeKencho : EnemyX3LargeKencho
{
    /// <summary>
    /// STAY counts out a pause, NEXT walks to posNext, and WINDER leaves the boss in place while
    /// Wave4 fires from its side muzzles.
    /// </summary>
    protected enum MOVE_STATE
    {
        STAY,
        NEXT,
        WINDER
    }


    // Enemy
    protected MOVE_STATE moveState;
    protected Vector3 posNext;
    /// <summary>
    /// Per-frame step on each axis in world units; MoveNext also uses it as the arrival tolerance.
    /// </summary>
    protected const float MOVE_SPEED = 0.025f;
    /// <summary>
    /// MoveStay switches only once counterStay exceeds this, so a pause lasts 31 frames.
    /// </summary>
    protected const int FRAME_STAY = 30;

    protected int counterStay;

    // Wave1
    protected int wave1Counter;
    /// <summary>
    /// Number of completed 121-frame Wave1 cycles; ResetAllCounter clears it.
    /// </summary>
    protected int wave1Loop;
    protected int wave1Interval;

    // Wave2
    protected int wave2Counter;
    /// <summary>
    /// Boss position captured on the first Wave2 frame, so every bit in the burst spawns relative
    /// to one point even while the boss keeps moving.
    /// </summary>
    protected Vector3 wave2Pos;

    // Wave3
    protected int wave3Counter;
    /// <summary>
    /// Wave3 volley count that raises bullet speed; ResetAllCounter does not clear it, so the
    /// second Wave3 window continues from the first window's count.
    /// </summary>
    protected int wave3Loop;

    // Wave4
    protected int wave4Counter;
    /// <summary>
    /// Aim angles of the left and right fans, captured at wave4Counter 59 and then shifted by
    /// wave4AngleChange on each frame of the sweep windows.
    /// </summary>
    protected float wave4AngleLeft;
    protected float wave4AngleRight;
    protected float wave4AngleChange;

    // 子
    protected GameObject enemy13SaitamaBit;
    protected GameObject enemyBulletShimonitaBomb01;

    protected GameObject enemyX3SaitamaChargeWinder;
    /// <summary>
    /// Offsets of the two winder muzzles from the boss centre, one unit to each side and 0.2 up;
    /// used both to place the effects and as bullet origins.
    /// </summary>
    protected Vector3 POS_WINDER_LEFT = Vector3.left*1f + Vector3.up*0.2f;
    protected Vector3 POS_WINDER_RIGHT= Vector3.right*1f+ Vector3.up*0.2f;

    // Start is called before the first frame update
    protected void Start()
    {
        // Instantiate throws when given a null prefab, so these paths must match assets under a
        // Resources folder.
        enemy13SaitamaBit = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13SaitamaBit");
        enemyX3SaitamaChargeWinder = (GameObject)Resources.Load("Prefabs/Enemy3/EnemyX3SaitamaChargeWinder");
        enemyBulletShimonitaBomb01 = (GameObject)Resources.Load("Prefabs/EnemyBullet/EnemyBulletShimonitaBomb01");

        base.Start();
    }

    protected override void EnemyAttack()
    {
        // The three checks are not exclusive: when MoveStay switches to NEXT, MoveNext runs in the
        // same frame and takes the first step at once.
        if (moveState == MOVE_STATE.STAY) { MoveStay(); }
        if (moveState == MOVE_STATE.NEXT) { MoveNext(); }
        if (moveState == MOVE_STATE.WINDER) { MoveWinder(); }

        // The reset comes before AttackWave1 on frame 240, so the first volley starts with
        // wave1Counter 0 and in STAY.
        if (stgFrameCount == 240) { ResetAllCounter(); }
        if (stgFrameCount >= 240 && stgFrameCount < 730) { AttackWave1(); }
        if (stgFrameCount >= 840 && stgFrameCount < 900) { AttackWave2(); }                 // 1秒
        if (stgFrameCount >= 1200 && stgFrameCount < 1560) { AttackWave3(); }
        // This Wave4 window lasts only 180 frames (counter 0 to 179), so its drift choices at 180
        // and 300 never happen here; the later 540-frame windows reach them.
        if (stgFrameCount >= 1560 && stgFrameCount < 1740) { AttackWave4(); }
        // Clears the counters and returns the boss from WINDER to STAY, ending the freeze that
        // Wave4 set.
        if (stgFrameCount == 1740) { ResetAllCounter(); }
        if (stgFrameCount >= 1800 && stgFrameCount < 2292) { AttackWave1(); }
        if (stgFrameCount >= 2400 && stgFrameCount < 2460) { AttackWave2(); }               // 1秒
        if (stgFrameCount >= 2760 && stgFrameCount < 3300) { AttackWave4(); }
        if (stgFrameCount == 3300) { ResetAllCounter(); }

        if (stgFrameCount >= 3400 && stgFrameCount < 4100) { AttackWave1(); }
        if (stgFrameCount >= 4200 && stgFrameCount < 4260) { AttackWave2(); }      // 1秒
        if (stgFrameCount >= 4560 && stgFrameCount < 4920) { AttackWave3(); }
        if (stgFrameCount >= 4920 && stgFrameCount < 5460) { AttackWave4(); }
        if (stgFrameCount == 5460) { ResetAllCounter(); }

        // After frame 5500, Wave1 repeats without end, its counter cycling every 121 frames.
        if (stgFrameCount > 5500) { AttackWave1(); }
    }

    protected void MoveStay()
    {
        counterStay++;
        if (counterStay> FRAME_STAY)
        {
            moveState = MOVE_STATE.NEXT;
            counterStay = 0;
            DecideNewDestination();
        }
    }

    protected void MoveNext()
    {
        // 目的地の付近だったら 停止状態に戻る
        if (Vector3.Distance(transform.position, posNext) < MOVE_SPEED)
        {
            moveState = MOVE_STATE.STAY;
            return;
        }

        // 目的地の方に進む
        if (posNext.x - transform.position.x > MOVE_SPEED)
        {
            transform.position = transform.position + Vector3.right * MOVE_SPEED;
        }
        else if (posNext.x - transform.position.x < -MOVE_SPEED)
        {
            transform.position = transform.position + Vector3.left * MOVE_SPEED;
        }
        else
        {
            // Within one step of the target x, the position snaps to it; z is forced to 0 here and
            // in the y snap.
            transform.position = new Vector3(posNext.x, transform.position.y, 0);
        }

        if (posNext.y - transform.position.y > MOVE_SPEED)
        {
            transform.position = transform.position + Vector3.up * MOVE_SPEED;
        }
        else if (posNext.y - transform.position.y < -MOVE_SPEED)
        {
            transform.position = transform.position + Vector3.down * MOVE_SPEED;
        }
        else
        {
            transform.position = new Vector3(transform.position.x, posNext.y, 0);
        }
    }

    protected void MoveWinder()
    {
        // 何もしない
    }

    protected void DecideNewDestination()
    {
        // 上か下かに動く確率が2割
        if (rnd.NextDouble() < 0.2)
        {
            // Vertical moves toggle between two rows, keeping x: above y 3 the boss heads to 2.2,
            // otherwise to 3.7.
            if (transform.position.y > 3)
            {
                posNext = new Vector3(transform.position.x, 2.2f, 0);
            }
            else
            {
                posNext = new Vector3(transform.position.x, 3.7f, 0);
            }

        }
        else
        {
            // 左に動く
            if (transform.position.x > 0)
            {
                // Horizontal hops of 1 to 2 units always head toward x 0 and are not clamped.
                // Example: at x 0.5 with NextDouble 0.4, the target is x -0.9, past the centre.
                posNext = transform.position + Vector3.left * (1 + (float)rnd.NextDouble());
            }

            // 右に動く
            else
            {
                posNext = transform.position + Vector3.right * (1 + (float)rnd.NextDouble());
            }
        }

    }

    protected void AttackWave1()
    {
        // In one cycle of counter 0 to 120, right bombs fire at multiples of 20 (seven shots),
        // left bombs at 10, 30 to 110 (six shots), and one centre bomb at 60.
        if (wave1Counter % 20 == 0) { AttackWave1_Right(); }
        if (wave1Counter % 20 == 10) { AttackWave1_Left(); }
        if (wave1Counter == 60) { AttackWave1_Center(); }

        wave1Counter++;
        // The counter resets only after passing 120, so a cycle lasts 121 frames and counter 120
        // fires one more right bomb.
        if (wave1Counter> 120)
        {
            wave1Counter = 0;
            wave1Loop++;
            wave1Interval = 140 - wave1Loop * 10;
        }
    }

    protected void AttackWave1_Right()
    {
        // Right bombs spread over -30 to 30 degrees, left ones over 150 to 210, and centre ones
        // over 240 to 300.
        float moveAngle = -30 + (float)rnd.NextDouble() * 60;

        GameObject child = Instantiate(enemyBulletShimonitaBomb01);
        child.transform.position = transform.position + Vector3.right *1.2f;
        child.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = moveAngle;
        child.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        // Size starts at 0.8 and adds a random fraction of the inherited INIT_POS_CENTER_X value.
        child.GetComponent<EnemyBulletShimonitaBomb01>().scale = 0.8f + (float)rnd.NextDouble() * INIT_POS_CENTER_X;
    }

    protected void AttackWave1_Left()
    {
        float moveAngle = 150 + (float)rnd.NextDouble() * 60;

        GameObject child = Instantiate(enemyBulletShimonitaBomb01);
        child.transform.position = transform.position + Vector3.left * 1.2f;
        child.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = moveAngle;
        child.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        child.GetComponent<EnemyBulletShimonitaBomb01>().scale = 0.8f + (float)rnd.NextDouble() * INIT_POS_CENTER_X;
    }

    protected void AttackWave1_Center()
    {
        float moveAngle = 240 + (float)rnd.NextDouble() * 60;

        GameObject child = Instantiate(enemyBulletShimonitaBomb01);
        child.transform.position = transform.position;
        child.GetComponent<EnemyBulletShimonitaBomb01>().bulletAngle = moveAngle;
        child.GetComponent<EnemyBulletShimonitaBomb01>().verocityScalar = 0.02f;
        // Centre bombs are larger and vary less, from 1.3 to 1.6.
        child.GetComponent<EnemyBulletShimonitaBomb01>().scale = 1.3f + (float)rnd.NextDouble() * 0.3f;
    }

    protected void AttackWave2()
    {
        // The counter is incremented first, so the first call sees 1 and captures wave2Pos.
        wave2Counter++;
        // From count 40 on, the wave only returns, so GenerateSaitamaBonus runs once per reset and
        // frames 40 to 59 of the 60-frame window are idle.
        if (wave2Counter == 40) { GenerateSaitamaBonus(); }
        if (wave2Counter >= 40) { return; }


        if (wave2Counter == 1) 
        { 
            wave2Pos = transform.position;
        }

        if (wave2Counter % 4 == 1)
        {
            GameObject child = Instantiate(enemy13SaitamaBit);
            // Integer division steps the angle every four frames. Right bits at counts 1, 5 to 37
            // get -30, -33 to -57; left bits at 3, 7 to 39 get 210 to 237, so the two sides fan
            // outward symmetrically.
            child.GetComponent<EnemyX3SmallSaitamaBit>().moveAngle = -30 - (wave2Counter / 4) * 3;
            child.transform.position = wave2Pos + Vector3.right + Vector3.down * INIT_POS_CENTER_X;
        }
        else if (wave2Counter % 4 == 3)
        {
            GameObject child = Instantiate(enemy13SaitamaBit);
            child.GetComponent<EnemyX3SmallSaitamaBit>().moveAngle = 210 + (wave2Counter / 4) * 3;
            child.transform.position = wave2Pos + Vector3.left + Vector3.down * INIT_POS_CENTER_X;
        }
    }

    protected void AttackWave3()
    {
        // A volley fires on the first frame of each 60-frame cycle, so a 360-frame window gives
        // six volleys.
        if (wave3Counter == 0)
        {
            // 攻撃音
            GameManagerSe.SoundSwing();

            // Both sides use the same centre angle, so the two five-bullet fans (offsets -10 to 10
            // in steps of 5) run parallel instead of converging.
            float angleCenter = SaitamaUtil.getAngle(transform.position);
            
            for (float ang = -10; ang <= 10; ang += 5)
            {

                GameObject child = SaitamaUtil.GetEnemyBullet();
                child.transform.position = transform.position + Vector3.right * INIT_POS_CENTER_X;
                child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                child.GetComponent<EnemyBullet>().bulletAngle = angleCenter + ang;
                // Speed rises by 0.002 per completed cycle: 0.05 on the first volley and 0.06 on
                // the sixth.
                child.GetComponent<EnemyBullet>().verocityScalar = 0.05f + 0.002f * wave3Loop;
                child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

                child = SaitamaUtil.GetEnemyBullet();
                child.transform.position = transform.position + Vector3.left * INIT_POS_CENTER_X;
                child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                child.GetComponent<EnemyBullet>().bulletAngle = angleCenter + ang;
                child.GetComponent<EnemyBullet>().verocityScalar = 0.05f + 0.002f * wave3Loop;
                child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }
        }

        wave3Counter++;
        if(wave3Counter>= 60)
        {
            wave3Counter = 0;
            wave3Loop++;
        }
    }

    protected void AttackWave4()
    {
        // Entering WINDER freezes movement until ResetAllCounter restores STAY, so the muzzle
        // offsets fire from a still boss.
        if(wave4Counter == 0)
        {
            moveState = MOVE_STATE.WINDER;
        }

        if (wave4Counter==2)
        {
            // The effects are parented to the boss and destroyed after 1.5 seconds; bullets keep
            // firing from the same offsets after they are gone.
            GameObject child = Instantiate(enemyX3SaitamaChargeWinder);
            child.transform.position = transform.position + POS_WINDER_LEFT;
            child.transform.parent = transform;
            Destroy(child.gameObject, 1.5f);

            child = Instantiate(enemyX3SaitamaChargeWinder);
            child.transform.position = transform.position + POS_WINDER_RIGHT;
            child.transform.parent = transform;
            Destroy(child.gameObject, 1.5f);
        }

        if(wave4Counter==4)
        {
            GameManagerSe.soundSaitamaChargeWinder();
        }

        if (wave4Counter == 59)
        {
            // Aim is sampled once, one frame before firing starts at 60, and afterward changes
            // only by drift.
            wave4AngleLeft = SaitamaUtil.getAngle(transform.position + POS_WINDER_LEFT);
            wave4AngleRight = SaitamaUtil.getAngle(transform.position + POS_WINDER_RIGHT);
        }
        if (wave4Counter == 180 || wave4Counter== 300)
        {
            // The drift direction is chosen at 180 and again at 300 from the sign of the player's
            // x, at 0.3 degrees per frame: 18 degrees over frames 180 to 239, and 36 over 300 to
            // 419.
            if (SaitamaUtil.GetPlayerPosX() > 0)
            {
                wave4AngleChange = -0.3f;
            }
            else
            {
                wave4AngleChange = 0.3f;
            }
        }

        if (wave4Counter >= 180 && wave4Counter<240)
        {
            wave4AngleLeft += wave4AngleChange;
            wave4AngleRight += wave4AngleChange;
        }

        if (wave4Counter >= 300 && wave4Counter < 300+60*2)
        {
            wave4AngleLeft += wave4AngleChange;
            wave4AngleRight += wave4AngleChange;
        }

        // From 60 on, every fifth frame fires two five-bullet fans: the left spans -75 to 45 and
        // the right -45 to 75 around their aims, mirroring each other.
        if (wave4Counter >=60 && wave4Counter %5 ==0)
        {
            for (float ang = -75; ang <= 45; ang += 30)
            {

                GameObject child = SaitamaUtil.GetEnemyBullet();
                child.transform.position = transform.position + POS_WINDER_LEFT;
                child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                child.GetComponent<EnemyBullet>().bulletAngle = wave4AngleLeft + ang;
                child.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
                child.GetComponent<EnemyBullet>().frameBulletStop = 0;
                // The delay shrinks as the wave runs: counter 60 gives 90, 75 gives 45, 90 gives
                // 0, and 100 gives -30.
                child.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave4Counter) * 3;
                child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }

            for (float ang = -45; ang <= 75; ang += 30)
            {

                GameObject child = SaitamaUtil.GetEnemyBullet();
                child.transform.position = transform.position + POS_WINDER_RIGHT;
                child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                child.GetComponent<EnemyBullet>().bulletAngle = wave4AngleRight + ang;
                child.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
                child.GetComponent<EnemyBullet>().frameBulletStop = 0;
                child.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave4Counter) * 3;
                child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
            }
        }

        // The counter grows every call without wrapping; only ResetAllCounter clears it.
        wave4Counter++;
    }

    /// <summary>
    /// Clears the per-wave counters, puts wave1Interval back to 140 and returns movement to STAY;
    /// wave3Loop and counterStay keep their values.
    /// </summary>
    private void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1Loop = 0;
        wave1Interval = 140;

        wave2Counter = 0;

        // Wave3
        wave3Counter = 0;
        wave4Counter = 0;

        moveState = MOVE_STATE.STAY;
    }

}
