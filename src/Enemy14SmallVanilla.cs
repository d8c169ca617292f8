/*
 * A heavy enemy with life 400 that runs two independent patterns whenever its height lies between
 * SUPPRESS_POS and 4.5. The first is a sweep of mirrored red circle pairs on a 240-call counter.
 * The second is a pair of four-shot blue laser bursts, aimed from right and left muzzle points, on
 * a 120-call counter, and it shakes a child sprite while firing. Its death is animated over 20
 * calls of DestroyMySelf, fading the sprite and scattering coin emitters, so it finishes only if
 * DestroyMySelf keeps being called.
 */
using UnityEngine;

public class Enemy14SmallVanilla : EnemyX1SmallVanilla {
	protected const int ENEMY_LIFE = 400;
	
	// ショット用変数
	protected int bulletCounter1;
	protected int bulletCounter2;
	protected float aimAngle1;
	protected float aimAngle2;
	/// <summary>
	/// Counts calls of DestroyMySelf and drives every step of the death sequence.
	/// </summary>
	protected int destroyCounter;

    public Enemy14SmallVanilla()
    {
    }

	// 初期化　
    protected void Start()
    {
		base.Start();
		enemyRemainLife = ENEMY_LIFE;
    }

    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 画面上部　弾 抑制範囲
		if(transform.position.y > 4.5f) {
			// Returning here also skips the counter increments in both patterns, so they pause
			// while the enemy is out of range.
			return;
		}
		
		// 画面下部　弾 抑制範囲
		if(transform.position.y < SUPPRESS_POS) {
			return;
		}

		// Pattern 1 runs before pattern 2 on every call that gets this far, and each pattern
		// advances its own counter.
		ShootBullet01();
		ShootBullet02();
	}
	
	// 弾　生成処理 01
	private void ShootBullet01() {

		// 銃弾の角度を決定
		if(bulletCounter1 == 0) {
			// The aim is taken once per 240-call cycle, at counter 0, and every volley in that
			// cycle uses it.
			aimAngle1 = SaitamaUtil.getAngle(transformShoot.position);
		}
		
		// 銃弾を生成
		if(bulletCounter1 % 10 == 0) {
			// The loop counts down, so it breaks on its first pass once counter + 45 reaches 120.
			// Volleys therefore come at counters 0 to 70, five pairs each, and counters 80 to 230
			// fire nothing.
			for(int i = 45; i >= 5; i -= 10) {
				float delayedValue = (float)bulletCounter1 + (float)i;
				if(delayedValue >= 120) {
					break;
				}

				// 銃弾生成
				GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
				
				// 銃弾生成位置
				bullet01.transform.position = transformShoot.position;
				bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				// For counter 0 and i = 5 the delay is 5, giving aimAngle1 + 115 here and
				// aimAngle1 + 245 for bullet02. Each pair is mirrored about aimAngle1 + 180.
				bullet01.GetComponent<EnemyBullet>().bulletAngle = aimAngle1 + 120.0f - delayedValue;
				bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
				bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);

				// 銃弾生成
				GameObject bullet02 = SaitamaUtil.GetEnemyBullet();
				
				// 銃弾生成位置
				bullet02.transform.position = transformShoot.position;
				bullet02.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet02.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				bullet02.GetComponent<EnemyBullet>().bulletAngle = aimAngle1 + 240.0f + delayedValue;
				bullet02.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
				bullet02.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
			}
		}
		
		// カウンタをインクリメント
		bulletCounter1++;
		// The counter runs 0 to 239 and wraps, so after the sweep there is a long quiet stretch.
		if(bulletCounter1 >= 240) {
			bulletCounter1 = 0;
		}
	}
	
	// 弾　生成処理 02
	private void ShootBullet02() {
		
		// 銃弾の角度を決定
		if(bulletCounter2 == 30) {
			// The burst aims from the right muzzle point, 0.4 units right of transformShoot, where
			// its bullets also start.
			aimAngle2 = SaitamaUtil.getAngle(transformShoot.position + Vector3.right * 0.4f);
		}
		
		// 銃弾を生成
		if(bulletCounter2 >= 30 && bulletCounter2 <= 45) {
			MoveAnimation();
			if(bulletCounter2 % 5 == 0) {
				
				// 発射音
				GameManagerSe.soundShortBomb();

				// 銃弾生成
				GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
				
				// 銃弾生成位置
				bullet01.transform.position = transformShoot.position + Vector3.right * 0.4f;
				bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				bullet01.GetComponent<EnemyBullet>().bulletAngle = aimAngle2;
				bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
		
		// 銃弾の角度を決定
		if(bulletCounter2 == 90) {
			// The second burst re-aims from the left muzzle point, so it tracks the player afresh.
			aimAngle2 = SaitamaUtil.getAngle(transformShoot.position + Vector3.left * 0.4f);
		}
		
		// 銃弾を生成
		if(bulletCounter2 >= 90 && bulletCounter2 <= 105) {
			MoveAnimation();
			if(bulletCounter2 % 5 == 0) {
				
				// 発射音
				GameManagerSe.soundShortBomb();

				// 銃弾生成
				GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
				
				// 銃弾生成位置
				bullet01.transform.position = transformShoot.position + Vector3.left * 0.4f;
				bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				bullet01.GetComponent<EnemyBullet>().bulletAngle = aimAngle2;
				bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
		
		// カウンタをインクリメント
		bulletCounter2++;
		// The counter runs 0 to 119 and wraps, so both bursts repeat once per 120 calls.
		if(bulletCounter2 >= 120) {
			bulletCounter2 = 0;
		}
	}
	
	// アニメーション
	protected void MoveAnimation() {

		// 座標シフト
		float posX = ((float)rnd.NextDouble() - 0.5f) * 0.5f;
		float posY = ((float)rnd.NextDouble() - 0.5f) * 0.5f;
		transformShii.localPosition = new Vector3(posX, posY, 0);
	}

	
    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// 死亡+ アニメーション　カウンタ
		destroyCounter++;
		
		// 自爆アニメーション
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - destroyCounter * 0.05f);
		
		// 敵弾の一掃
		if(destroyCounter == 1) {
			// 敵弾を全削除
			deleteAllEnemyBullet();
		}
		
		// 自爆　効果音 + 中心
		if(destroyCounter == 2) {
			// コインエミッタを生成（もはや後処理には間に合わない）
			GenerateFadeout(Vector3.zero);
			// 自爆効果音
			GameManagerSe.soundPoyo();
		}

		// Emitters spread outward in steps: the centre at call 2, ±1 unit at call 5, ±2 at call 10
		// and ±3 at call 20.
		if(destroyCounter == 5) {
			// 自爆　効果音 + 中心
			GenerateFadeout(Vector3.right);
			GenerateFadeout(Vector3.left);
			// 自爆効果音
			GameManagerSe.soundPoyo();
		}
		if(destroyCounter == 10) {
			// 自爆　効果音 + 中心
			GenerateFadeout(Vector3.right * 2);
			GenerateFadeout(Vector3.left * 2);
			// 自爆効果音
			GameManagerSe.soundPoyo();
		}
		if(destroyCounter == 18) {
			if(hasBomb) {
				// アイテム系
				GameObject fadeawayItem = Instantiate(itemBomb);
				// The bomb item is placed at transformShoot's position, not at the enemy's root
				// position.
				fadeawayItem.transform.position = transformShoot.position;
			}
		}
		if(destroyCounter == 20) {
			GenerateFadeout(Vector3.right * 3);
			GenerateFadeout(Vector3.left * 3);
		
			// 自爆効果音
			GameManagerSe.soundPoyo();

			// 次ステージ移行条件
			if(stgFrameCount <= frameQuickDestroy01) {
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive(true);
			}

			Destroy(this.gameObject);
		}
	}
	
	// フェードアウトを設置する
	protected void GenerateFadeout(Vector3 pos) {

		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemyGround);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position + Quaternion.Euler(transform.eulerAngles) * pos + Quaternion.Euler(transform.eulerAngles) * Vector3.up * ((float)rnd.NextDouble() * 1.0f - 0.5f);
		
		// フェードアウトをBGに設置する
		emitter.transform.parent = BackGroundManager.instance.transform;
		
		// Each of the seven emitters from the death sequence gives silver coins with a base count
		// of 1 and a range of 1.5 to 5.0.
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 1;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
	}
}
