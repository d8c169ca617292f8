/*
 * A small enemy with fixed life 3. When destroyed, it fires two accelerating needle bullets along
 * its movement angle ±2 degrees and leaves a light fade effect with silver coin settings.
 */
using UnityEngine;

public class Enemy23SmallAtsubei : EnemyX3SmallAtsubei {

	protected const int ENEMY_LIFE = 3; // 固定ライフ

	protected void Start(){

		// The base start runs first, so the life of 3 assigned after it is the value that stays.
		base.Start();

		// HPを初期化
		this.enemyRemainLife = ENEMY_LIFE;
	}
	/// <summary>
	/// The bullets are fired before the fade effect and Destroy, while position and moveAngle are
	/// still those of the living object.
	/// </summary>
	protected override void DestroyMySelf(){
		// 弾攻撃
		ShootBullet ();

		GameObject gObj = GameObject.Instantiate(fadeawayEnemyDust);	// ちょっと軽めフェード
		gObj.transform.position = this.transform.position;
		gObj.GetComponent<FadeawayEnemy>().revengeMax = 2;
		gObj.GetComponent<FadeawayEnemy>().revengeInterval =1;
		gObj.GetComponent<FadeawayEnemy>().coinCountBase =1;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMin =1.0f;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMax =3.0f;
		gObj.GetComponent<FadeawayEnemy>().coinPicture =EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
		Destroy(this.gameObject);
	}

	// 敵を倒したときの弾攻撃を分離
	protected void ShootBullet(){
		GameObject gObj = SaitamaUtil.GetEnemyBullet();
		gObj.transform.position = this.transform.position;
		gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
		gObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		gObj.GetComponent<EnemyBullet>().bulletAngle = this.moveAngle + 2;
		gObj.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
		// The two bullets share stop frame 18 and accel frame 102 and differ only by 4 degrees in
		// angle.
		gObj.GetComponent<EnemyBullet>().frameBulletStop = 18;
		gObj.GetComponent<EnemyBullet>().frameBulletAccel = 102;
		gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);

		gObj = SaitamaUtil.GetEnemyBullet();
		gObj.transform.position = this.transform.position;
		gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
		gObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		gObj.GetComponent<EnemyBullet>().bulletAngle = this.moveAngle - 2;
		gObj.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
		gObj.GetComponent<EnemyBullet>().frameBulletStop = 18;
		gObj.GetComponent<EnemyBullet>().frameBulletAccel = 102;
		gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);
	}
}
