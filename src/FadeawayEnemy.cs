/*
 * Base class for short-lived enemy remnants that fire revenge bullets at the player and release a
 * batch of coins. Start registers the object. When coinCountBase is non-zero, calcCoinDuplicate
 * multiplies the coin count by 1 to 5 based on the player's distance and spawns a matching
 * multiplier badge. Subclasses call ShootRevenge and GenerateCoin each tick. Both read
 * stgFrameCount, and ShootRevenge also subtracts from it. rnd is seeded with 0, so every instance
 * draws the same sequence of offsets.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using TMPro;

/// <summary>
/// フェードアウェイモーションの敵の親クラス
/// </summary>
public abstract class FadeawayEnemy : MonoBehaviourEx
{

	// 反撃回数
	public int revengeMax ;
	// 反撃間隔
	public int revengeInterval = 8;
	// 反撃の誤差
	public float revengeRange = 0.2f;
	/// <summary>
	/// Half-width in degrees of the random spread added to each revenge bullet's aim.
	/// </summary>
	public float revengeAngle = 5.0f;
	public float revengeVerocity = 0.04f;
	/// <summary>
	/// No revenge bullet is fired while the player is closer than this distance.
	/// </summary>
	public float revengeSupress = 1.2f;

	public int coinCountBase;
	/// <summary>
	/// Coins still to release; GenerateCoin lowers it by one per coin.
	/// </summary>
	private int coinCount;

	/// <summary>
	/// Used in calcCoinDuplicate: coinRangeMin is subtracted from the distance, and the result is
	/// divided by coinRangeMax.
	/// </summary>
	public float coinRangeMin;
	public float coinRangeMax;

	public EnemyCoin.COIN_PICTURE coinPicture;

	private int stgFrameCountPrevCoin;

	private System.Random rnd = new System.Random(0);
	
	// Use this for initialization
	protected void Start () {
		SaitamaUtil.RegisterGameObject(this.gameObject);

		if(this.coinCountBase != 0) calcCoinDuplicate();
	}

	protected void calcCoinDuplicate()
	{
		float distFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
		// dup = 5 - (int)((d - min) / max * 4), with truncation toward zero. With min 1 and max 4:
		// d = 3 gives 2, so dup = 3. d = 0.5 gives -0.5, which truncates to 0, so dup = 5. d = 10
		// gives dup = -4, which the clamp below raises to 1.
		int dup = 5 - (int)((distFromPlayer - this.coinRangeMin) / this.coinRangeMax * 4);

		if(dup > 5) dup = 5;
		if(dup < 1) dup = 1;

		this.coinCount = this.coinCountBase * dup;

		// Spawns the multiplier badge at this enemy's position; setPicture below chooses its
		// sprite.
		GameObject mul = (GameObject)Instantiate(Resources.Load("Prefabs/EnemyCoin/EnemyCoinMultiple"));
		mul.transform.position = this.transform.position;

		switch(dup)
		{
			case 1:
				mul.GetComponent<EnemyCoinMultiple>().setPicture(EnemyCoinMultiple.MULTIPLE_PICTURE.X1);
				SaveDataManager.saveData.countMultiple1++;
				break;
			case 2:
				mul.GetComponent<EnemyCoinMultiple>().setPicture(EnemyCoinMultiple.MULTIPLE_PICTURE.X2);
				SaveDataManager.saveData.countMultiple2++;
				break;
			case 3:
				mul.GetComponent<EnemyCoinMultiple>().setPicture(EnemyCoinMultiple.MULTIPLE_PICTURE.X3);
				SaveDataManager.saveData.countMultiple3++;
				break;
			case 4:
				mul.GetComponent<EnemyCoinMultiple>().setPicture(EnemyCoinMultiple.MULTIPLE_PICTURE.X4);
				SaveDataManager.saveData.countMultiple4++;
				break;
			case 5:
				mul.GetComponent<EnemyCoinMultiple>().setPicture(EnemyCoinMultiple.MULTIPLE_PICTURE.X5);
				SaveDataManager.saveData.countMultiple5++;
				break;
			default:
				// The clamp above keeps dup within 1 to 5, so this branch cannot be reached from
				// here.
				throw new CaseNotDefineException();
		}
	}

	/// <summary>
	/// 反撃する
	/// </summary>
	protected void ShootRevenge()
	{
		// A revengeMax of 0 disables revenge entirely.
		if (revengeMax == 0){
			return;
		}

		// Each pass uses up revengeInterval ticks and one shot. For example, with interval 8 and a
		// count of 9, the count becomes 1 and one shot is tried. The distance, height and edge
		// checks below return only after these decrements, so a shot they block is still used up.
		while (stgFrameCount > revengeInterval && revengeMax != 0){
			stgFrameCount -= revengeInterval;
			revengeMax -- ;
			
			//反撃
			//１＠８フレなので、前フレの残りを減らすだけで、弾が発射できる
			float distFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
			if (revengeSupress > distFromPlayer) {
				return;
			}

			if(this.transform.position.y < -3f) return;

			//random position
			float verticalRange = ((float)(rnd.NextDouble())) * this.revengeRange * 2 - this.revengeRange;
			float horizonRange = ((float)(rnd.NextDouble())) * this.revengeRange * 2 - this.revengeRange;
			float angleRange = ((float)(rnd.NextDouble())) * this.revengeAngle * 2 - this.revengeAngle;

			float nextX = this.transform.position.x + horizonRange;

			//画面外だったら発射しない
			if(Mathf.Abs(nextX) > 2.8f) return;

			// 弾の生存
			GameObject bullet = SaitamaUtil.GetEnemyBullet();
			bullet.transform.position = this.transform.position + Vector3.up * verticalRange + Vector3.right * horizonRange;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
			// Aims using the angle SaitamaUtil.getAngle returns for this position, plus the random
			// spread.
			bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position) + angleRange;
			bullet.GetComponent<EnemyBullet>().verocityScalar = this.revengeVerocity;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.REVENGE);
		}
	}

	protected void GenerateCoin()
	{
		// Zero means either that no coins were assigned or that all of them have been released.
		if (coinCount == 0) return;

		// Releases at most one coin every 3 ticks. For example, base 4 with dup 3 gives 12 coins
		// over about 36 ticks.
		if(stgFrameCount - stgFrameCountPrevCoin >= 3)
		{
			float verticalRange = ((float)(rnd.NextDouble())) * this.revengeRange * 2 - this.revengeRange;
			float horizonRange = ((float)(rnd.NextDouble())) * this.revengeRange * 2 - this.revengeRange;

			GameObject bullet = PoolBulletCoin.GetObject();
			bullet.transform.position = this.transform.position + Vector3.up * verticalRange + Vector3.right * horizonRange;
			// Horizontal drift for the coin in [-0.005, 0.005) per tick.
			bullet.GetComponent<EnemyCoin>().velocityY = (float)(rnd.NextDouble()) * 0.01f - 0.005f;
			bullet.GetComponent<EnemyCoin>().setPicture(this.coinPicture);
			coinCount -= 1;
			stgFrameCountPrevCoin = stgFrameCount;
		}
	}
}
