/*
 * Runs a boss that descends to the centre and fires fan volleys, first aimed fans alternating with
 * fixed downward fans, then denser fans alternating with full rings. When its life runs out it
 * plays a timed explosion and fade. StgFixedUpdate is called each frame and branches on
 * stgFrameCount: descent up to frame 300, the first pattern from 300 to 959, a pause, and the
 * second pattern after frame 1000, with wings attached from frame 301. Both attack patterns share
 * wave1Counter and wave1Angle, so the counter is reset at frame 960 before the second pattern
 * takes them over. Start must run first, because it loads the wing prefab and caches the renderers
 * the death fade uses.
 */
using UnityEngine;

/// <summary>
/// 敵 キング（中級）
/// </summary>
public class EnemyTutorialLargeKing02 : EnemyLarge
{
    // キングの画像
    protected SpriteRenderer spriteMode01;
    /// <summary>
    /// Renderers of this object and of its first child; the death sequence fades both together.
    /// </summary>
    protected SpriteRenderer spriteMode02;

    // y座標の中央値
    protected const float POS_Y_CENTER = 4f;
    // 死亡カウンタモード０１
    protected int counterDestroyMode01;

    // ウィングゲームオブジェクト
    protected GameObject enemyWing = null;
    // 右ウィング
    protected GameObject enemyWingRight = null;
    protected Transform enemyWingRightShootPos;
    // 左ウィング
    protected GameObject enemyWingLeft = null;
    protected Transform enemyWingLeftShootPos;

    /// <summary>
    /// Shared by both attack patterns: the frame within the current cycle and the aim angle read at
    /// the start of that cycle.
    /// </summary>
    private int wave1Counter;
    private float wave1Angle;

    protected void Start()
    {
        // base.Start runs first, so the values assigned below are the ones that stay in place.
        base.Start();
        ENEMY_LIFE_01 = 800;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 90;
        ENEMY_TIME_03 = 0;
        enemyRemainLife = ENEMY_LIFE_01;
        // Time limit: 90 * 60 = 5400 frames.
        enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        modeAttack = MODE_ATTACK.NULL;
        enemyWing = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11KingWing");
        transform.position = Vector3.up * 12f;
        spriteMode01 = transform.GetComponent<SpriteRenderer>();
        spriteMode02 = transform.GetChild(0).GetComponent<SpriteRenderer>();
        // バリアを起動させない
        isBarriered = false;
    }
    public override void StgFixedUpdate()
    {
        // 死亡
        if (enemyRemainLife <= 0)
        {
            // While life is at or below zero only the death sequence runs; the return stops every
            // attack and movement.
            DestroyMode01();
            return;
        }
        // Descending from y = 12 at 0.035 per frame reaches y <= 4 after about 229 frames, within
        // this window.
        if (stgFrameCount <= 300)
        {
            MoveCenter();
        }            
        if (stgFrameCount > 300)
        {
            GenerateWing();
        }
        // Frame 300 overlaps the last descent frame. The first pattern runs for 660 frames, which
        // is 5.5 of its 120-frame cycles.
        if (stgFrameCount >= 300 && stgFrameCount < 960)
        {
            AttackWave1_01();
        }
        if (stgFrameCount == 960)
        {
            // Restarting at 0 makes the second pattern open a fresh cycle with a new aim angle
            // instead of carrying on mid-cycle.
            wave1Counter = 0;
        }
        // Frames 960 to 1000 fire nothing, which leaves a short gap between the two patterns.
        if (stgFrameCount > 1000)
        {
            AttackWave1_02();
        }
    }
    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero, new Vector3(0.7f, 0.3f, 1f), Vector3.down * 1f);
    }
    /// <summary>
    /// 画面中央に移動する
    /// </summary>
    private void MoveCenter()
    {
        if(transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * 0.035f;
        }
    }
    /// <summary>
    /// 画面外に移動する
    /// </summary>
    private void MoveAway()
    {
        transform.position += Vector3.up * 0.04f;
        // 画面外に出たら
        if (transform.position.y >= 9f)
        {
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// 死亡時モード０１
    /// </summary>
    protected void DestroyMode01()
    {
        // 最初のフレーム
        if (counterDestroyMode01 == 0)
        {
            // The cleared flag is set on the first death frame; small enemies and bullets are
            // removed on the next two frames.
            SaitamaUtil.SetPlayerFlagCleared();
        }
        // 二番目のフレーム
        if (counterDestroyMode01 == 1)
        {
            deleteAllEnemySmall();
        }
        // 三番目のフレーム
        if (counterDestroyMode01 == 2)
        {
            deleteAllEnemyBullet();
        }
        // 爆発エフェクト
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
        {
            // Quick bursts at counters 0, 5, ..., 30 play at speed 2. Counter 20 is taken here, so
            // the slower branch fires at 40 to 120 in steps of 20.
            GameObject go = GameObject.Instantiate(fadeawayEnemySky);
            // Random offset of -1 to 1 on x and -0.5 to 0.5 on y around the boss.
            go.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) +
                Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            go.GetComponent<Animator>().speed = 2f;
            go.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            go.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            go.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            go.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            go.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
        {
            GameObject go = GameObject.Instantiate(fadeawayEnemySky);
            go.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) +
                Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            go.GetComponent<Animator>().speed = 1.2f;
            go.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            go.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            go.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            go.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            go.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 150)
        {
            // At counter 150 one larger effect appears on the boss, with the boss-destroy sound.
            GameObject fadeaway = GameObject.Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = this.transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }
        if(counterDestroyMode01 >= 120  && counterDestroyMode01 < 240)
        {
            // Alpha = (240 - counter) / 120, which gives 1 at 120, 0.5 at 180 and 1/120 at 239.
            float alpha = (240 - counterDestroyMode01) / 120f;
            spriteMode01.color = new Color(1f, 1f, 1f, alpha);
            spriteMode02.color = new Color(1f, 1f, 1f, alpha);
        }
        if(counterDestroyMode01 == 240)
        {
            // At counter 240 the boss is destroyed together with its child wings.
            Destroy(this.gameObject);
        }
        counterDestroyMode01++;
    }
    protected void AttackWave1_01()
    {
        // The aim angle comes from SaitamaUtil.getAngle with the boss position at the start of
        // each 120-frame cycle, and it is held for the whole cycle.
        if(wave1Counter == 0)
        {
            wave1Angle = SaitamaUtil.getAngle(transform.position);
        }
        // Counters 0, 3, ..., 15 give six volleys. Each volley is a fan of seven bullets at
        // offsets -75 to 75 in steps of 25 around the aim angle.
        if(wave1Counter <= 15 && wave1Counter % 3 == 0)
        {
            GameManagerSe.soundShortBomb();
            for(float f = -75; f <= 75; f += 25)
            {
                GameObject o = SaitamaUtil.GetEnemyBullet();
                o.transform.position = transform.position;
                o.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                o.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                o.GetComponent<EnemyBullet>().bulletAngle = wave1Angle + f;
                o.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
                o.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        // Counters 60, 63, ..., 75 give six more seven-bullet fans, centred on a fixed 270 degrees
        // instead of the aim angle.
        if(wave1Counter >= 60 && wave1Counter <= 75 && wave1Counter % 3 == 0)
        {
            GameManagerSe.soundShortBomb();
            for (float f = -75; f <= 75; f += 25)
            {
                GameObject o = SaitamaUtil.GetEnemyBullet();
                o.transform.position = transform.position;
                o.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                o.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                o.GetComponent<EnemyBullet>().bulletAngle = 270 + f;
                o.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
                o.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
        }
        wave1Counter++;
        // Wrapping at 120 starts the next cycle, so the aim angle is refreshed at counter 0.
        if(wave1Counter >= 120)
        {
            wave1Counter = 0;
        }
    }
    protected void AttackWave1_02()
    {
        if (wave1Counter == 0)
        {
            wave1Angle = SaitamaUtil.getAngle(transform.position);
        }
        // Counters 0, 2, ..., 16 give nine volleys. Each has 19 bullets from -90 to 90 in steps of
        // 10 around the aim angle, slightly faster and with a smaller hitDepth than the first
        // pattern.
        if (wave1Counter <= 16 && wave1Counter % 2 == 0)
        {
            GameManagerSe.soundShortBomb();
            for (float f = -90; f <= 90; f += 10)
            {
                GameObject o = SaitamaUtil.GetEnemyBullet();
                o.transform.position = transform.position;
                o.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                o.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                o.GetComponent<EnemyBullet>().bulletAngle = wave1Angle + f;
                o.GetComponent<EnemyBullet>().verocityScalar = 0.12f;
                o.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        // Counters 30, 32, ..., 46 give nine full rings of 36 bullets, 10 degrees apart and
        // starting at 270.
        if (wave1Counter >= 30 && wave1Counter <= 46 && wave1Counter % 2 == 0)
        {
            GameManagerSe.soundShortBomb();
            for (float f = 0; f < 360; f += 10)
            {
                GameObject o = SaitamaUtil.GetEnemyBullet();
                o.transform.position = transform.position;
                o.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                o.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                o.GetComponent<EnemyBullet>().bulletAngle = 270 + f;
                o.GetComponent<EnemyBullet>().verocityScalar = 0.12f;
                o.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
        }
        wave1Counter++;
        // This pattern repeats every 60 frames, half the length of the first pattern's cycle.
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
        }
    }
    /// <summary>
    /// 左右のウィングを表示する処理
    /// </summary>
    protected void GenerateWing()
    {
        if (enemyWingRight == null)
        {
            // Each wing is created once, parented at the boss centre; the right one is turned 180
            // degrees about y to mirror the left.
            enemyWingRight = Instantiate(enemyWing);
            enemyWingRight.transform.parent = transform;
            enemyWingRight.transform.localPosition = Vector3.zero;
            enemyWingRight.transform.localEulerAngles = Vector3.up * 180;
            // The first child of each wing is kept as its shoot position.
            enemyWingRightShootPos = enemyWingRight.transform.GetChild(0);
        }
        if (enemyWingLeft == null)
        {
            enemyWingLeft = Instantiate(enemyWing);
            enemyWingLeft.transform.parent = transform;
            enemyWingLeft.transform.localPosition = Vector3.zero;
            enemyWingLeftShootPos = enemyWingLeft.transform.GetChild(0);
        }
    }
}
