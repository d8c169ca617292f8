/*
 * Abstract base for small enemies. Start loads the bullet and fade-away prefabs and registers the
 * object. Each player bullet that touches the enemy is removed, shows its fade effect and costs
 * one life. Subclasses read enemyRemainLife to decide when to explode. Helpers report whether the
 * enemy lies within fixed screen bounds, take away several lives at once, and turn every enemy
 * bullet in the scene into coins.
 */
using UnityEngine;
using System;

public abstract class EnemySmall : MonoBehaviourEx
{
    protected GameObject enemyBullet;
    protected GameObject fadeawayEnemyGround;
    protected GameObject fadeawayEnemyDust;
    protected GameObject fadeawayEnemySky;

    /// <summary>
    /// Set by subclasses; not read here.
    /// </summary>
    protected int rowScore;

    protected System.Random rnd = new System.Random(0);

    protected int DESTROY_EFFECT_SORT_ORDER = 31;

    /// <summary>
    /// 敵の現在のライフ
    /// 接触判定でライフを消費し、ライフが0になった時点で爆破のアニメーションに移行する
    /// ただし、後からの依存ですぐに0を下回る可能性がある（spriteをサイズで判断するとき）ので、継承先の実装でどうにかしてみてください
    /// </summary>
    protected int enemyRemainLife = 1;


    protected void Start()
    {
        this.enemyBullet = (GameObject)Resources.Load("Prefabs/EnemyBullet/EnemyBullet");
        this.fadeawayEnemyGround = (GameObject)Resources.Load("Prefabs/Fadeaway/FadeawayEnemyGround");
        this.fadeawayEnemyDust = (GameObject)Resources.Load("Prefabs/Fadeaway/FadeawayEnemyDust");
        this.fadeawayEnemySky = (GameObject)Resources.Load("Prefabs/Fadeaway/FadeawayEnemySky");

        SaitamaUtil.RegisterGameObject(gameObject);
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // Anything other than a player bullet is ignored, including the player itself.
        if (collision.tag != "BulletPlayer") {
            return;
        }

        collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();

        enemyRemainLife--;

        SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
    }

    /// <summary>
    /// Inside means |x| &lt;= 2.8 and |y| &lt;= 5.0 around the origin; a point exactly on an edge
    /// counts as inside.
    /// </summary>
    public bool CheckCameraInside() {
        float xAbs = Mathf.Abs(this.transform.position.x);
        float yAbs = Mathf.Abs(this.transform.position.y);

        if (xAbs > 2.8f || yAbs > 5.0f) {
            return false;
        }
        return true;
    }

    public void DecreaseEnemyLife(int lifeCount)
    {
        // No clamp: a negative argument adds life.
        this.enemyRemainLife -= lifeCount;
    }

    protected void deleteAllEnemyBullet()
    {
        GameObject[] bullets = GameObject.FindGameObjectsWithTag("BulletEnemy");
        // With fewer than 100 bullets, each becomes a silver coin. From 100 upward, bullets in odd
        // positions (1st, 3rd, and so on) become gold coins and the rest vanish, so 150 bullets
        // yield 75 gold coins.
        if (bullets.Length < 100) {
            foreach (GameObject o in bullets) {
                GameObject eachCoin = PoolBulletCoin.GetObject();
                eachCoin.transform.position = o.transform.position;
                eachCoin.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.SILVER);

                // Bullets are deactivated rather than destroyed.
                o.gameObject.SetActive(false);
            }
        }else {
            int i = 0;
            foreach (GameObject o in bullets) {
                i++;
                if (i % 2 == 0) {
                    o.gameObject.SetActive(false);
                }else {
                    GameObject eachCoin = PoolBulletCoin.GetObject();
                    eachCoin.transform.position = o.transform.position;
                    eachCoin.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.GOLD);
                    o.gameObject.SetActive(false);
                }
            }
        }
    }

}
