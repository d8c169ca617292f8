/*
 * Base for a small enemy that glides in along moveAngle for 60 frames and fires ShootBullet during
 * frames 120–150, 240–270 and 360–390. From frame 366 it drops, with speed ramping up to 0.1 by
 * frame 380, until it is removed below y −6.
 */
using UnityEngine;

abstract public class EnemyX3SmallSaitamaBit : EnemySmall
{
	const float MOVE_SPEED = 0.017f;
	public float moveAngle = 270f;

	abstract protected void ShootBullet();

	abstract protected void DestroyMySelf();

	override public void StgFixedUpdate()
	{
		if (stgFrameCount < 60)
		{
			MoveEncount();
		}
		if (stgFrameCount >= 120 && stgFrameCount <= 150)
		{
			ShootBullet();
		}
		if (stgFrameCount >= 240 && stgFrameCount <= 270)
		{
			ShootBullet();
		}
		if (stgFrameCount >= 360 && stgFrameCount <= 390)
		{
			ShootBullet();
		}
		if (stgFrameCount > 365)
		{
			MoveDown();
		}
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		CheckScrollOut();
	}
	void MoveEncount()
	{
		this.transform.position += Quaternion.Euler(0, 0, this.moveAngle) * Vector3.right * MOVE_SPEED;
	}
	void MoveDown()
	{
		float coef = 0.1f;
		if (stgFrameCount < 380)
		{
			coef *= (stgFrameCount - 365) / 15f;
		}
		this.transform.position += Vector3.down * coef;
	}
	void CheckScrollOut()
	{
		if (this.transform.position.y < -6f)
		{
			Destroy(this.gameObject);
		}
	}
}
