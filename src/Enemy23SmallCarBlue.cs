/*
 * A small car enemy with fixed life 6. It fires a slow three-laser spread once every 40 frames at
 * its own random phase, skipping shots near the player or low on screen. When destroyed, it leaves
 * two fade effects.
 */
using UnityEngine;

public class Enemy23SmallCarBlue : EnemyX2SmallCarBlue {

	protected const int ENEMY_LIFE = 6;	// 固定ライフ

	protected int bulletIntervalMod;	// X12SmallCarのIntervalを打ち消して、散らす用の数値

	protected int BULLET_INTERVAL = 40;	// 亜音速レーザーの発射間隔

	// Use this for initialization
	protected void Start () {
	
		// Life and firing phase are set after base.Start; the phase comes from rnd.Next(0, 40).
		base.Start();

		// HPを初期化
		this.enemyRemainLife = ENEMY_LIFE;
		/// レーザー撃つタイミングをばらつかす
		this.bulletIntervalMod = rnd.Next(0,BULLET_INTERVAL);
	}

	// 亜音速レーザーをゆっくり撃つ
	protected override void ShootBullet(){
		// Fires when the frame count mod 40 equals this car's phase; phase 7, for example, gives
		// frames 7, 47 and 87. Cars spawned together therefore fire at different times.
		if( this.stgFrameCount % this.BULLET_INTERVAL == this.bulletIntervalMod ){

			/// プレイヤーから近い距離だと抑制する
			float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
			if( SUPPRESS_RANGE > distanceFromPlayer ){
				return;
			}
			
			/// 画面下では抑制する
			if(transform.position.y<SUPPRESS_POS){
				return ;
			}

			// Three lasers at bulletAngle -5, 0 and +5 degrees, all at speed 0.05.
			for( int parallel = -5 ; parallel <= 5 ; parallel+=5 ){
				GameObject gObj = SaitamaUtil.GetEnemyBullet();
				gObj.transform.position = transform.position;
				gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				gObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;	// 何かあたり判定つけないと、ボナ禅パクられる
				gObj.GetComponent<EnemyBullet>().bulletAngle = bulletAngle + parallel;
				gObj.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
				gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
	}

	protected override void DestroyMySelf(){

		// シルバーナンバー：普通の小さい奴
		GameObject gObj = GameObject.Instantiate(fadeawayEnemyDust);	// ちょっと軽めフェード
		gObj.transform.position = this.transform.position;
		gObj.GetComponent<FadeawayEnemy>().revengeMax = 2;
		gObj.GetComponent<FadeawayEnemy>().revengeInterval =1;
		gObj.GetComponent<FadeawayEnemy>().coinCountBase =1;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMin =1.0f;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMax =4.0f;
		gObj.GetComponent<FadeawayEnemy>().coinPicture =EnemyCoin.COIN_PICTURE.SILVER;

		// The second effect is parented to BackGroundManager.instance so it moves with the
		// background; it gets coin settings but no revenge values.
		gObj = GameObject.Instantiate(fadeawayEnemyGround);
		gObj.transform.position = this.transform.position;
		gObj.transform.parent = BackGroundManager.instance.transform;
		gObj.GetComponent<FadeawayEnemy>().coinCountBase =1;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMin =1.0f;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMax =4.0f;
		gObj.GetComponent<FadeawayEnemy>().coinPicture =EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo ();
		Destroy(this.gameObject);
	}
}
