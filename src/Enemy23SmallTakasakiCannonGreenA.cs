/*
 * A 300-hit-point cannon that fires rotating six-way spirals of large blue bullets from two muzzle
 * points while its y lies between the two suppress limits. DestroyMySelf is called repeatedly and
 * steps through a 60-count death sequence driven by destroyCounter. On the first call it clears
 * enemy bullets, and it fades the sprite throughout. It spawns staged explosions and coin drops,
 * then on the final call picks a quick-kill message from stgFrameCount, sets
 * GameManagerStageX3A.isDestroyedGokabo and removes the object.
 */
using UnityEngine;

public class Enemy23SmallTakasakiCannonGreenA : EnemyX3SmallTakasakiCannonGreenA
{
	protected const int ENEMY_LIFE = 300;

	protected void Start ()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet ()
	{
		// 中止判定
		if (this.transform.position.y > SUPPRESS_POS_TOP) {
			return;
		}
		if (this.transform.position.y < SUPPRESS_POS_BOTTOM) {
			return;
		}
		//
		bulletCounter++;
		// Within each 30-count cycle, volleys fire when the remainder is 0, 3, 6 or 9. That gives
		// four volleys 3 counts apart, followed by a gap of 21 counts.
		if ((bulletCounter % 3) == 0 && (bulletCounter % 30) < 12) {
			// Six angles 60 degrees apart. The right muzzle adds 0.8 degrees per count and the
			// left subtracts it, so the two spirals turn in opposite directions. For example, at
			// count 3 the right set starts at 272.4 degrees and the left set at 267.6.
			for (int angle = 0; angle < 360; angle += 60) {
				// 右方
				GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position + POS_RIGHT;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = 270f + bulletCounter * 0.8f + angle;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				// 左方
				instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position + POS_LEFT;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = 270f - bulletCounter * 0.8f - angle;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}
	}

	protected override void DestroyMySelf ()
	{
		// Alpha drops by 0.02 per call and reaches 0 at count 50.
		this.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f - destroyCounter * 0.02f);
		//
		if (destroyCounter == 0) {
			// Enemy bullets are cleared only on the first death call.
			deleteAllEnemyBullet ();
		}
		// 右下
		if (destroyCounter == 5) {
			// This and the later stages at counts 10, 18, 30 and 50 each spawn one fade-away
			// effect around the body with silver coins. The ground effects at 30 and 50 use a coin
			// base of two instead of one.
			GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemyDust);
			instObj.transform.position = this.transform.position + Vector3.left * 0.5f + Vector3.down * 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		// 左下
		if (destroyCounter == 10) {
			GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemyDust);
			instObj.transform.position = this.transform.position + Vector3.right * 0.5f + Vector3.down * 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		// 地面1
		if (destroyCounter == 18) {
			GameObject instObj = Object.Instantiate (fadeawayEnemyGround);
			instObj.transform.position = this.transform.position + Vector3.down * 1f;
			instObj.transform.parent = this.transform.parent;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		// 地面2
		if (destroyCounter == 30) {
			GameObject instObj = Object.Instantiate (fadeawayEnemyGround);
			instObj.transform.position = this.transform.position + Vector3.left * 0.3f;
			instObj.transform.parent = this.transform.parent;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		// 地面3
		if (destroyCounter == 50) {
			GameObject instObj = Object.Instantiate (fadeawayEnemyGround);
			instObj.transform.position = this.transform.position + Vector3.right * 0.3f;
			instObj.transform.parent = this.transform.parent;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

		}
		// 空
		if (destroyCounter == 55) {
			// At count 55 a sky effect with revengeMax 10, a coin base of three and gold coins
			// plays with the boss-destroy sound.
			GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemySky);
			instObj.transform.position = this.transform.position;
			instObj.GetComponent<FadeawayEnemySky> ().setParam (6f, 1.5f);
			instObj.GetComponent<FadeawayEnemy> ().revengeMax = 10;
			instObj.GetComponent<FadeawayEnemy> ().revengeInterval = 5;
			instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 3;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
			instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy ();
		}
		//
		if (destroyCounter == 58) {
			// The item bomb appears at count 58, two calls before the object is removed.
			GameObject instObj = Object.Instantiate<GameObject> (itemBomb);
			instObj.transform.position = this.transform.position;
		}
		//
		destroyCounter++;
		if (destroyCounter >= 60) {
			// The thresholds are checked in the order 03, 02, 01, and the first one that
			// stgFrameCount does not exceed picks the message. If stgFrameCount exceeds all three,
			// no message is shown.
			if (stgFrameCount <= FRAME_QUICK_DESTROY03) {
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
				EnemyQuick.instance.gameObject.SetActive (true);
			} else if(stgFrameCount <= FRAME_QUICK_DESTROY02){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
				EnemyQuick.instance.gameObject.SetActive (true);
			}else if(stgFrameCount <= FRAME_QUICK_DESTROY01){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive (true);
			}
			// The flag is set whether or not a message was shown, just before the object is
			// removed.
			GameManagerStageX3A.isDestroyedGokabo = true;
			Destroy (this.gameObject);
		}
	}
}
