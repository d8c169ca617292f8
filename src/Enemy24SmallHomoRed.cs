/*
 * Fires a rotating spiral of red lasers on every even frame with no end frame: two bullets from
 * posShoot1 and two from posShoot2. Angles are moveAngle plus or minus six degrees per frame, so
 * the two sides turn in opposite directions. Start sets life and score before base.Start runs.
 */
using UnityEngine;

public class Enemy24SmallHomoRed : EnemyX4SmallHomoRed {

	protected const int ENEMY_LIFE = 2;
	protected const int ROW_SCORE = 0;

	/// <summary>
	/// The values are set before base.Start(), so that call sees them.
	/// </summary>
	protected void Start()
	{
		enemyRemainLife = ENEMY_LIFE;
		rowScore = ROW_SCORE;
		base.Start ();
	}

	protected override void ShootBullet()
	{

		// Unlike Enemy24SmallHomoBlue there is no upper frame limit, so firing lasts as long as
		// ShootBullet is called.
		if (stgFrameCount % 2 == 0)
		{


			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transform.position + posShoot1;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			// At frame 10 the posShoot1 pair flies at moveAngle+60 and moveAngle+62, and the
			// posShoot2 pair below at moveAngle-60 and moveAngle-58. Each volley turns 12 degrees
			// from the last.
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + stgFrameCount * 6;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 6.0f / 140.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);


			enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transform.position + posShoot1;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + stgFrameCount * 6 + 2;
			// The second bullet of each pair is 2 degrees off and slightly slower, 0.04 against
			// about 0.043, so the pair separates as it travels.
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 7.0f / 175.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);



			enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transform.position + posShoot2;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle - stgFrameCount * 6;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 6.0f / 140.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);


			enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transform.position + posShoot2;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle - stgFrameCount * 6 + 2;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 7.0f / 175.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
		}

	}
}
