/*
 * Gives the small cannon enemy its life and its attack. Whenever counterFired modulo 20 equals 10,
 * it fires a tight triple of red lasers. When destroyed, it spawns one dust effect with silver
 * coins, plays a sound and removes itself, all in a single call.
 */
using UnityEngine;

public class Enemy15SmallJumangokuCannon : EnemyX5SmallJumangokuCannon {

	const int ENEMY_LIFE = 30;

	protected void Start () {
		enemyRemainLife = ENEMY_LIFE;

		base.Start ();	
	}

	protected override void ShootBullet () {
		// Bullets go out at offsets -3, 0 and 3 from one aim angle taken from
		// SaitamaUtil.getAngle, so the three lines barely spread.
		if (counterFired % 20 == 10) {
			float angle = SaitamaUtil.getAngle (transform.position);

			for (float i = -3; i <= 3; i += 3) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position;

				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
	}

	protected override void DestoryMySelf() {
		GameObject fadeaway = Instantiate (fadeawayEnemyDust);
		fadeaway.transform.position = transform.position;
		fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}

}
