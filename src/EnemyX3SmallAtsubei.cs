/*
 * Base for a small enemy that flies on a steadily turning heading. On each call it runs
 * DestroyMySelf once life is zero or less. It then turns moveAngle one degree toward the angle
 * SaitamaUtil.getAngle gives for its position, moves along that heading, and removes itself
 * outside the play area.
 */
using UnityEngine;

public abstract class EnemyX3SmallAtsubei : EnemySmall
{
	protected const float SPEED_MOVE = 0.08f;
	protected const float SPEED_ROTATE = 1f;

	protected float moveAngle;

	abstract protected void DestroyMySelf();

	protected void Start()
	{
		base.Start();
		if (this.transform.position.x < 0)
		{
			this.transform.eulerAngles = Vector3.up * 180f;
		}
		moveAngle = SaitamaUtil.getAngle(this.transform.position);
	}

	public override void StgFixedUpdate()
	{
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		ChangeMoveAngle();
		MoveEnemy();
		CheckScrollOut();
	}
	void ChangeMoveAngle()
	{
		float centerAngle = SaitamaUtil.getAngle(this.transform.position);
		// gapAngle is shifted to 0 or above, and turning by +1 when it is under 180 takes the
		// shorter way round.
		float gapAngle = centerAngle - moveAngle;
		while (gapAngle < 0f)
		{
			gapAngle += 360f;
		}
		while (moveAngle < 0f)
		{
			moveAngle += 360f;
		}
		while (moveAngle > 360f)
		{
			moveAngle -= 360f;
		}

		if (gapAngle < 180f)
		{
			moveAngle += SPEED_ROTATE;
		}
		else
		{
			moveAngle -= SPEED_ROTATE;
		}
	}
	void MoveEnemy()
	{
		// The speed factor never drops below 1 and grows after 120 frames; at frame 240 the step
		// is 0.16.
		float coef = Mathf.Max(stgFrameCount / 120f, 1f);
		this.transform.position += new Vector3(Mathf.Cos(moveAngle * Mathf.PI / 180f), Mathf.Sin(moveAngle * Mathf.PI / 180f), 0f) * SPEED_MOVE * coef;
	}
	void CheckScrollOut()
	{
		if (this.transform.position.y < -5f)
		{
			Destroy(this.gameObject);
		}
		if (Mathf.Abs(this.transform.position.x) > 7.8f)
		{
			Destroy(this.gameObject);
		}
	}
}
