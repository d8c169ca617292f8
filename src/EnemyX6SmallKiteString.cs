/*
 * Kite enemy that drifts toward the player while spinning and growing, fires every frame through
 * red or blue patterns supplied by subclasses, and destroys the player on close contact. Start
 * picks the spin speed and a speed-wave phase from typeAttack. Each fixed update then rotates,
 * scales, moves, checks the hit, shoots and steers, in that order. Steering stops after
 * FRAME_ESCAPE frames, so the kite leaves on its last heading and is removed 360 frames later.
 */
using System;
using UnityEngine;

public abstract class EnemyX6SmallKiteString : EnemySmall
{
	public enum TYPE_ATTACK
	{
		ATTACK_A,
		ATTACK_B,
		ATTACK_C,
		ATTACK_D
	}

	protected const float HIT_DEPTH = 0.2f;

	protected const float SPEED_MOVE_HIGH = 0.025f;

	protected const float SPEED_MOVE_MIN = 0.005f;

	protected const float SPEED_ANGLE = 1.5f;
	
	protected int FRAME_ESCAPE = 1200;
	
	public EnemyX6SmallKiteString.TYPE_ATTACK typeAttack;
	
	protected float angleDisplay;

	protected float angleDisplaySpeed;

	protected float angleMove;

	protected int angleMoveSeed;

	protected float posDestX;

	protected float posDestY;

	
	
	abstract protected void ShootBulletRed();
	
	abstract protected void ShootBulletBlue();
	
	abstract protected void DestroyMySelf();
	
	
	// Use this for initialization
	protected void Start ()
	{
		base.Start();
		// The seed comes from position, so x 1.2 and y 3.4 give a seed of 460.
		this.rnd = new System.Random((int)((this.transform.position.x + this.transform.position.y) * 100));
		// 270° points straight down, since cos is 0 and sin is -1 at that angle.
		this.angleMove = 270f;
		
		switch (typeAttack)
		{
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_A:
			this.angleDisplaySpeed = 10f;
			this.angleMoveSeed = 0;
			break;
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_B:
			this.angleDisplaySpeed = -10f;
			this.angleMoveSeed = 30;
			break;
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_C:
			this.angleDisplaySpeed = 20f;
			this.angleMoveSeed = 15;
			break;
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_D:
			this.angleDisplaySpeed = -20f;
			this.angleMoveSeed = 45;
			break;
		}
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate ()
	{
		this.DisplayRotate();
		this.DisplayScale();
		this.EnemyMove();
		this.CheckPlayerHit();
		
		switch (this.typeAttack)
		{
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_A:
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_B:
			this.ShootBulletRed();
			break;
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_C:
		case EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_D:
			this.ShootBulletBlue();
			break;
		}
		
		// With FRAME_ESCAPE at 1200, the kite homes on frames 0 to 1200 and then flies straight.
		if (this.stgFrameCount <= FRAME_ESCAPE)
		{
			this.ChangeAngle();
		}
		
		// The kite is removed at frame 1560 by default.
		if (this.stgFrameCount >= FRAME_ESCAPE + 360)
		{
			GameObject.Destroy(this.gameObject);
		}
	}
	
	protected void DisplayRotate()
	{
		this.angleDisplay += this.angleDisplaySpeed;
		this.transform.localEulerAngles = Vector3.forward * angleDisplay;
	}
	
	protected void DisplayScale()
	{
		if (this.stgFrameCount > 180)
		{
			return;
		}
		
		// Scale grows from 1 at frame 0 to 2 at frame 180 and is left there afterwards.
		float scalarExpand = this.stgFrameCount / 180.0f + 1.0f;
		this.transform.localScale = Vector3.one * scalarExpand;
	}
	
	
	protected void ChangeAngle()
	{
		float delta = SaitamaUtil.getAngle(this.transform.position) - this.angleMove;
		
		while(delta >= 180) delta -= 360;
		while(delta <= -180) delta += 360;
		
		// Turns 1.5° per frame toward the player along the shorter way; a delta of exactly 0 turns
		// negative.
		if (delta > 0f)
		{
			this.angleMove += SPEED_ANGLE;
		}
		else
		{
			this.angleMove -= SPEED_ANGLE;
		}
	}
	
	protected void EnemyMove()
	{
		
		float accel = 1.0f;
		if(this.stgFrameCount <= 600) {
			// The speed factor ramps from 0.5 to 1 over the first 600 frames.
			accel = this.stgFrameCount / 600f * 0.5f + 0.5f;
		}
		
		// The cosine has a 120-frame period, so speed pulses between 0.005 and 0.005 + 0.05·accel.
		// For example, frame 0 with seed 0 gives 2·0.025·0.5 + 0.005 = 0.03.
		float speed = (Mathf.Cos((this.stgFrameCount + this.angleMoveSeed) * 3f * Mathf.Deg2Rad) + 1f) * SPEED_MOVE_HIGH * accel + SPEED_MOVE_MIN;
		this.transform.position += new Vector3(Mathf.Cos(this.angleMove * Mathf.Deg2Rad), Mathf.Sin(this.angleMove * Mathf.Deg2Rad), 0f) * speed;
	}
	
	protected void CheckPlayerHit()
	{
		float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
		
		// The player is destroyed when within HIT_DEPTH, 0.2 units, of the kite.
		if (distanceFromPlayer > HIT_DEPTH)
		{
			return;
		}
		
		SaitamaUtil.DestroyPlayer();
	}
	
	
	
	
	
	
}
