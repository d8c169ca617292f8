/*
 * Gives the small moukoneeyo enemy 50 life. Each ShootBullet call emits one slow red needle, in a
 * random direction, from a muzzle below and left of centre. Destruction spawns a sky effect with
 * gold coins, clears enemy bullets and removes the object, all in one call.
 */
using UnityEngine;

public class Enemy15SmallMoukoneeyo : EnemyX5SmallMoukoneeyo {

	protected const int ENEMY_LIFE = 50;
	protected Vector3 POS_SHOOT = new Vector3 (-0.3f, -1.44f, 0f);

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}
		
	protected override void ShootBullet () {
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
		enemyBullet.transform.position = transform.position + POS_SHOOT;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		// rnd.Next(0, 360) yields a whole number from 0 to 359.
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = rnd.Next (0, 360);
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.03f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
	}

	protected override void DestroyMySelf () {
		GameObject effect = Instantiate (fadeawayEnemySky);
		effect.transform.position = transform.position;
		// Parented to the background transform so the effect follows it.
		effect.transform.parent = BackGroundManager.instance.transform;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();
		deleteAllEnemyBullet ();
		Destroy (this.gameObject);
	}

}
