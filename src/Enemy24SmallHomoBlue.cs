/*
 * Fires two mirrored fans of blue lasers, two bullets from posShoot1 and two from posShoot2, while
 * stgFrameCount is 40 or less. Start sets life and score before it hands over to base.Start, and
 * ShootBullet derives each angle from moveAngle and the frame count so the two fans open in
 * opposite directions.
 */
using UnityEngine;

public class Enemy24SmallHomoBlue : EnemyX4SmallHomoBlue {

	protected const int ENEMY_LIFE = 2;
	protected const int ROW_SCORE = 0;

	/// <summary>
	/// enemyRemainLife and rowScore are assigned before base.Start() runs, so that call sees these
	/// values.
	/// </summary>
	protected void Start()
	{
		enemyRemainLife = ENEMY_LIFE;
		rowScore = ROW_SCORE;
		base.Start ();
	}

	protected override void ShootBullet()
	{

		// Only even counts from 0 to 40 fire, which is 21 volleys of four bullets if the count
		// starts at 0.
		if (stgFrameCount <= 40)
		{
			if (stgFrameCount % 2 == 0)
			{

				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

				enemyBullet.transform.position = transform.position + posShoot1;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				// This angle grows by 0.4 per frame and the next one by 0.5. At frame 20 they are
				// moveAngle+10 and moveAngle+12, and the posShoot2 pair below gets moveAngle-6 and
				// moveAngle-8.
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + 2 + stgFrameCount * 0.4f;
				// 6/140 is about 0.043 and 7/175 is 0.04, so the two bullets of each pair differ
				// in speed as well as angle.
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 6.0f / 140.0f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);


				enemyBullet = SaitamaUtil.GetEnemyBullet ();

				enemyBullet.transform.position = transform.position + posShoot1;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + 2 + stgFrameCount * 0.5f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 7.0f / 175.0f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);



				enemyBullet = SaitamaUtil.GetEnemyBullet ();

				enemyBullet.transform.position = transform.position+posShoot2;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + 2 - stgFrameCount * 0.4f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 6.0f / 140.0f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);


				enemyBullet = SaitamaUtil.GetEnemyBullet ();

				enemyBullet.transform.position = transform.position + posShoot2;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = moveAngle + 2 - stgFrameCount * 0.5f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 7.0f / 175.0f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}




	}
}
