/*
 * Runs a boss that descends from above the screen, then fires rotating eight-way volleys and
 * attaches two wing objects, and plays a timed explosion and fade once its life runs out.
 * StgFixedUpdate is the per-frame entry: while life is at or below zero it runs only the death
 * sequence, and otherwise it picks movement or attack by stgFrameCount. Start must run first,
 * because it loads the wing prefab and caches the two sprite renderers that the death fade writes
 * to. The death and attack routines each keep their own frame counter, which advances once per
 * call.
 */
using UnityEngine;

/// <summary>
/// 敵 キング（初級）
/// </summary>
public class EnemyTutorialLargeKing01 : EnemyLarge
{
    // キングの画像
    protected SpriteRenderer spriteMode01;
    /// <summary>
    /// Renderers on this object and on its first child; the death sequence fades both together.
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
    /// Attack state: frame counter within the pattern, the rotating base angle, and the stop frame
    /// handed to each bullet; see AttackWave4.
    /// </summary>
    private int wave4Counter;
    private float wave4Angle;
    private int wave4Pos;

    protected void Start()
    {
        // base.Start runs first, so the values assigned below are the ones that stay in place.
        base.Start();
        ENEMY_LIFE_01 = 170;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 45;
        ENEMY_TIME_03 = 0;
        enemyRemainLife = ENEMY_LIFE_01;
        // Time limit in frames: 45 * 60 = 2700.
        enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        modeAttack = MODE_ATTACK.NULL;
        enemyWing = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11KingWing");
        // Starting at y = 12, above the centre line, gives MoveCenter room to descend.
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
            // Once life is gone, every later frame runs only the death sequence; the return keeps
            // movement and attacks from continuing.
            DestroyMode01();
            return;
        }
        // Frame 300 is the last movement frame; from frame 301 the boss attacks and the wings
        // appear.
        if (stgFrameCount <= 300)
        {
            MoveCenter();
        }            
        if (stgFrameCount > 300)
        {
            AttackWave4();
            // This is called every frame but creates a wing only while its field is null, so
            // normally each wing is made once.
            GenerateWing();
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
        // Descends 0.035 per frame from y = 12 until y is at or below 4, which takes about 229
        // frames and settles before frame 300; the last step can go slightly below 4.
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
            // Counter 0 is the first death frame, so the cleared flag is set at once; small
            // enemies go on counter 1 and bullets on counter 2, one step per frame.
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
            // Counters 0, 5, ..., 30 give seven quick bursts at animation speed 2. Because this
            // branch is tested first, counter 20 lands here, so the slower branch below fires only
            // at 40, 60, 80, 100 and 120.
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
            // At counter 150 one final effect appears centred on the boss, with the boss-destroy
            // sound.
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
            // Alpha falls linearly from 1 at counter 120 to 1/120 at 239, e.g. 0.5 at 180; both
            // renderers share it.
            float alpha = (240 - counterDestroyMode01) / 120f;
            spriteMode01.color = new Color(1f, 1f, 1f, alpha);
            spriteMode02.color = new Color(1f, 1f, 1f, alpha);
        }
        if(counterDestroyMode01 == 240)
        {
            // Counter 240 ends the sequence; the wings are children, so they go with the boss.
            Destroy(this.gameObject);
        }
        counterDestroyMode01++;
    }
    protected void AttackWave4()
    {
        // The sound plays every 6 frames, but bullets go out only on every 12th.
        if(wave4Counter % 12 == 6)
        {
            GameManagerSe.soundShortBomb();
        }
        if (wave4Counter % 12 == 0)
        {
            GameManagerSe.soundShortBomb();
            // The base angle advances by 8 to just under 13 degrees per volley, so each ring is
            // rotated from the last.
            wave4Angle += (float)(8 + rnd.NextDouble() * 5f);
            // The stop frame ramps over a 360-frame cycle using integer division. In the first
            // half, counter 96 gives 78 + 96/15 = 84, rising to 89; in the second half it falls
            // from 90 back to 79, and counter 276 gives 90 - 96/15 = 84.
            if (wave4Counter % 360 < 180)
            {
                wave4Pos = 78 + (wave4Counter % 360) / 15;
            }
            if (wave4Counter % 360 >= 180)
            {
                wave4Pos = 90 - ((wave4Counter % 360) - 180) / 15;
            }
            // Eight bullets 45 degrees apart, offset by the current base angle.
            for (float f = 0; f < 360f; f += 45)
            {
                GameObject ebullet = SaitamaUtil.GetEnemyBullet();
                ebullet.transform.position = this.transform.position;
                ebullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PROGEAR;
                ebullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                ebullet.GetComponent<EnemyBullet>().bulletAngle = f + wave4Angle;
                ebullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                ebullet.GetComponent<EnemyBullet>().frameBulletStop = wave4Pos;
                ebullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
            }
        }
        wave4Counter++;
    }
    /// <summary>
    /// 左右のウィングを表示する処理
    /// </summary>
    protected void GenerateWing()
    {
        if (enemyWingRight == null)
        {
            // The right wing is turned 180 degrees about y, mirroring the shared prefab; the left
            // one keeps the prefab rotation.
            enemyWingRight = Instantiate(enemyWing);
            enemyWingRight.transform.parent = transform;
            enemyWingRight.transform.localPosition = Vector3.zero;
            enemyWingRight.transform.localEulerAngles = Vector3.up * 180;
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
