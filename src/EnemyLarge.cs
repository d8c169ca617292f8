/*
 * Base behaviour for large, phased enemies. Start loads the shared prefabs. Each player bullet
 * that hits can cost life and, every tenth hit, drops a coin. UpdateBossLifeInfo draws three life
 * bars and three time bars from one pooled life count and a frame countdown. The clean-up helpers
 * clear every tagged enemy bullet or small enemy and leave fade effects and coins in their place.
 * This class reads the phase values, modeAttack and the remaining counters but never assigns them.
 * DisplayTarget, deleteAllEnemyBullet and deleteAllEnemySmall instantiate prefabs that Start
 * loads, so they depend on Start having run first, including base.Start from any deriving Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// 当たり判定がDisable_>Enableになった際にOnCollisionEnter()が反応する
abstract public class EnemyLarge : MonoBehaviourEx
{

    //////////////////////////////////////////////////////////////
    // オブジェクトPREFAB用変数 //////////////////////////////////
    //////////////////////////////////////////////////////////////
    protected GameObject enemyBullet;
    /// <summary>
    /// Prefab templates filled by Start from Resources. DisplayTarget instantiates the target line
    /// and the two texts. deleteAllEnemyBullet and deleteAllEnemySmall instantiate
    /// fadeawayEnemySky.
    /// </summary>
    protected GameObject enemyTargetLine;
    protected GameObject enemyTargetText01;
    protected GameObject enemyTargetText02;
    protected GameObject enemySaitamaBonus;
    protected GameObject fadeawayEnemySky;
    protected GameObject fadeawayEnemyDust;

    //////////////////////////////////////////////////////////////
    // 倒した時の生成物表示数用定数
    //////////////////////////////////////////////////////////////
    protected const int COUNT_GENERATE_COIN = 10;    // 倒した時の生成物表示数

    //////////////////////////////////////////////////////////////
    // 倒す時以外の変数
    //////////////////////////////////////////////////////////////
    // 自機からの弾を受けた回数
    protected int countDamage;

    // 倒す時以外
    protected System.Random rnd = new System.Random(0);
    /// <summary>
    /// The fixed seed 0 makes the coin scatter repeat the same sequence each time an instance is
    /// created. GenerateCoinGold and GenerateCoinSilver both draw from this one generator, so the
    /// order of drops decides which offsets each coin gets.
    /// </summary>
    protected System.Random rndCoin = new System.Random(0);

    // Enemy Large Information
    public int enemyRemainLife;
    /// <summary>
    /// enemyRemainTimeFrame counts frames, and UpdateBossLifeInfo divides it by 60 to compare with
    /// the ENEMY_TIME values. enemyRemainLife above is one pool spanning all phases, and the bar
    /// maths subtracts the earlier phases' life from it.
    /// </summary>
    public int enemyRemainTimeFrame;

    // エフェクトの奥行き用定数
    protected int DESTROY_EFFECT_SORT_ORDER = 73;

    // ランクアップ時ボーナス点数
    protected int rowScore;

    // 倒せる状態のフラグ
    protected bool isBarriered = true;

    // モード切替用変数
    public MODE_ATTACK modeAttack;

    /// <summary>
    /// NULL is the state before any phase is chosen. As life counts down, MODE03 covers the life
    /// above ENEMY_LIFE_01 + ENEMY_LIFE_02, MODE02 the life above ENEMY_LIFE_01, and MODE01 the
    /// rest.
    /// </summary>
    public enum MODE_ATTACK { NULL, MODE01, MODE02, MODE03 };

    // 敵の体力
    protected int ENEMY_LIFE_01;
    /// <summary>
    /// Per-phase life and time limits. Nothing in this class assigns them, so they stay 0 unless
    /// set elsewhere. In the NULL branch a phase with 0 life counts as absent.
    /// </summary>
    protected int ENEMY_LIFE_02;
    protected int ENEMY_LIFE_03;
    protected int ENEMY_TIME_01;
    protected int ENEMY_TIME_02;
    protected int ENEMY_TIME_03;

    // DisplayTarget関数用変数
    private int displayTargetCounter = 0;

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    protected void Start()
    {
        // プレファブ設定
        enemyBullet = (GameObject)Resources.Load("Prefabs/EnemyBullet/EnemyBullet");
        enemyTargetLine = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemyTargetLine");
        enemyTargetText01 = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemyTargetText01");
        enemyTargetText02 = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemyTargetText02");
        enemySaitamaBonus = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemySaitamaBonus");
        fadeawayEnemySky = (GameObject)Resources.Load("Prefabs/Fadeaway/FadeawayEnemySky");
        fadeawayEnemyDust = (GameObject)Resources.Load("Prefabs/Fadeaway/FadeawayEnemyDust");

        SaitamaUtil.RegisterGameObject(gameObject);

    } // Start()

    /// <summary>
    /// Pushes the current life and time state to the CanvasInformationBoss bars. It runs each time
    /// it is called and keeps no state of its own. Bars for phases already used up are set to 0,
    /// bars for phases still ahead to 1, and only the active phase's bar gets a fraction. The life
    /// text always shows the total pool, for example "LIFE : 250 / 300".
    /// </summary>
    protected void UpdateBossLifeInfo()
    {
        switch (modeAttack)
        {
            case MODE_ATTACK.NULL:
                {
                    // Before a phase starts, only the highest phase with nonzero life is filled to
                    // 1. With ENEMY_LIFE_03 = 0 and ENEMY_LIFE_02 = 50, bar 02 is filled.
                    if (ENEMY_LIFE_03 > 0)
                    {
                        CanvasInformationBoss.UpdateBossLifeBarAmount03(1.0f);
                        CanvasInformationBoss.UpdateBossTimeBarAmount03(1.0f);
                    }
                    else if (ENEMY_LIFE_02 > 0)
                    {
                        CanvasInformationBoss.UpdateBossLifeBarAmount02(1.0f);
                        CanvasInformationBoss.UpdateBossTimeBarAmount02(1.0f);
                    }
                    else
                    {
                        CanvasInformationBoss.UpdateBossLifeBarAmount01(1.0f);
                        CanvasInformationBoss.UpdateBossTimeBarAmount01(1.0f);
                    }

                    CanvasInformationBoss.UpdateBossLifeBarText("LIFE : " + enemyRemainLife + " / " + (ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03));
                    // Integer division floors the seconds, so 1799 frames shows as 29.
                    CanvasInformationBoss.UpdateBossTimeBarText("TIME : " + enemyRemainTimeFrame / 60 + " / " + ENEMY_TIME_03);
                }
                break;
            case MODE_ATTACK.MODE03:
                {
                    // With all three phase lives at 100 and 250 life left, this gives (250 - 100 -
                    // 100) / 100 = 0.5.
                    CanvasInformationBoss.UpdateBossLifeBarAmount03((enemyRemainLife - ENEMY_LIFE_01 - ENEMY_LIFE_02) / (float)ENEMY_LIFE_03);
                    CanvasInformationBoss.UpdateBossLifeBarAmount02(1.0f);

                    CanvasInformationBoss.UpdateBossLifeBarText("LIFE : " + enemyRemainLife + " / " + (ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03));

                    // Dividing by 60f converts frames to seconds before scaling. 1800 frames
                    // against ENEMY_TIME_03 = 60 gives 30 / 60 = 0.5.
                    CanvasInformationBoss.UpdateBossTimeBarAmount03(enemyRemainTimeFrame / 60f / ENEMY_TIME_03);
                    CanvasInformationBoss.UpdateBossTimeBarAmount02(1.0f);

                    CanvasInformationBoss.UpdateBossTimeBarText("TIME : " + enemyRemainTimeFrame / 60 + " / " + ENEMY_TIME_03);
                }
                break;
            case MODE_ATTACK.MODE02:
                {
                    CanvasInformationBoss.UpdateBossLifeBarAmount03(0f);
                    // The life above phase 01 as a share of phase 02. With ENEMY_LIFE_01 = 100,
                    // ENEMY_LIFE_02 = 100 and 130 life left, this is 30 / 100 = 0.3.
                    CanvasInformationBoss.UpdateBossLifeBarAmount02((enemyRemainLife - ENEMY_LIFE_01) / (float)ENEMY_LIFE_02);
                    CanvasInformationBoss.UpdateBossLifeBarAmount01(1.0f);

                    CanvasInformationBoss.UpdateBossLifeBarText("LIFE : " + enemyRemainLife + " / " + (ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03));

                    CanvasInformationBoss.UpdateBossTimeBarAmount03(0f);
                    CanvasInformationBoss.UpdateBossTimeBarAmount02(enemyRemainTimeFrame / 60f / ENEMY_TIME_02);
                    CanvasInformationBoss.UpdateBossTimeBarAmount01(1.0f);

                    CanvasInformationBoss.UpdateBossTimeBarText("TIME : " + enemyRemainTimeFrame / 60 + " / " + ENEMY_TIME_02);
                }
                break;
            case MODE_ATTACK.MODE01:
                {
                    CanvasInformationBoss.UpdateBossLifeBarAmount03(0f);
                    CanvasInformationBoss.UpdateBossLifeBarAmount02(0f);
                    // In the last phase the whole remaining life belongs to phase 01. With
                    // ENEMY_LIFE_01 = 100 and 40 left, the bar is 0.4.
                    CanvasInformationBoss.UpdateBossLifeBarAmount01(enemyRemainLife / (float)ENEMY_LIFE_01);

                    CanvasInformationBoss.UpdateBossLifeBarText("LIFE : " + enemyRemainLife + " / " + (ENEMY_LIFE_01 + ENEMY_LIFE_02 + ENEMY_LIFE_03));

                    CanvasInformationBoss.UpdateBossTimeBarAmount03(0f);
                    CanvasInformationBoss.UpdateBossTimeBarAmount02(0f);
                    CanvasInformationBoss.UpdateBossTimeBarAmount01(enemyRemainTimeFrame / 60f / ENEMY_TIME_01);

                    CanvasInformationBoss.UpdateBossTimeBarText("TIME : " + enemyRemainTimeFrame / 60 + " / " + ENEMY_TIME_01);
                }
                break;
        }
    }

    //------------------------------------------------------------
    // 他のゲームオブジェクトに衝突した時の挙動
    //------------------------------------------------------------
    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders tagged "BulletPlayer" count. Contact with anything else leaves the
        // counters untouched.
        if (collision.tag != "BulletPlayer")
        {
            return;
        }

        // The bullet is removed on every hit, whether or not the barrier is up.
        collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();

        // Life drops only while the barrier is down, and never below 0. Reaching 0 is left to the
        // deriving enemy to act on.
        if (isBarriered == false && enemyRemainLife > 0)
        {
            // ライフを減らす 消滅は Enemy_?????.csの変域で制御
            enemyRemainLife--;
        }

        // 被弾回数をカウントする
        countDamage++;

        // 一定回数被弾するごとにコインを生成する
        if (countDamage >= COUNT_GENERATE_COIN)
        {
            // Every tenth hit drops one coin at the bullet's position. It is gold if the hit could
            // still hurt the enemy. Otherwise it is silver, and the fade effect plays its
            // NO_DAMAGE animation.
            if (isBarriered == false && enemyRemainLife > 0)
            {
                // Subtracting instead of zeroing keeps the count exact. Since it rises by one per
                // hit, it reaches 10 and drops back to 0.
                countDamage -= COUNT_GENERATE_COIN;
                GenerateCoinGold(collision.transform.position);

                SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
            }
            else
            {
                countDamage -= COUNT_GENERATE_COIN;
                GenerateCoinSilver(collision.transform.position);

                GameObject playerBulletFadeAway = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
                playerBulletFadeAway.GetComponent<PlayerBulletFedeAway>().typeAnimation = PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;
            }
        }

    } // OnTriggerEnter2D()

    /// <summary>
    /// Takes a pooled coin and offsets it sideways by an amount in [-0.2, 0.2). It gets a vertical
    /// velocity in [-0.005, 0.005) and the silver picture.
    /// </summary>
    protected void GenerateCoinSilver(Vector3 pos)
    {
        // 不規則な変化
        float x = (float)rndCoin.NextDouble() * 0.4f - 0.2f;

        // コインの生成
        GameObject BulletCoin = PoolBulletCoin.GetObject();
        BulletCoin.transform.position = pos + Vector3.right * x;
        BulletCoin.GetComponent<EnemyCoin>().velocityY = (float)rndCoin.NextDouble() * 0.01f - 0.005f;
        BulletCoin.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.SILVER);
    }

    /// <summary>
    /// Same scatter as GenerateCoinSilver, drawing two more values from rndCoin, but with the gold
    /// picture.
    /// </summary>
    protected void GenerateCoinGold(Vector3 pos)
    {
        // 不規則な変化
        float x = (float)rndCoin.NextDouble() * 0.4f - 0.2f;

        // コインの生成
        GameObject BulletCoin = PoolBulletCoin.GetObject();
        BulletCoin.transform.position = pos + Vector3.right * x;
        BulletCoin.GetComponent<EnemyCoin>().velocityY = (float)rndCoin.NextDouble() * 0.01f - 0.005f;
        BulletCoin.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.GOLD);
    }

    /// <summary>
    /// Meant to be called once per frame. The private counter never resets, so the lines appear on
    /// calls 30, 60, 75 and 90 and the two texts on call 60. Later calls spawn nothing.
    /// </summary>
    protected void DisplayTarget(Vector3 linePos, Vector3 lineScale, Vector3 textPos)
    {
        displayTargetCounter++;

        if (displayTargetCounter == 30 || displayTargetCounter == 60 || displayTargetCounter == 75 || displayTargetCounter == 90)
        {
            GameObject TargetLine = Instantiate(enemyTargetLine);
            TargetLine.transform.position = transform.position + linePos;
            TargetLine.transform.localScale = lineScale;
            // Parenting comes after the world position is set. Assigning Transform.parent keeps
            // that world position, and the marker then follows the enemy.
            TargetLine.transform.parent = transform;
        }

        // Both texts share textPos and spawn on the same call as the second line.
        if (displayTargetCounter == 60)
        {
            GameObject TargetText01 = Instantiate(enemyTargetText01);
            TargetText01.transform.position = transform.position + textPos;
            TargetText01.transform.parent = transform;
        }

        if (displayTargetCounter == 60)
        {
            GameObject TargetText02 = Instantiate(enemyTargetText02);
            TargetText02.transform.position = transform.position + textPos;
            TargetText02.transform.parent = transform;
        }
    }

    //------------------------------------------------------------
    // 敵弾変換・消去用
    //------------------------------------------------------------
    protected void ChangeAllEnemyBulletCoin()
    {
        // FindGameObjectsWithTag returns only active objects. Bullets already deactivated, for
        // example by deleteAllEnemyBullet, get no coin.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("BulletEnemy");
        int count = 0;

        // Below 128 bullets, each one turns into a silver coin. At 128 or more, only the 1st, 3rd,
        // 5th and so on get one, and it is gold. 200 bullets give 100 gold coins.
        if (gameObjects.Length < 128)
        {
            foreach (GameObject gameObject in gameObjects)
            {
                GameObject CoinSilver = PoolBulletCoin.GetObject();
                CoinSilver.transform.position = gameObject.transform.position;
                CoinSilver.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.SILVER);
            }
        }
        else
        {
            foreach (GameObject gameObject in gameObjects)
            {
                // 半分は即消し
                count++;

                // count is incremented before the test, so odd positions get coins and even ones
                // are skipped.
                if (count % 2 == 0)
                {
                    continue;
                }

                GameObject CoinGold = PoolBulletCoin.GetObject();
                CoinGold.transform.position = gameObject.transform.position;
                CoinGold.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.GOLD);

            }
        }
    } // ChangeAllEnemyBulletCoin()

    protected void deleteAllEnemyBullet()
    {
        // Like ChangeAllEnemyBulletCoin, but each bullet also gets a sky fade effect at triple
        // animation speed and is deactivated. The coin threshold here is 100, not 128.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("BulletEnemy");
        int count = 0;

        // 150 bullets give 150 effects and 75 gold coins. 60 bullets give 60 effects and 60 silver
        // coins.
        if (gameObjects.Length < 100)
        {
            foreach (GameObject gameObject in gameObjects)
            {
                GameObject FadeawayEnemySky = Instantiate(fadeawayEnemySky);
                FadeawayEnemySky.transform.position = gameObject.transform.position;
                FadeawayEnemySky.GetComponent<FadeawayEnemySky>().setParam(0.5f, 1.0f);
                FadeawayEnemySky.GetComponent<Animator>().speed = 3;
                // DESTROY_EFFECT_SORT_ORDER sets the effect's draw order among sprites.
                FadeawayEnemySky.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;

                GameObject CoinSilver = PoolBulletCoin.GetObject();
                CoinSilver.transform.position = gameObject.transform.position;
                CoinSilver.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.SILVER);

                gameObject.gameObject.SetActive(false);
            }
        }
        else
        {
            foreach (GameObject gameObject in gameObjects)
            {
                GameObject FadeawayEnemySky = Instantiate(fadeawayEnemySky);
                FadeawayEnemySky.transform.position = gameObject.transform.position;
                FadeawayEnemySky.GetComponent<FadeawayEnemySky>().setParam(0.5f, 1.0f);
                FadeawayEnemySky.GetComponent<Animator>().speed = 3;
                FadeawayEnemySky.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;

                // Deactivation comes before the odd/even skip, so every bullet disappears, even
                // those that get no coin.
                gameObject.gameObject.SetActive(false);

                // 半分は即消し
                count++;

                if (count % 2 == 0)
                {
                    continue;
                }

                GameObject CoinGold = PoolBulletCoin.GetObject();
                // The effect was placed at the bullet's position, so the coin lands in the same
                // spot.
                CoinGold.transform.position = FadeawayEnemySky.transform.position;
                CoinGold.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.GOLD);
            }
        }
    } // deleteAllEnemyBullet()

    protected void deleteAllEnemySmall()
    {
        // Every object tagged "EnemySmall" is destroyed with a fade effect and drops no coin.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("EnemySmall");

        foreach (GameObject gameObject in gameObjects)
        {
            GameObject FadeawayEnemySky = Instantiate(fadeawayEnemySky);
            FadeawayEnemySky.transform.position = gameObject.transform.position;
            FadeawayEnemySky.GetComponent<FadeawayEnemySky>().setParam(0.5f, 1.0f);
            FadeawayEnemySky.GetComponent<Animator>().speed = 3;
            FadeawayEnemySky.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;

            Destroy(gameObject.gameObject);
        }
    }

} // class
