/*
 * Base for a mini large enemy that descends into place and fires through the subclass's
 * ShootBullet on every call. After frame 600 it sinks off-screen, and when it passes y −6 it
 * counts itself in GameManagerStageX3B.countDestroyKenchoMini.
 */
using UnityEngine;

public abstract class EnemyX3LargeKenchoMini : EnemyLarge
{
	protected const float MOVE_SPEED = 0.03f;
	abstract protected void ShootBullet();
	abstract protected void DestroyMySelf();

	public override void StgFixedUpdate()
	{
		if (stgFrameCount == 240)
		{
			this.isBarriered = false;
		}
		if (stgFrameCount < 250)
		{
			MoveAppear();
		}
		if (stgFrameCount > 600)
		{
			MoveAway();
		}
		ShootBullet();
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
	}
	void MoveAppear()
	{
		float coef = 1f;
		if (stgFrameCount >= 150)
		{
			// Speed eases out between frames 150 and 250; for example, at frame 200 the
			// coefficient is 0.5.
			coef = (250 - stgFrameCount) / 100f;
		}
		this.transform.position += Vector3.down * MOVE_SPEED * coef;
	}
	void MoveAway()
	{
		float coef = 1f;
		if (stgFrameCount <= 700)
		{
			coef = (stgFrameCount - 600) / 100f;
		}
		this.transform.position += Vector3.down * MOVE_SPEED * coef;
		if (this.transform.position.y < -6f)
		{
			GameManagerStageX3B.countDestroyKenchoMini++;
			Destroy(this.gameObject);
		}
	}
}
