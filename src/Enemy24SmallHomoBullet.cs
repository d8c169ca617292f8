/*
 * Every 20 frames, at counts 10, 30, 50 and so on, releases two accelerating blue bullets in
 * random directions.
 */
using UnityEngine;

public class Enemy24SmallHomoBullet :EnemyX4SmallHomoBullet
{
    
	protected override void ShootBullet()
	{

		if (stgFrameCount % 20 == 10)
		{
			for (int i = 0; i < 2; i++)
			{
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = Random.Range (0.0f, 360.0f);
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 2.0f / 100.0f;
				// The value falls as the frame count rises: a shot at frame 10 gets 170, one at
				// frame 170 gets 10, and from frame 190 on the value is negative.
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 180 - stgFrameCount;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 180;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
			}
		}

	}
}
