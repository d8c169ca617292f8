/*
 * A ground enemy with 250 life. On a 150-frame cycle it aims once at frame 120 and then sprays a
 * spread of five bullets every frame through frame 149. It dies over 20 calls of DestroyMySelf,
 * fading its sprite, clearing enemy bullets, scattering fade effects outward, possibly dropping a
 * bomb item and possibly showing a quick-kill text.
 */
using UnityEngine;

public class Enemy21SmallVanilla : EnemyX1SmallVanilla {

	protected const int ENEMY_LIFE = 250;

	protected const float BULLET_SHOOT_X = 0.7f;
	protected const float BULLET_SHOOT_Y = 0.5f;
	protected const float RANDOM_RANGE_ANGLE = 15f;
	protected const float RANDOM_RANGE_SPEED = 0.01f;

	protected int destroyCounter = 0;
	protected int bulletCountStop = 120;
	protected int bulletCountShoot = 30;
	protected int bulletCounter = 120-1;
	protected float aimAngle = 270f;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet(){
		// The counter only advances while y is between SUPPRESS_POS and 5, so the cycle pauses
		// outside that band.
		if (this.transform.position.y > 5f) {
			return;
		}
		if (this.transform.position.y < SUPPRESS_POS) {
			return;
		}
		// Starting at 119, the first passing call moves the counter to 120, the next call aims,
		// and firing starts on the call after that.
		if (this.bulletCounter == 120) {
			this.aimAngle = SaitamaUtil.getAngle (this.transformShoot.position);
		}
		if (this.bulletCounter > 120) {
			MoveAnimation ();
			for (int i = 0; i < 5; i++) {
				// (rnd*30) - 15 gives a spread in [-15, 15) degrees.
				float bulletAngle = this.aimAngle + (float)rnd.NextDouble () * 30f - RANDOM_RANGE_ANGLE;
				// Speed rises through the burst: counter 121 gives a base of about 0.0323, and
				// counter 149 gives about 0.0397, plus a random 0 to 0.02 minus 0.001.
				float bulletSpeed = (float)this.bulletCounter / 150 * 0.04f + (float)rnd.NextDouble () * 0.02f - 0.001f;
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transformShoot.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletSpeed;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
			}
		}

		this.bulletCounter++;
		if (this.bulletCounter >= 120+30) {
			bulletCounter = 0;
		}
	}

	protected void MoveAnimation(){
		// Both axes use BULLET_SHOOT_Y, so transformShii jitters within ±0.25 on x and y while
		// firing.
		float x = ((float)rnd.NextDouble () - 0.5f)*BULLET_SHOOT_Y;
		float y = ((float)rnd.NextDouble () - 0.5f)*BULLET_SHOOT_Y;
		this.transformShii.localPosition = new Vector3 (x,y,0);
	}

	protected override void DestroyMySelf(){
		// Each call advances one step, and destruction only happens on the 20th call. Alpha drops
		// by 0.05 per call and reaches 0 at step 20.
		this.destroyCounter ++;

		this.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1-this.destroyCounter * 0.05f);

		// Step 1 clears enemy bullets. Steps 2, 5 and 10 add fade effects at the centre, ±1 and ±2
		// units, and step 18 drops a bomb if hasBomb is set.
		if (this.destroyCounter == 1) {
			this.deleteAllEnemyBullet ();
		}
		if (this.destroyCounter == 2) {
			this.GenerateFadeout (Vector3.zero);
			GameManagerSe.soundPoyo ();
		}
		if (this.destroyCounter == 5) {
			this.GenerateFadeout (Vector3.right);
			this.GenerateFadeout (Vector3.left);
			GameManagerSe.soundPoyo ();
		}
		if (this.destroyCounter == 10) {
			this.GenerateFadeout (Vector3.right*2);
			this.GenerateFadeout (Vector3.left*2);
			GameManagerSe.soundPoyo ();
		}
		if (this.destroyCounter == 18 && hasBomb == true) {
			GameObject item01Bomb = Instantiate (itemBomb);
			item01Bomb.transform.position = transformShoot.position;
		}
		if (this.destroyCounter == 20) {
			this.GenerateFadeout (Vector3.right*3);
			this.GenerateFadeout (Vector3.left*3);
			GameManagerSe.soundPoyo ();
			// The quick-kill text is shown only if the kill's stgFrameCount is no later than
			// frameQuickDestroy01.
			if (stgFrameCount <= frameQuickDestroy01) {
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive (true);
			}
			Destroy (this.gameObject);

		}

	}

	protected void GenerateFadeout(Vector3 pos){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemyGround);
		// The offset pos is rotated by the enemy's rotation, and a random shift in [-0.5, 0.5)
		// along the rotated up axis scatters the effects.
		fadeawayEnemyObj.transform.position = this.transform.position + Quaternion.Euler(this.transform.eulerAngles)*pos
			+ Quaternion.Euler(this.transform.eulerAngles)*Vector3.up*((float)rnd.NextDouble ()*1f-0.5f);
		fadeawayEnemyObj.transform.parent = BackGroundManager.instance.transform;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
	}

}
