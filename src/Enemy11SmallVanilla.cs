/*
 * Runs a large ground enemy with 250 life that shoots only while its y is between SUPPRESS_POS and
 * 5, using a 150-call counter. At 120 it aims from transformShoot. From 121 to 149 it shakes
 * transformShii and sprays five jittered bullets per call. DestroyMySelf runs over 20 calls,
 * driven by destroyCounter: it fades the sprite, clears enemy bullets, spawns widening pairs of
 * coin fade-aways and may drop a bomb. It then destroys the object, showing the QUICK01 text if
 * the kill came early.
 */
using UnityEngine;

public class Enemy11SmallVanilla : EnemyX1SmallVanilla {
	protected const int ENEMY_LIFE = 250;

	protected const float BULLET_SHOOT_X = 0.7f;
	protected const float BULLET_SHOOT_Y = 0.5f;
	protected const float RANDOM_RANGE_ANGLE = 12.0f;
	protected const float RANDOM_RANGE_SPEED = 0.005f;

	//Destroy
	protected int destroyCounter; //フレームカウンタ

	//BulletInterval
	protected int bulletIntervalMod;
	/// <summary>
	/// Starting at 119, the first in-band call only increments, the second aims and the third
	/// begins firing.
	/// </summary>
	protected int bulletCounter = 119;
	protected float aimAngle = 270.0f;//地面のアメーバ
	protected int BULLET_INTERVAL = 90;

	//Start
	protected void Start(){
		base.Start ();
		enemyRemainLife =ENEMY_LIFE;
	}

	//Attack From Sub Class

	/************ ATTACK!  ************/
	protected override void ShootBullet(){
		//画面上部では射撃しない
		if (transform.position.y > 5.0f) {
			// The early returns also skip the counter increment, so the cycle pauses while the
			// enemy is outside the band.
			return;
		}
		//画面下部はしない
		if (transform.position.y < SUPPRESS_POS) {
			return;
		}
		//何もしないフレーム
		//狙いを定めるフレーム
		if (bulletCounter == 120) {
			aimAngle = SaitamaUtil.getAngle (transformShoot.position);
		}

		//ショットを開始しましょう
		if (bulletCounter > 120) {
			MoveAnimation ();
			for (int i = 0; i < 5; i++) {
				// 24 × NextDouble − 12 gives an angle spread of [-12, 12) around the stored aim.
				float bulletAngleFurue = aimAngle + (float)rnd.NextDouble () * 24.0f - RANDOM_RANGE_ANGLE;
				// The speed rises with the counter, from about 0.032 at counter 121 to about 0.040
				// at 149, with ±0.005 of jitter.
				float bulletSpeedFurue = bulletCounter / 150.0f * 0.04f + (float)rnd.NextDouble () * 0.01f - RANDOM_RANGE_SPEED;
				//弾を生成
				//生成した弾の角度を調整
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				//位置を調整
				enemyBullet.transform.position = transformShoot.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngleFurue;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletSpeedFurue;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
			}
		}
		bulletCounter++;
		//カウンタリセット
		if (bulletCounter >= 150) {
			bulletCounter = 0;
		}
	}
	//ふるふる
	protected void MoveAnimation(){
		// The shake offset lies within ±0.25 on each axis. transformShii keeps its last offset
		// after the burst ends.
		float furueX = ((float)rnd.NextDouble () - 0.5f) * 0.5f;
		float furueY = ((float)rnd.NextDouble () - 0.5f) * 0.5f;
		transformShii.localPosition = new Vector3 (furueX, furueY, 0.0f);
	}

	//死ぬモーション
	protected override void DestroyMySelf(){
		//死ぬフレームをカウント
		destroyCounter ++;
		//透明化していく
		GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f - destroyCounter*0.05f);

		//フェードアウト
		if (destroyCounter == 1) {
			// Enemy bullets are cleared only on the first death call.
			deleteAllEnemyBullet ();
		}
		if (destroyCounter == 2) {
			// Fade-aways appear at offsets 0, ±1, ±2 and ±3 units on calls 2, 5, 10 and 20. Since
			// alpha is 1 − 0.05 × destroyCounter, the sprite reaches alpha 0 on call 20.
			GenerateFadeout (Vector3.zero);
			GameManagerSe.soundPoyo ();
		}
		if (destroyCounter == 5) {
			GenerateFadeout (Vector3.right);
			GenerateFadeout (Vector3.left);
			GameManagerSe.soundPoyo ();
		}
		if (destroyCounter == 10) {
			GenerateFadeout (Vector3.right * 2.0f);
			GenerateFadeout (Vector3.left * 2.0f);
			GameManagerSe.soundPoyo ();
		}
		//ボムを排出して死ぬ
		if (destroyCounter ==18 && hasBomb) {
			// The bomb drops on call 18 only when hasBomb is set.
			GameObject bomb = Instantiate (itemBomb);
			bomb.transform.position = transformShoot.position;
		}
		if (destroyCounter ==20) {
			GenerateFadeout (Vector3.right * 3.0f);
			GenerateFadeout (Vector3.left * 3.0f);
			GameManagerSe.soundPoyo ();
			// The quick-kill text shows only when the enemy dies by frame frameQuickDestroy01 of
			// its own stgFrameCount.
			if (stgFrameCount <= frameQuickDestroy01) {
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Spawns one coin fade-away at pos rotated into this object's frame, plus a random offset of
	/// [-0.5, 0.5) along its local up. The fade-away is parented to the background so it scrolls
	/// with the ground.
	/// </summary>
	protected void GenerateFadeout(Vector3 pos){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemyGround);
		fadeaway.transform.position = transform.position 
			+ Quaternion.Euler (transform.eulerAngles) * pos
			+ Quaternion.Euler (transform.eulerAngles) * Vector3.up * ((float)rnd.NextDouble() * 1.0f - 0.5f);
		fadeaway.transform.parent = BackGroundManager.instance.transform;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
	}
}
