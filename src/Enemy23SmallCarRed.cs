/*
 * A fifty-hit-point red car that fires rings of red bullets on a 110-count cycle. When destroyed,
 * it leaves explosion and shadow effects and spawns an enemySaitama object at its position.
 * ShootBullet keeps its own bulletCounter and advances it on each call that is not suppressed.
 * DestroyMySelf parents the shadow to BackGroundManager.instance instead of to this object's
 * parent.
 */
using UnityEngine;

public class Enemy23SmallCarRed : EnemyX2SmallCarRed
{
	protected const int ENEMY_LIFE = 50;
	protected const float SUPPRESS_RANGE = 1f;

	protected void Start ()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet ()
	{
		// Volleys fire at counter values 0, 10, 20, 30, 40 and 50, which gives six per cycle.
		// Counts 60 to 109 are a quiet gap before the reset to 0.
		if (bulletCounter % 10 == 0 && bulletCounter < 60) {
			// 中止判定
			float distance = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			// A suppressed volley returns before the counter increment below. The counter then
			// stays on this multiple of 10, and the check repeats on the next call until the
			// player is farther than one unit and the car is at or above SUPPRESS_POS.
			if (SUPPRESS_RANGE > distance) {
				return;
			}
			if (this.transform.position.y < SUPPRESS_POS) {
				return;
			}
			//
			for (int angle = 0; angle < 360; angle += 30) {
				GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = angle;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				instObj.GetComponent<EnemyBullet> ().verocityScalarNew = 0.05f;
				instObj.GetComponent<EnemyBullet> ().frameBulletStop = 20;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
			}
		}
		//
		bulletCounter++;
		if (bulletCounter >= 110) {
			bulletCounter = 0;
		}
	}

	protected override void DestroyMySelf ()
	{
		// explosion スプライト
		GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemyDust);
		instObj.transform.position = this.transform.position;
		instObj.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		instObj.GetComponent<FadeawayEnemy> ().revengeInterval = 2;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		// shadow スプライト
		instObj = Object.Instantiate (fadeawayEnemyGround);
		instObj.transform.position = this.transform.position;
		instObj.transform.parent = BackGroundManager.instance.transform;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		// 胡椒レモン生成
		GameManagerSe.soundPoyo ();
		GameObject instObjSaitama = Object.Instantiate (enemySaitama);
		instObjSaitama.transform.position = this.transform.position;
		Destroy (this.gameObject);
	}
}
