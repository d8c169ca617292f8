/*
 * Base for a small enemy that rides an elliptical arc around (posCenterX, posCenterY). Each call
 * sets posAngle = posAngleInit + posAngleVelocity × stgFrameCount. It fires through ShootBullet
 * only while CheckCameraInside holds, runs DestroyMySelf at zero life, and removes itself once the
 * arc passes its end.
 */
using UnityEngine;

abstract public class EnemyX3SmallMalaria : EnemySmall
{
	const float POS_CENTER_Y = 9f;
	const float LENGTH_X = 2.0f;
	const float LENGTH_Y = 6.0f;

	protected float posCenterX;
	protected float posCenterY = POS_CENTER_Y;
	protected float lengthX = LENGTH_X;
	protected float lengthY = LENGTH_Y;
	protected float posAngle = 180f;
	protected float posAngleInit = 180f;
	protected float posAngleVelocity = 0.5f;

	protected Transform enemyShadow;

	abstract protected void ShootBullet();

	abstract protected void DestroyMySelf();

	/// <summary>
	/// Overrides the default arc. MoveEnemy reads these fields on every call, so the new arc
	/// applies from the next update.
	/// </summary>
	public void setInitParam(float _posCenterX, float _posCenterY , float _lengthX, float _lengthY, float _posAngleInit, float _posAngleVelocity)
	{
		this.posCenterX = _posCenterX;
		this.posCenterY = _posCenterY;
		this.lengthX = _lengthX;
		this.lengthY = _lengthY;
		this.posAngleInit = _posAngleInit;
		this.posAngleVelocity = _posAngleVelocity;
	}
	protected new void Start()
	{
		base.Start();
		// rnd is reseeded from the spawn position, so enemies spawned at the same point draw the
		// same random sequence. The shadow must be the first child.
		this.rnd = new System.Random((int)((transform.position.x + transform.position.y) * 100f));
		enemyShadow = this.transform.GetChild(0).transform;
	}
	override public void StgFixedUpdate()
	{
		MoveEnemy();
		if (CheckCameraInside())
		{
			ShootBullet();
		}
		if (enemyRemainLife <= 0)
		{
			DestroyMySelf();
		}
		CheckScrollOut();
	}
	void MoveEnemy()
	{
		// With the defaults, the enemy starts at (posCenterX − 2, 9) and reaches (posCenterX, 3)
		// at frame 180. It is removed once the angle passes 360, which happens at frame 361.
		posAngle = posAngleInit + posAngleVelocity * stgFrameCount;
		this.transform.position = new Vector3(posCenterX + lengthX * Mathf.Cos(posAngle * Mathf.PI / 180f), posCenterY + lengthY * Mathf.Sin(posAngle * Mathf.PI / 180f), 0f);
		if (posAngleVelocity > 0)
		{
			this.transform.eulerAngles = new Vector3(0, 0, posAngle + 180f);
		}
		if (posAngleVelocity <= 0)
		{
			this.transform.eulerAngles = new Vector3(0, 0, posAngle);
		}
		enemyShadow.position = this.transform.position + Vector3.down * 2f;
	}
	void CheckScrollOut()
	{
		if (posAngleVelocity > 0 && posAngle > 360)
		{
			Destroy(this.gameObject);
		}
		if (posAngleVelocity <= 0 && posAngle < 180)
		{
			Destroy(this.gameObject);
		}
	}
}
