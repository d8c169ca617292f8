/*
 * An eight-hit-point enemy that fires a short stack of red bullets aimed at the player once every
 * 60 frames. When destroyed, it spawns a silver-coin explosion 0.3 units above itself. Start picks
 * the firing frame within each 60-frame cycle at random, so copies spawned together do not fire in
 * step.
 */
using UnityEngine;

public class Enemy23SmallMalaria : EnemyX3SmallMalaria
{
	protected const int ENEMY_LIFE = 8;
	protected const int BULLET_INTERVAL = 60;
	protected int bulletIntervalMod;

	protected void Start ()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		// The upper bound of rnd.Next is exclusive, so the offset is 0 to 59. That range always
		// matches some value of stgFrameCount % 60.
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}

	protected override void ShootBullet ()
	{
		if ((stgFrameCount % BULLET_INTERVAL) == bulletIntervalMod) {
			// Every bullet gets the same angle toward the player and differs only in speed, which
			// steps up by 0.01 from 0.05. The bullets therefore fly out in a line.
			for (float speed = 0.05f; speed <= 0.07f; speed += 0.01f) {
				GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = SaitamaUtil.getAngle (this.transform.position);
				instObj.GetComponent<EnemyBullet> ().verocityScalar = speed;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
			}
		}
	}

	protected override void DestroyMySelf ()
	{
		// explosion スプライト
		GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemyDust);
		instObj.transform.position = this.transform.position + Vector3.up * 0.3f;
		instObj.GetComponent<FadeawayEnemy> ().revengeMax = 2;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
