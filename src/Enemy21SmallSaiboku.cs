/*
 * A stationary enemy with 100 life whose 120-frame cycle fires replicating fans toward the angle
 * measured at frame 0. On death it leaves a dust effect slightly above itself.
 */
using UnityEngine;

public class Enemy21SmallSaiboku : EnemyX1SmallSaiboku {

	protected const int ENEMY_LIFE = 100;

	protected int bulletInterval = 60;
	/// <summary>
	/// Starting at 59 means the first aim and burst come after 61 calls, when the counter wraps
	/// from 119 to 0.
	/// </summary>
	protected int bulletCounter = 60-1;
	protected float aimAngle = 270f;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet(){
		if (this.bulletCounter == 0) {
			this.aimAngle = SaitamaUtil.getAngle (this.transform.position);
		}
		// Seven volleys, at frames 0 to 30 every 5, each with 10 bullets from -90° to +90° around
		// aimAngle. frameReplicate falls from 40 to 10 across the volleys, and frames 31 to 119
		// are quiet.
		if (this.bulletCounter <= 30 && this.bulletCounter%5==0) {
			GameManagerSe.soundShortBomb ();
			for (float angle = -90f; angle <= 90; angle += 20f) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE01;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = this.aimAngle+angle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.08f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalarNew = 0.14f;
				enemyBullet.GetComponent<EnemyBullet> ().frameReplicate = 40-this.bulletCounter;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 40;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 30;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				enemyBullet.GetComponent<EnemyBullet> ().pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE;
			}
		}
		this.bulletCounter++;
		if (this.bulletCounter >= 120) {
			bulletCounter = 0;
		}
	}

	protected override void DestroyMySelf(){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemyDust);
		// The dust effect is raised 0.3 units above the enemy's position.
		fadeawayEnemyObj.transform.position = this.transform.position+Vector3.up*0.3f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 5;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}

}
