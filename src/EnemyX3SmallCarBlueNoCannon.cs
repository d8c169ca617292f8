/*
 * Base for a small enemy with no movement of its own. It runs DestroyMySelf at zero life and is
 * removed below y −6.
 */
using UnityEngine;

abstract public class EnemyX3SmallCarBlueNoCannon : EnemySmall
{
	abstract protected void DestroyMySelf();

	override public void StgFixedUpdate()
	{
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		CheckScrollOut();
	}

	protected void CheckScrollOut()
	{
		if (this.transform.position.y < -6f)
		{
			Destroy(this.gameObject);
		}
	}
}
