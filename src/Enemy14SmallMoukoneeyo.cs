/*
 * On each ShootBullet call it fires one red needle in a random direction from a fixed offset below
 * the body. On death it leaves a gold coin emitter parented to the background, plays a sound,
 * clears all enemy bullets and destroys itself.
 */
using UnityEngine;

public class Enemy14SmallMoukoneeyo : EnemyX4SmallMoukoneeyo {
	protected const int ENEMY_LIFE = 50;
	
	/// <summary>
	/// The offset, measured from the enemy's position, is where every needle starts.
	/// </summary>
	protected Vector3 POS_SHOOT = new Vector3(-0.30f, -1.44f, 0);
    
    public Enemy14SmallMoukoneeyo()
    {
    }
    
	// 初期化　
    protected void Start()
    {
		// Life is assigned after base.Start returns.
		base.Start();
		
		enemyRemainLife = ENEMY_LIFE;
    }
    
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 銃弾生成01
		GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
		
		// 銃弾生成位置
		bullet01.transform.position = transform.position + POS_SHOOT;
		bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
		// Next(0, 360) gives whole degrees from 0 to 359, so the needles scatter in all directions
		// in one-degree steps.
		bullet01.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 360);
		bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
		bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
	}
	
    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemySky);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position;
		
		// フェードアウトをBGに設置する
		emitter.transform.parent = BackGroundManager.instance.transform;
		
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 4;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		
		// 自爆効果音
		GameManagerSe.soundPoyo();
		
		// 敵弾を全削除
		deleteAllEnemyBullet();
		
		// 自分を破棄する
		Destroy(this.gameObject);
	}
}
