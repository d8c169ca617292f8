/*
 * A smaller boss piece with 100 life. From frame 240 it fires a pair of bullets every 10th frame.
 * When destroyed, it leaves a fade effect with revenge and coin settings and adds one to
 * GameManagerStageX3B.countDestroyKenchoMini.
 */
using UnityEngine;

/// <summary>
/// ボスのミニケンチョウその２
/// </summary>
public class Enemy23LargeKenchoMini : EnemyX3LargeKenchoMini {
	private const int ENEMY_LIFE = 100;

	protected void Start(){

		this.enemyRemainLife = ENEMY_LIFE;

		base.Start();
	}

	protected override void ShootBullet(){
		// しばらくは攻撃はしないことにした
		if( stgFrameCount < 240 ){
			return ;
		}

		// 10フレに1回
		if( stgFrameCount % 10 !=0 ){
			return ;
		}
		// One random offset in [-3, 3) is shared by both shots, so the bullets fired 0.7 units
		// left and right of the body stay parallel at 270 plus that offset.
		float randomDiff = (float)rnd.NextDouble() * 6 - 3 ;
		{
			GameObject gObj = SaitamaUtil.GetEnemyBullet();
			gObj.transform.position = this.transform.position + Vector3.left * 0.7f;
			gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			gObj.GetComponent<EnemyBullet>().hitDepth = 0.10f;
			gObj.GetComponent<EnemyBullet>().bulletAngle = 270 + randomDiff;
			gObj.GetComponent<EnemyBullet>().verocityScalar = 0.20f;
			gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
		}
		{
			GameObject gObj = SaitamaUtil.GetEnemyBullet();
			gObj.transform.position = this.transform.position + Vector3.right * 0.7f;
			gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			gObj.GetComponent<EnemyBullet>().hitDepth = 0.10f;
			gObj.GetComponent<EnemyBullet>().bulletAngle = 270 + randomDiff;
			gObj.GetComponent<EnemyBullet>().verocityScalar = 0.20f;
			gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
		}
	}
	protected override void DestroyMySelf(){

		// 目覚めタイプ
		GameObject gObj = GameObject.Instantiate(fadeawayEnemySky);
		gObj.transform.position = this.transform.position;
		// This effect uses up to five revenges at interval 10 and a base of four silver coins
		// spread over a range of 1 to 4.
		gObj.GetComponent<FadeawayEnemySky>().setParam(3.0f,1.5f);
		gObj.GetComponent<FadeawayEnemy>().revengeMax = 5;
		gObj.GetComponent<FadeawayEnemy>().revengeInterval =10;
		gObj.GetComponent<FadeawayEnemy>().coinCountBase =4;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMin =1.0f;
		gObj.GetComponent<FadeawayEnemy>().coinRangeMax =4.0f;
		gObj.GetComponent<FadeawayEnemy>().coinPicture =EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo();
		// ステージカウンターアップ
		GameManagerStageX3B.countDestroyKenchoMini++;
		Destroy(this.gameObject);
	}

}
