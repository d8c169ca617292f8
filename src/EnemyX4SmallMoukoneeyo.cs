/*
 * Base for small enemies that fly at a fixed velocity taken from their spawn rotation, fire
 * through subclasses each fixed step, and are destroyed past the left edge.
 */
using UnityEngine;

public abstract class EnemyX4SmallMoukoneeyo : EnemySmall
{
	public float moveSpeed;

	protected float moveSpeedX;

	protected float moveSpeedY;

	protected abstract void ShootBullet();

	protected abstract void DestroyMySelf();

	protected EnemyX4SmallMoukoneeyo()
	{
	}

	protected void Start()
	{
		base.Start();
		StartCalcSpeed();
	}

	protected void StartCalcSpeed()
	{
		// The heading is the z rotation plus 180 degrees, so z = 0 gives (-moveSpeed, 0) per step;
		// a y rotation of 90 or more mirrors X.
		moveSpeedX = Mathf.Cos(Mathf.Deg2Rad * (base.transform.eulerAngles.z + 180f)) * moveSpeed;
		moveSpeedY = Mathf.Sin(Mathf.Deg2Rad * (base.transform.eulerAngles.z + 180f)) * moveSpeed;
		if (base.transform.eulerAngles.y >= 90f)
		{
			moveSpeedX *= -1f;
		}
	}

	public override void StgFixedUpdate()
	{
		ShootBullet();
		MoveEnemy();
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		CheckScrollOut();
	}

	private void MoveEnemy()
	{
		base.transform.position += new Vector3(moveSpeedX, moveSpeedY, 0f);
	}

	private void CheckScrollOut()
	{
		if (base.transform.position.x < -4.8f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
