/*
 * An enemy with 18 life that fires every 40 stgFrameCount frames. Each shot is a column of red
 * bullets along one aim angle, with speeds stepping up from the inherited SPEED_MOVE to 0.07. When
 * destroyed it leaves a silver dust effect with revengeMax 3, plays a sound and removes itself.
 */
using UnityEngine;

public class Enemy25SmallMalaria : EnemyX5SmallMalaria {
	
	protected const int ENEMY_LIFE = 18;
	protected const int BULLET_INTERVAL = 40;
	protected int bulletIntervalMod;
	
	public Enemy25SmallMalaria () {}
	
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}
	
	protected override void ShootBullet() {
		if (stgFrameCount % BULLET_INTERVAL == 0) {
			// Every bullet in the column shares one angle and differs only in speed, so the
			// bullets stretch into a line as they travel. How many fire depends on SPEED_MOVE.
			for (float speed = SPEED_MOVE; speed <= 0.07f ; speed += 0.01f) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                // The angle is looked up again for each bullet, from the same position.
                bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(transform.position);
                bullet.GetComponent<EnemyBullet>().verocityScalar = speed;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
			}
		}
	}
	//オーバーライド　倒された時大量のゴミ
	protected override void DestroyMySelf() {
        var dust = Instantiate(fadeawayEnemyDust);
		dust.transform.position = transform.position;
		dust.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
        Destroy(gameObject);
	}
}
