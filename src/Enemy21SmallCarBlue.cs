/*
 * A ground car enemy with 15 life that fires a three-way blue laser at a random phase within a
 * 90-frame period. On death it leaves a ground fade effect that drops silver coins.
 */
using UnityEngine;

public class Enemy21SmallCarBlue : EnemyX1SmallCarBlue {

	protected const int ENEMY_LIFE = 15;

	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 90;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		this.enemyRemainLife = ENEMY_LIFE;
		// rnd.Next's upper bound is exclusive, so the phase is 0 to 89, which matches every value
		// stgFrameCount % 90 can take and staggers several cars.
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}

	protected override void ShootBullet(){
		if (this.stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			float playerDistane = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			// The shot is skipped when the player is closer than SUPPRESS_RANGE or the car is
			// below SUPPRESS_POS.
			if (SUPPRESS_RANGE > playerDistane) {
				return;
			}
			if (this.transform.position.y < SUPPRESS_POS) {
				return;
			}

			// Three bullets at bulletAngle -5, 0 and +5 degrees.
			for (int i = -5; i <= 5; i += 5) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = this.bulletAngle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
	}

	protected override void DestroyMySelf(){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemyGround);
		fadeawayEnemyObj.transform.position = this.transform.position;
		// Parenting to the BackGroundManager transform makes the effect move with the background
		// instead of staying in place on screen.
		fadeawayEnemyObj.transform.parent = BackGroundManager.instance.transform;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}

}
