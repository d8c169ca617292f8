/*
 * A cannon part with 10 life. Its ShootBullet splits an 18-bullet ring of red lasers across two
 * consecutive values of counterFired. When destroyed it leaves a single silver dust effect, plays
 * a sound and removes itself.
 */
using UnityEngine;

public class Enemy25SmallJumangokuCannon : EnemyX5SmallJumangokuCannon {
	
	private const int ENEMY_LIFE = 10;
	
	public Enemy25SmallJumangokuCannon () {}
	
	protected void Start () {
		enemyRemainLife = ENEMY_LIFE;
		base.Start ();
	}
	
	protected override void ShootBullet() {
		// At counterFired % 30 == 10, nine lasers go out at the aim angle plus 0, 20, …, 160
		// degrees.
		if (counterFired % 30 == 10) {
			var myAngle = SaitamaUtil.getAngle (transform.position);
			for (float degree = 0; degree < 180f; degree += 20f) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = myAngle + degree;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
		// On the next count the other half of the ring follows, at 180 to 340 degrees. The two
		// halves together make a full ring every 20 degrees, once per 30 counts.
		if (counterFired % 30 == 11) {
			var myAngle = SaitamaUtil.getAngle (transform.position);
			for (float degree = 180f; degree < 360f; degree += 20f) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = myAngle + degree;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
	}

	/// <summary>
	/// No revenge values are set on this dust, so the prefab's own revengeMax and revengeInterval
	/// apply.
	/// </summary>
	protected override void DestoryMySelf() {
        var dust = Instantiate(fadeawayEnemyDust);
		dust.transform.position = transform.position;
		dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
        Destroy(gameObject);
	}
}
