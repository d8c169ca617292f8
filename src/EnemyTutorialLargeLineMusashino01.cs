/*
 * Runs a large enemy that drifts sideways while spraying four randomly angled bullets from two
 * offset points every frame, and plays an explosion and fade sequence once its life runs out.
 * StgFixedUpdate is the per-frame entry. When life is depleted it only sets isDestroyed and
 * returns, and from the next frame on only DestoryMySelf runs. Movement depends on stgFrameCount:
 * rightward up to frame 900 and leftward after it, stopping once x reaches 4 or -4.
 */
using UnityEngine;

public class EnemyTutorialLargeLineMusashino01 : EnemySmall {

    protected static readonly Vector3 POS_CENTER = new Vector3(0, -0.6f, 0f);
    /// <summary>
    /// Bullet origins for the right and left guns, relative to the enemy position.
    /// </summary>
    protected static readonly Vector3 POS_RIGHT = new Vector3(1.8f, 0.5f, 0f);
    protected static readonly Vector3 POS_LEFT = new Vector3(-1.5f, 0.5f, 0f);

    /// <summary>
    /// Set once life is depleted; from then on each frame runs only the death sequence.
    /// </summary>
    protected bool isDestroyed;
    /// <summary>
    /// Death frame counter; it is incremented before use, so the first death frame sees 1.
    /// </summary>
    protected int destroyCounter;
    protected int wave4Counter;
    protected float wave4angle1;
    protected int wave4random;
    protected int moveAroundCounter;

    protected int ENEMY_LIFE = 2000;

    protected void Start()
    {
        // Life is assigned before base.Start runs.
        enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }

    public override void StgFixedUpdate()
    {
        if (isDestroyed)
        {
            DestoryMySelf();
            return;
        }

        // The death sequence starts one frame after life reaches zero, because this frame only
        // sets the flag.
        if (enemyRemainLife <= 0)
        {
            isDestroyed = true;
            return;
        }

        // Up to frame 900 the enemy moves right and after it left, 0.01 per frame either way.
        if (stgFrameCount <= 900)
        {
            moveToRight();
        }
        if (stgFrameCount > 900)
        {
            moveToLeft();
        }
        AttackWave3();
    }

    private void moveToRight()
    {
        float pos_x = transform.position.x;

        // Steps only while x < 4, so it stops at the first position at or past 4.
        if (pos_x < 4)
        {
            transform.position += Vector3.right * 0.01f;
        }

    }

    private void moveToLeft()
    {
        float pos_x = transform.position.x;

        // Steps only while x > -4, so it stops at the first position at or past -4.
        if (pos_x > -4)
        {
            transform.position += Vector3.left * 0.01f;
        }
    }

    /// <summary>
    /// 攻撃パターン３
    /// </summary>
    protected void AttackWave3()
    {
        // 右砲台１
        GameObject ebullet = SaitamaUtil.GetEnemyBullet();
        // Random.Next excludes its upper bound, so the right guns pick whole-degree angles from
        // -100 to 180 and from -70 to 180, at speeds 0.03 and 0.04.
        ebullet.transform.position = transform.position + POS_RIGHT;
        ebullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        ebullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        ebullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-100, 181);
        ebullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        ebullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
        // 右砲台２
        ebullet = SaitamaUtil.GetEnemyBullet();
        ebullet.transform.position = transform.position + POS_RIGHT;
        ebullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        ebullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        ebullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-70, 181);
        ebullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        ebullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

        // 左砲台１
        ebullet = SaitamaUtil.GetEnemyBullet();
        // The left guns pick from 0 to 280 and from 0 to 250, so the two sides cover different
        // arcs.
        ebullet.transform.position = transform.position + POS_LEFT;
        ebullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        ebullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        ebullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 281);
        ebullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        ebullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
        // 左砲台２
        ebullet = SaitamaUtil.GetEnemyBullet();
        ebullet.transform.position = transform.position + POS_LEFT;
        ebullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        ebullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        ebullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 251);
        ebullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        ebullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
    }

    /// <summary>
    /// 死亡時処理
    /// </summary>
    protected void DestoryMySelf()
    {
        destroyCounter++;
        // The cleared flag is set on the first death frame and bullets are removed on the second.
        if (destroyCounter == 1)
        {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        if (destroyCounter == 2)
        {
            deleteAllEnemyBullet();
        }
        if (destroyCounter <= 30 && destroyCounter % 5 == 0)
        {
            // Bursts at 5, 10, ..., 30, with the first setParam argument growing with the counter
            // (30 gives 1.9). Counter 20 falls here, so the next branch fires at 40 to 120 in
            // steps of 20, where 120 gives 3.4.
            GameObject go = Instantiate(fadeawayEnemySky);
            // The float Random.Range places each burst within 2 on x and 1 on y of the enemy.
            go.transform.position = transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
            go.GetComponent<FadeawayEnemySky>().setParam(1f + (destroyCounter * 0.03f), 0.8f);
            go.GetComponent<Animator>().speed = 2f;
            go.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            GameManagerSe.soundPoyo();
        }
        else if (destroyCounter <= 120 && destroyCounter % 20 == 0)
        {
            GameObject go = Instantiate(fadeawayEnemySky);
            go.transform.position = transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
            go.GetComponent<FadeawayEnemySky>().setParam(1f + (destroyCounter * 0.02f), 1.2f);
            go.GetComponent<Animator>().speed = 1.2f;
            go.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            GameManagerSe.soundPoyo();
        }
        else if (destroyCounter == 150)
        {
            // At counter 150 one final large effect appears centred on the enemy, with the
            // boss-destroy sound.
            GameObject fadeaway = GameObject.Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = this.transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            GameManagerSe.soundBossDestroy();
        }
        if (destroyCounter >= 120)
        {

            // Alpha drops by 0.008 per frame from 1 at counter 120 and reaches 0.04 at 240, the
            // frame on which the object is destroyed.
            GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1.0f - (destroyCounter - 120) * 0.008f);
        }
        // 完全に暗転したら削除する
        if (destroyCounter == 240)
        {

            Destroy(this.gameObject);
        }

    }
}
