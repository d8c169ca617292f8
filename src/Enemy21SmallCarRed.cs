/*
 * A red ground car enemy with 15 life and a row score of 50. It fires a three-way red laser on an
 * inherited counter. On death it drops gold coins and spawns a new enemy from the
 * EnemyCommonSaitama prefab.
 */
using UnityEngine;

public class Enemy21SmallCarRed : EnemyX1SmallCarRed {
	
	protected const int ENEMY_LIFE = 15;
	protected const int ROW_SCORE = 50;

	protected GameObject enemySaitama;

	// Use this for initialization
	protected void Start () {
		// These are assigned before base.Start() runs, so base.Start sees them, and any value it
		// assigns afterwards replaces them.
		this.enemyRemainLife = ENEMY_LIFE;
		this.rowScore = ROW_SCORE;
		enemySaitama = (GameObject)Resources.Load ("Prefabs/EnemyCommon/EnemyCommonSaitama");
		base.Start ();
	}

	protected override void ShootBullet(){
		this.bulletCounter++;
		// It fires once bulletCounter exceeds bulletInterval, so the period is bulletInterval + 1
		// frames. The counter resets before the suppression checks, so a blocked shot waits a full
		// period instead of retrying on the next frame.
		if (this.bulletCounter > this.bulletInterval) {
			this.bulletCounter = 0;
			float playerDistane = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			if (SUPPRESS_RANGE > playerDistane) {
				return;
			}
			if (this.transform.position.y < SUPPRESS_POS) {
				return;
			}

			for (int i = -5; i <= 5; i += 5) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = this.bulletAngle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
	}

	protected override void DestroyMySelf(){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemyGround);
		fadeawayEnemyObj.transform.position = this.transform.position;
		fadeawayEnemyObj.transform.parent = BackGroundManager.instance.transform;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 3;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();
		// The spawned enemy gets no parent and starts at the car's last position.
		GameObject enemySaitamaObj = Instantiate (enemySaitama);
		enemySaitamaObj.transform.position = this.transform.position;
		Destroy (this.gameObject);
	}

}
