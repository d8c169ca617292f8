/*
 * A tutorial small enemy that sets its own life and replaces its parent's firing and death
 * behaviour. ShootBullet runs a 90-step counter that re-aims with SaitamaUtil.getAngle at step 0
 * and fires wide fans on the early steps of each cycle. DestroyMySelf spawns one dust effect set
 * up for gold coins, plays a sound and removes the object.
 */
using UnityEngine;
 
public class EnemyTutorialSmallSaiboku02 : EnemyX1SmallSaiboku
{

	protected const int ENEMY_LIFE = 30;    

    protected int bulletInterval = 120;
    /// <summary>
    /// Starting at 119 makes the first call skip firing and wrap to 0, because the counter resets
    /// once it reaches 90. The second call therefore aims and fires at once.
    /// </summary>
    protected int bulletCounter = 119;

    protected float aimAngle = 270;

	// Use this for initialization
	protected void Start () 
	{
		enemyRemainLife = ENEMY_LIFE;

        base.Start();

	}
    
    //弾発射
    protected override void ShootBullet()
    {
        if (bulletCounter == 0)
            aimAngle = SaitamaUtil.getAngle(transform.position);

        // Fires on counter values 0, 5, …, 30, which gives seven fans per 90-step cycle. Each fan
        // uses offsets -90, -70, …, +90 around aimAngle, so it holds 10 bullets.
        if (bulletCounter <= ENEMY_LIFE && bulletCounter % 5 == 0)
        {
            for (float addAngle = -90.0f; addAngle <= 90.0f; addAngle += 20.0f)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position; 

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + addAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
         }
        
        bulletCounter++;
        if (bulletCounter >= 90)
        {
            bulletCounter = 0;
        }
    }

    //自滅攻撃
    protected override void DestroyMySelf()
    {
        GameObject destroy = Instantiate(fadeawayEnemyDust);
        destroy.transform.position = transform.position + new Vector3(0, 0.3f, 0);
        destroy.GetComponent<FadeawayEnemy>().coinCountBase = 2;
        destroy.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
        destroy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        destroy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        //音
        GameManagerSe.soundPoyo();

        Destroy(gameObject);
    }

}
