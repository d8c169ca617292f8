/*
 * Runs a three-phase boss on a frame counter. An intro timeline moves the boss, switches music and
 * on-screen panels and spawns its six bits. Then MODE03, MODE02 and MODE01 each fight until the
 * shared life pool drops to that phase's threshold or its frame timer runs out. Each DestroyModeXX
 * plays a burst-and-coin sequence on its own counter and then starts the next phase, and the last
 * one marks the player cleared and shows the result canvas. Subclasses supply the bit spawning and
 * the attack waves, which are called at fixed counter values.
 */
using UnityEngine;

public abstract class EnemyX6LargeUkita : EnemyLarge
{

    /// <summary>
    /// Child 1 of the boss. It is hidden in Start and shown only at frame 350 of the MODE02
    /// destruction, when the collider is widened.
    /// </summary>
    protected GameObject enemyUkitaWing;


    /// <summary>
    /// StgFixedUpdate and DestroyMode03 call GetComponent on all six slots, so GenerateUkitaBit has
    /// to fill every slot with an object carrying EnemyX6SmallUkitaBit before MODE03 starts at
    /// frame 720.
    /// </summary>
    protected GameObject[] enemyUkitaBits = new GameObject[6];               // モード３中のウクリタビット

    protected GameObject enemyUkitaLaserAngle;

    protected const float POS_Y_ESCAPE = 8.0f;                                  // 逃げ位置
    protected const float POS_Y_CENTER = 4.0f;                                  // 中央位置
    protected const float POS_Y_ATTACK1 = 4.0f;                                 // 攻撃xx位置
    protected const float POS_Y_ATTACK2 = 3.0f;


    //　カウンター関連

    protected int counterMode03 = 0; protected int counterMode02 = 0; protected int counterMode01 = 0;
    /// <summary>
    /// These are never reset, so each destruction sequence runs once.
    /// </summary>
    protected int counterDestroyMode03 = 0; protected int counterDestroyMode02 = 0; protected int counterDestroyMode01 = 0;


    /// <summary>
    /// Called once, at intro frame 570, 150 frames before the bits are first configured.
    /// </summary>
    protected abstract void GenerateUkitaBit();

    /// <summary>
    /// Runs on MODE03 cycle frames 0 to 1799, while the bits fire in WINDER mode.
    /// </summary>
    protected abstract void AttackWave1();

    protected abstract void AttackWave2();

    /// <summary>
    /// Runs on MODE02 cycle frames 0 to 2000 inclusive.
    /// </summary>
    protected abstract void AttackWave3();

    /// <summary>
    /// Runs on MODE02 cycle frames 2200 to 2999, so frames 2001 to 2199 run no wave.
    /// </summary>
    protected abstract void AttackWave4();

    protected abstract void AttackWave5();

    /// <summary>
    /// Called when a MODE03 or MODE02 cycle ends, just before that mode's own counter is zeroed.
    /// </summary>
    protected abstract void ResetAllCounter();

    protected abstract void UpdateRank();

    /// <summary>
    /// The base Start runs first, then the values below are set. The single life pool starts at
    /// 4000 + 3000 + 3000 = 10000 and the phases are cut at 6000 and 3000. The MODE03 timer is 500
    /// × 60 = 30000 frames, and modeAttack stays NULL until frame 720.
    /// </summary>
    protected new void Start()
    {
        base.Start();
        ENEMY_LIFE_03 = 4000;
        ENEMY_LIFE_02 = 3000;
        ENEMY_LIFE_01 = 3000;
        ENEMY_TIME_01 = 500;
        ENEMY_TIME_02 = 500;
        ENEMY_TIME_03 = 500;
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03;
        enemyRemainTimeFrame = ENEMY_TIME_03 * 60;
        modeAttack = MODE_ATTACK.NULL;
        // Children are taken by index, so the prefab must keep the wing at child 1 and the laser
        // angle at child 2.
        enemyUkitaWing = transform.GetChild(1).gameObject;
        enemyUkitaWing.SetActive(false);
        enemyUkitaLaserAngle = transform.GetChild(2).gameObject;
    }

    /// <summary>
    /// Places the boss at the escape height and sets the counter to 300, so the next frame starts
    /// the descent to the centre. If this is called before frame 200, the frame-200 music fade is
    /// skipped as well.
    /// </summary>
    public void SkipEscapeAnim()
    {
        transform.position = Vector3.up * POS_Y_ESCAPE;
        stgFrameCount = 300;
    }

    /// <summary>
    /// Intro timeline by frame: up to 299 the boss rises and from 300 to 600 it descends to the
    /// centre. At 540 the navigation text leaves and the music starts, at 570 the bits spawn, and
    /// at 600 the boss panel appears. DisplayTarget runs from 600 to 720, and at 720 the barrier
    /// drops and MODE03 begins.
    /// </summary>
    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();
        if (stgFrameCount == 540) CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        if (stgFrameCount == 600) CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        if (stgFrameCount == 200) GameManagerAudio.StopBgmgradually();
        if (stgFrameCount < 300) MoveEscape();
        if (stgFrameCount >= 300 && stgFrameCount <= 600) MoveCenter();
        if (stgFrameCount == 540) GameManagerAudio.PlayStage6B();
        if (stgFrameCount == 570) GenerateUkitaBit();
        if (stgFrameCount >= 600 && stgFrameCount <= 720) DisplayTarget();
        if (stgFrameCount == 720)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE03;
        }
        switch (modeAttack)
        {
            case MODE_ATTACK.MODE03:
                // This test stays true during DestroyMode03. On its third frame that sequence pins
                // the life to exactly 6000 and raises the barrier, and the timer is not
                // decremented in this branch. So the sequence is called every frame until it
                // switches the mode itself at its frame 240.
                if (enemyRemainLife <= ENEMY_LIFE_01 + ENEMY_LIFE_02 || enemyRemainTimeFrame <= 0) DestroyMode03();
                else
                {
                    // At the start of each 3600-frame cycle the bits go back to narrow WINDER fire
                    // with a 90-degree aim offset, undoing the previous cycle's PARABOLA settings.
                    if (counterMode03 == 0)
                    {
                        foreach (GameObject bit in enemyUkitaBits)
                        {
                            bit.GetComponent<EnemyX6SmallUkitaBit>().modeShoot = EnemyX6SmallUkitaBit.MODE_SHOOT.WINDER;
                            bit.GetComponent<EnemyX6SmallUkitaBit>().aimAngleAdditional = 90;
                            bit.GetComponent<EnemyX6SmallUkitaBit>().modeWinder =
                            EnemyX6SmallUkitaBit.MODE_WINDER.NARROW;
                        }
                    }
                    if (counterMode03 < 1800) AttackWave1();
                    // In the second half of the cycle the bits switch to PARABOLA, and
                    // attack2speedParabolaX doubles every 600 frames: 0.005 at 1800, 0.010 at 2400
                    // and 0.020 at 3000.
                    if (counterMode03 == 1800)
                    {
                        foreach (GameObject bit in enemyUkitaBits)
                        {
                            bit.GetComponent<EnemyX6SmallUkitaBit>().modeShoot = EnemyX6SmallUkitaBit.MODE_SHOOT.PARABOLA;
                            bit.GetComponent<EnemyX6SmallUkitaBit>().attack2speedParabolaX = 0.005f;
                        }
                    }
                    if (counterMode03 == 2400)
                    {
                        foreach (GameObject bit in enemyUkitaBits)
                        {
                            bit.GetComponent<EnemyX6SmallUkitaBit>().attack2speedParabolaX = 0.010f;
                        }
                    }
                    if (counterMode03 == 3000)
                    {
                        foreach (GameObject bit in enemyUkitaBits)
                        {
                            bit.GetComponent<EnemyX6SmallUkitaBit>().attack2speedParabolaX = 0.020f;
                        }
                    }
                    enemyRemainTimeFrame--;
                    counterMode03++;
                    // ResetAllCounter runs before the counter is zeroed, so the next frame is
                    // cycle frame 0 and the bits are set up again.
                    if (counterMode03 == 3600)
                    {
                        ResetAllCounter();
                        counterMode03 = 0;
                    }
                }
                break;
            case MODE_ATTACK.MODE02:
                // The hand-over works as in MODE03: DestroyMode02 pins the life at 3000, which
                // keeps this test true until its frame 360 switches to MODE01.
                if (enemyRemainLife <= ENEMY_LIFE_01 || enemyRemainTimeFrame <= 0) DestroyMode02();
                else
                {
                    if (counterMode02 <= 2000) AttackWave3();
                    if (counterMode02 >= 2200) AttackWave4();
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
                // With the life held at 0 (hits never take it lower) or the timer at 0, this
                // branch keeps calling DestroyMode01 until the boss is destroyed at that
                // sequence's frame 480.
                if (enemyRemainLife <= 0) DestroyMode01();
                else if (enemyRemainTimeFrame <= 0) DestroyMode01();
                else
                {
                    // counterMode01 is never reset, so UpdateRank runs only on the phase's first
                    // frame.
                    if (counterMode01 == 0)
                    {
                        UpdateRank();
                    }
                    AttackWave5();
                    enemyRemainTimeFrame--;
                    counterMode01++;
                }
                break;
        }
    }


    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero, new Vector3(2.5f, 1f, 1f), Vector3.down * 1.3f);
    }

    private void MoveCenter()
    {
        // Moves down 0.035 per frame while above 4. From a start near 8 that takes about 115
        // frames (4 / 0.035 ≈ 114.3), well inside the 300–600 window.
        if (transform.position.y > POS_Y_CENTER) transform.position += Vector3.down * 0.035f;
    }

    private void MoveEscape()
    {
        // Rises while at or below 8, so the boss can stop up to one step above 8.
        if (transform.position.y <= POS_Y_ESCAPE) transform.position += Vector3.up * 0.035f;
    }

    private void MoveAttack1()
    {
        if (transform.position.y <= POS_Y_ATTACK1) transform.position += Vector3.up * 0.01f;
    }

    private void MoveAttack2()
    {
        if (transform.position.y >= POS_Y_ATTACK2) transform.position += Vector3.down * 0.01f;
    }

    /// <summary>
    /// Each call runs one frame of the MODE03 end sequence. Frame 0 stops the bits firing, frame 1
    /// clears bullets, and frame 2 raises the barrier and pins the life to the MODE02 and MODE01
    /// total. Bursts come at frames 0, 5 … 30 (seven), then 40, 60 and 80 (20 falls in the first
    /// branch), with a large one at 100. At 240 MODE02 starts with a 30000-frame timer and rnd
    /// reseeded with 0, so its draws repeat each time.
    /// </summary>
    protected void DestroyMode03()
    {
        if (counterDestroyMode03 == 0)
        {
            foreach (GameObject bit in enemyUkitaBits)
            {
                bit.GetComponent<EnemyX6SmallUkitaBit>().modeShoot = EnemyX6SmallUkitaBit.MODE_SHOOT.NULL;
                bit.GetComponent<EnemyX6SmallUkitaBit>().attack2speedParabolaX = 0.005f;
            }
        }
        if (counterDestroyMode03 == 1) deleteAllEnemyBullet();
        if (counterDestroyMode03 == 2)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        }
        if (counterDestroyMode03 <= 30 && counterDestroyMode03 % 5 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            // The offset is random: x runs from -2 up to 2 and y from 0 up to 2.
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 2f;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode03 <= 80 && counterDestroyMode03 % 20 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 1.2f;
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode03 == 100)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position;
            temp.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode03 == 240)
        {
            modeAttack = MODE_ATTACK.MODE02;
            enemyRemainTimeFrame = ENEMY_TIME_02 * 60;
            rnd = new System.Random(0);
            isBarriered = false;
        }
        counterDestroyMode03++;
    }

    /// <summary>
    /// Follows the DestroyMode03 pattern. Frame 0 removes the small enemies, frame 1 the bullets,
    /// frame 2 raises the barrier and pins the life to 3000, and frame 3 starts the music fade.
    /// Bursts come on the same frames 0 to 100. At 360 MODE01 begins with a fresh timer and rnd
    /// reseeded with 0.
    /// </summary>
    protected void DestroyMode02()
    {
        if (counterDestroyMode02 == 0) deleteAllEnemySmall();
        if (counterDestroyMode02 == 1) deleteAllEnemyBullet();
        if (counterDestroyMode02 == 2)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        }
        if (counterDestroyMode02 == 3) GameManagerAudio.StopBgmgradually();
        if (counterDestroyMode02 <= 30 && counterDestroyMode02 % 5 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 2f;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode02 <= 80 && counterDestroyMode02 % 20 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 1.2f;
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode02 == 100)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position;
            temp.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }
        // Frame 350 also starts the next music, shows the wing and resizes the collider.
        if (counterDestroyMode02 == 350)
        {
            GameManagerAudio.PlayStage6C();
            enemyUkitaWing.SetActive(true);
            GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1f);
        }

        if (counterDestroyMode02 == 360)
        {
            modeAttack = MODE_ATTACK.MODE01;
            enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
            rnd = new System.Random(0);
            isBarriered = false;
        }
        counterDestroyMode02++;
    }

    /// <summary>
    /// Frame 0 sets the player's cleared flag and frame 1 clears bullets. Fast bursts come every 5
    /// frames from 0 to 180 (37 of them), slower ones every 20 frames from 200 to 360 (nine), and a
    /// large one at 390. At 480 the result canvas is shown and the boss is destroyed.
    /// </summary>
    protected void DestroyMode01()
    {
        if (counterDestroyMode01 == 0)
        {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        if (counterDestroyMode01 == 1) deleteAllEnemyBullet();
        if (counterDestroyMode01 <= 180 && counterDestroyMode01 % 5 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 2f;
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 360 && counterDestroyMode01 % 20 == 0)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
            temp.GetComponent<Animator>().speed = 1.2f;
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 390)
        {
            GameObject temp = Instantiate(fadeawayEnemySky);
            temp.transform.position = transform.position;
            temp.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            temp.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            temp.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            temp.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            temp.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            temp.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode01 == 480)
        {
            CanvasResult.CanvasAppear();
            Destroy(gameObject);
        }
        counterDestroyMode01++;
    }

    /// <summary>
    /// Every player bullet that touches the boss is removed and counted. It lowers the life only
    /// when neither side has a barrier and the life is above zero. Every tenth hit drops a coin:
    /// gold if that hit could deal damage, otherwise silver with the NO_DAMAGE animation. For
    /// example, ten hits during a destruction sequence leave the life unchanged and give one silver
    /// coin.
    /// </summary>
    protected new void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "BulletPlayer")
        {
            collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();
            if (!PlayerManager.isBarriered && !isBarriered && enemyRemainLife > 0) enemyRemainLife--;
            countDamage++;
            if (countDamage >= 10)
            {
                if (!PlayerManager.isBarriered && !isBarriered && enemyRemainLife > 0)
                {
                    countDamage -= 10;
                    GenerateCoinGold(collision.transform.position);
                    SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
                }
                else
                {
                    countDamage -= 10;
                    GenerateCoinSilver(collision.transform.position);
                    GameObject temp = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
                    temp.GetComponent<PlayerBulletFedeAway>().typeAnimation = PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;
                }
            }
        }
    }
}
