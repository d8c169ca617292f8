/*
 * Group enemy whose six children sit on an ellipse 2 wide and 1 tall. The ellipse rotates each
 * frame while the group slides sideways and down. modeMove sets both the direction of rotation and
 * the sideways drift, and posStopY is the x limit at which the sideways drift stops. Subclasses
 * fire through ShootBullet after positions are updated.
 */
using UnityEngine;

public abstract class EnemyX6SmallSaitamaCircle : EnemySmall
{
	public enum MODE_MOVE
	{
		RIGHT,
		LEFT
	}
	
	protected const float SPEED_ANGLE = 0.3f;

	protected const float SPEED_MOVE = 0.025f;

	public EnemyX6SmallSaitamaCircle.MODE_MOVE modeMove;

	public float angle;

	public float posStopY = 3f;
	
	protected Transform[] enemyTransforms = new Transform[6];
	
	
	abstract protected void ShootBullet();
	
	// Use this for initialization
	protected void Start ()
	{
		base.Start();
		
		// Needs at least six children, which start 60° apart on the ellipse from the initial
		// angle.
		for (int i = 0; i < 6; i++)
		{
			this.enemyTransforms[i] = this.transform.GetChild(i);
			this.enemyTransforms[i].localPosition = new Vector3(Mathf.Cos((this.angle + i * 60f) * Mathf.Deg2Rad) * 2f, Mathf.Sin((this.angle + i * 60f) * Mathf.Deg2Rad) * 1f, 0f);
		}
	}
	
	
	// Fixed Updates
	public override void StgFixedUpdate()
	{
		switch (this.modeMove)
		{
		case EnemyX6SmallSaitamaCircle.MODE_MOVE.RIGHT:
			this.angle += SPEED_ANGLE;
			break;
		case EnemyX6SmallSaitamaCircle.MODE_MOVE.LEFT:
			this.angle -= SPEED_ANGLE;
			break;
		}
		
		this.StgFixedUpdateEnemyMove();
		this.StgFixedUpdateChildrenPos();
		this.ShootBullet();
	}
	
	protected void StgFixedUpdateEnemyMove()
	{
		switch (this.modeMove)
		{
		case EnemyX6SmallSaitamaCircle.MODE_MOVE.RIGHT:
			// RIGHT mode drifts left while x is at least -posStopY, which is -3 by default. LEFT
			// mode mirrors this toward +posStopY.
			if (this.transform.position.x >= -posStopY)
			{
				this.transform.position += Vector3.left * SPEED_MOVE;
			}
			break;
		case EnemyX6SmallSaitamaCircle.MODE_MOVE.LEFT:
			if (this.transform.position.x <= posStopY)
			{
				this.transform.position += Vector3.right * SPEED_MOVE;
			}
			break;
		}
		
		// The downward drift of 0.025 per frame applies in every mode.
		this.transform.position += Vector3.down * SPEED_MOVE;
		
		// Removal checks the left edge at x of -5 and the bottom edge at y of -5.
		if (this.transform.position.x <= -5f || this.transform.position.y <= -5f)
		{
			GameObject.Destroy(this.gameObject);
		}
	}
	
	protected void StgFixedUpdateChildrenPos()
	{
		for (int i = 0; i < 6; i++)
		{
			// Children are fetched again and placed every frame, so the ellipse follows the
			// updated angle.
			this.enemyTransforms[i] = this.transform.GetChild(i);
			this.enemyTransforms[i].localPosition = new Vector3(Mathf.Cos((this.angle + i * 60f) * Mathf.Deg2Rad) * 2f, Mathf.Sin((this.angle + i * 60f) * Mathf.Deg2Rad) * 1f, 0f);
		}
	}
}
