/*
 * Base for small enemies that drift straight down each fixed step, fire through subclasses, and
 * are destroyed below y = -7; nothing runs while isStop is set.
 */
using UnityEngine;

public abstract class EnemyX4SmallSupporter : EnemySmall
{
	protected const float SPEED = 0.005f;

	protected const float SUPPRESS_RANGE = 2.5f;

	protected const float SUPPRESS_POS = -1f;

	protected EnemyX4SmallSupporter()
	{
	}

	protected void Start()
	{
		base.Start();
	}

	public override void StgFixedUpdate()
	{
		if (isStop)
		{
			return;
		}
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		MoveEnemy();
		ShootBullet();
		checkScrollOut();
	}

	protected abstract void ShootBullet();

	protected abstract void DestroyMySelf();

	private void MoveEnemy()
	{
		// At 0.005 units per step, falling 10 units takes 2000 steps.
		base.transform.position += Vector3.down * SPEED;
	}

	private void checkScrollOut()
	{
		if (base.transform.position.y < -7f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
