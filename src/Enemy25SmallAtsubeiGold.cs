/*
 * A gold enemy with 3 life. When destroyed it fires two accelerating red needles, then leaves a
 * gold-coin dust effect with revenge settings, plays a sound and removes itself. Start calls
 * base.Start first and then sets life, so this class's life value replaces whatever the base
 * assigns.
 */
using UnityEngine;

public class Enemy25SmallAtsubeiGold : EnemyX3SmallAtsubei {

	protected const int ENEMY_LIFE = 3;

    public Enemy25SmallAtsubeiGold() {}

    protected void Start () {
		// The base runs first so the assignment below is the last write to enemyRemainLife.
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	//オーバーライド　倒された時に弾発射
	protected override void DestroyMySelf() {
		//弾発射
		ShootBullet();
		//消える敵大量のホコリ
        var dust = Instantiate(fadeawayEnemyDust);
		dust.transform.position = transform.position;
		dust.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		dust.GetComponent<FadeawayEnemy> ().revengeInterval = 1;
		dust.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 3f;
		dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		// Destroy is called last, after the bullets and dust have taken this enemy's position.
		GameManagerSe.soundPoyo ();
        Destroy (gameObject);
	}

	protected void ShootBullet() {
        var bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        // The two needles leave at moveAngle + 2 and moveAngle - 2, forming a narrow 4-degree V
        // around the movement direction.
        bullet.GetComponent<EnemyBullet>().bulletAngle = moveAngle + 2;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
        bullet.GetComponent<EnemyBullet>().frameBulletStop = 18;
        bullet.GetComponent<EnemyBullet>().frameBulletAccel = 102;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
        // A fresh bullet is fetched for the second needle, and the same variable is reused for it.
        bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = moveAngle - 2;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
        bullet.GetComponent<EnemyBullet>().frameBulletStop = 18;
        bullet.GetComponent<EnemyBullet>().frameBulletAccel = 102;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);

    }
}
