/*
 * A companion of the large boss that, from frame 240, fires a pair of bullets 0.7 units to either
 * side of itself every tenth stage frame. The first 30 pairs accelerate after a shrinking delay,
 * and later pairs fly at constant speed; bulletWave counts the pairs and selects the phase. When
 * destroyed, it leaves a fading sky effect with silver coins and increments a static kill counter
 * on the stage class.
 */
using UnityEngine;

public class Enemy13LargeKenchoMini: EnemyX3LargeKenchoMini
{
    private const int ENEMY_LIFE = 100;
    private int bulletWave;

    // Start is called before the first frame update
    protected void Start()
    {
        // Life is set before base.Start, so base start-up sees 100 unless it assigns its own
        // value.
        enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }

    protected override void ShootBullet()
    {

        if(stgFrameCount<240) { return; }
        // One volley every tenth frame from 240, so the 30 accelerating volleys cover 300 frames.
        if(stgFrameCount %10 !=0) { return; }
        
        // One random offset between -3 and 3 degrees is shared by both bullets of the pair, so
        // they stay parallel.
        float angleRandom = (float)rnd.NextDouble() * 6 - 3;
        
        // 加速弾
        if (bulletWave < 30)
        {
            GameObject child = SaitamaUtil.GetEnemyBullet();
            child.transform.position = transform.position + Vector3.left * 0.7f;
            child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
            child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            child.GetComponent<EnemyBullet>().bulletAngle = 270 + angleRandom;
            child.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
            child.GetComponent<EnemyBullet>().frameBulletStop = 0;
            // The delay drops by 6 per volley: pair 0 gets 180 and pair 29 gets 6.
            child.GetComponent<EnemyBullet>().frameBulletAccel = (30 - bulletWave) * 6;
            child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

            child = SaitamaUtil.GetEnemyBullet();
            child.transform.position = transform.position + Vector3.right*0.7f;
            child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
            child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            child.GetComponent<EnemyBullet>().bulletAngle = 270+angleRandom;
            child.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
            child.GetComponent<EnemyBullet>().frameBulletStop = 0;
            child.GetComponent<EnemyBullet>().frameBulletAccel = (30 - bulletWave) * 6;
            child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

        }
        else // 通常弾
        {
            GameObject child = SaitamaUtil.GetEnemyBullet();
            child.transform.position = transform.position + Vector3.left * 0.7f;
            child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            child.GetComponent<EnemyBullet>().bulletAngle = 270 + angleRandom;
            child.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
            child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

            child = SaitamaUtil.GetEnemyBullet();
            child.transform.position = transform.position + Vector3.right * 0.7f;
            child.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            child.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            child.GetComponent<EnemyBullet>().bulletAngle = 270 + angleRandom;
            child.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
            child.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
        }

        bulletWave++;
    }

    override protected void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemySky);
        fadeEnemy.transform.position = transform.position;
        fadeEnemy.GetComponent<FadeawayEnemySky>().setParam(3, 1.5f);
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        // Static counter shared by every instance, incremented once per destroyed mini.
        GameManagerStageX3B.countDestroyKenchoMini++;
        Destroy(gameObject);
    }
}
