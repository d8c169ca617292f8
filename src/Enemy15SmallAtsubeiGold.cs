/*
 * A gold variant of EnemyX3SmallAtsubei with 3 life. When destroyed it first fires one ACCELL
 * needle bullet along moveAngle, then spawns a dust effect dropping gold coins, plays a sound and
 * removes itself.
 */
using UnityEngine;

public class Enemy15SmallAtsubeiGold : EnemyX3SmallAtsubei
{
    protected const int ENEMY_LIFE = 3;

    protected void Start()
    {
        base.Start();
        // Set after base.Start, so 3 replaces any value base.Start assigns.
        enemyRemainLife = ENEMY_LIFE;
    }

    protected override void DestroyMySelf()
    {
        ShootBullet();
        GameObject fadeaway = Instantiate(fadeawayEnemyDust);
        fadeaway.transform.position = transform.position;
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 3;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }

    protected void ShootBullet()
    {
        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = transform.position;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
        // Starts along the inherited moveAngle at speed 0.2, with frameBulletStop 18 and
        // frameBulletAccel 102 given to the ACCELL type.
        obj.GetComponent<EnemyBullet>().bulletAngle = moveAngle;
        obj.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
        obj.GetComponent<EnemyBullet>().frameBulletStop = 18;
        obj.GetComponent<EnemyBullet>().frameBulletAccel = 102;
        obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);

    }
}
