/*
 * An enemy with 50 life. Each ShootBullet call fires one red needle from a point just below its
 * center, in a random direction. When destroyed it leaves a sky effect attached to the background
 * with gold coins and revenge, clears the bullets on screen and removes itself.
 */
using UnityEngine;

public class Enemy25SmallMoukoneeyo : EnemyX5SmallMoukoneeyo {

	protected const int ENEMY_LIFE = 50;
	protected int bulletIntervalMod;
	/// <summary>
	/// The muzzle offset, slightly left of and about half a unit below the center.
	/// </summary>
	protected Vector3 POS_SHOOT = new Vector3 (-0.1f, -0.48f, 0f );
	
	public Enemy25SmallMoukoneeyo () {}
	
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}
	
	protected override void ShootBullet() {
        var bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position + POS_SHOOT;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        // rnd.Next(0, 360) gives a whole-degree angle from 0 to 359. How often needles appear
        // depends on how often the base calls ShootBullet.
        bullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 360);
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
	}
	//オーバーライド　倒された時大量のゴミ
	protected override void DestroyMySelf() {
        var dust = Instantiate(fadeawayEnemySky);
        dust.transform.position = this.transform.position;
        // Parenting to the background manager makes the effect follow that transform after this
        // enemy is gone.
        dust.transform.parent = BackGroundManager.instance.transform;
        dust.GetComponent<FadeawayEnemy>().revengeMax = 5;
        dust.GetComponent<FadeawayEnemy>().revengeInterval = 1;
        dust.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        dust.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
        dust.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
        dust.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
        GameManagerSe.soundPoyo ();
        //画面内の弾を削除
        deleteAllEnemyBullet();
        Destroy(gameObject);
	}
}
