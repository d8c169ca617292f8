/*
 * Cannon enemy that cycles through timed phases using the shared moveStateCounter. It fades in
 * over 60 frames, turns toward the player for 240 frames, then fires for 240 frames and goes back
 * to aiming. Each phase advances the counter and resets it to 0 when it switches state, so every
 * phase starts at counter 0. The laser from enemyGoboLaser is spawned as a child, so it turns with
 * the cannon. DestroyMySelf, supplied by subclasses, is called on every frame that the remaining
 * life is at or below zero.
 */
using UnityEngine;

public abstract class EnemyX6SmallGokaboCannon : EnemySmall
{
	public enum MOVE_STATE
	{
		INIT,
		AIM,
		SHOOT
	}
	
	
	public MOVE_STATE moveState = MOVE_STATE.INIT;
	protected GameObject enemyGoboLaser;
	protected GameObject enemyOuter;
	protected GameObject enemyInner;
	private int moveStateCounter;
	private float angleAim;
	
	private const int FRAME_MOVE_INIT = 60;
	private const int FRAME_MOVE_AIM = 240;
	private const int FRAME_MOVE_SHOOT = 240;
	
	
	abstract protected void DestroyMySelf();
	
	
	// Use this for initialization
	protected void Start ()
	{
		base.Start();
		// Needs at least two children: index 0 is the outer sprite and index 1 the inner sprite,
		// and the phases below tint both.
		this.enemyOuter = this.transform.GetChild(0).gameObject;
		this.enemyInner = this.transform.GetChild(1).gameObject;
		// Aiming starts from the rotation the cannon was placed with, so the first turn is
		// continuous.
		this.angleAim = this.transform.eulerAngles.z;
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate ()
	{
		if(enemyRemainLife <= 0) {
			DestroyMySelf();
		}
		
		switch(moveState) {
		case MOVE_STATE.INIT:
			this.moveInit();
			break;
		case MOVE_STATE.AIM:
			this.moveAim();
			break;
		case MOVE_STATE.SHOOT:
			this.moveShoot();
			break;
		}
	}



	protected void moveInit() {
		// Alpha runs 0, 1/60, … 59/60, and the state switches at counter 60, so the sprites stay
		// at 59/60 alpha afterwards.
		float alpha = (float)this.moveStateCounter / FRAME_MOVE_INIT;
		this.enemyOuter.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		this.enemyInner.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		
		this.moveStateCounter++;
		if(this.moveStateCounter >= FRAME_MOVE_INIT) {
			this.moveStateCounter = 0;
			this.moveState = MOVE_STATE.AIM;
		}
	}
	
	
	
	protected void moveAim() {
		// Caliculate shortest angle
		float delta = SaitamaUtil.getAngle(this.transform.position) - this.angleAim;
		while(delta >= 180) delta -= 360;
		while(delta <= -180) delta += 360;
		
		
		// Caliculate angle speed
		const float SPEED_ANGLE = 1.0f;
		// When delta is exactly 0, both branches run and the angle stays put. Otherwise it turns
		// 1° per frame, so a 30° gap closes in 30 frames.
		if(delta >= 0) {
			this.angleAim += SPEED_ANGLE;
		}
		if(delta <= 0) {
			this.angleAim -= SPEED_ANGLE;
		}
		
		
		// Caliculate sprite angle
		this.transform.eulerAngles = Vector3.forward * angleAim;
		
		
		
		// counter up
		this.moveStateCounter ++;
		if(this.moveStateCounter >= FRAME_MOVE_AIM) {
			this.moveStateCounter = 0;
			this.moveState = MOVE_STATE.SHOOT;
		}
	}




	protected void moveShoot() {
		// The charge sound plays on the first frame of each shooting phase.
		if(this.moveStateCounter == 0) {
			GameManagerSe.SoundStageCharge();
		}
		
		
		// On counters 0 to 10, green and blue fall from 1 to 0, turning the inner sprite from
		// white to red.
		if(this.moveStateCounter <= 10) {
			float green_blue = (10 - this.moveStateCounter) / 10.0f;
			this.enemyInner.GetComponent<SpriteRenderer>().color = new Color(1, green_blue, green_blue, 1);
		}
		
		
		// create goboLaser!!
		if(this.moveStateCounter == FRAME_MOVE_INIT)
		{
			// At counter 60 the laser is attached as a child, 7.2 units along the cannon's local x
			// and rotated 90° about z relative to the cannon.
			GameObject enemyLaser = GameObject.Instantiate(this.enemyGoboLaser);
			enemyLaser.transform.parent = this.transform;
			enemyLaser.transform.localPosition = new Vector3(7.2f, 0, 0);
			enemyLaser.transform.localEulerAngles = Vector3.forward * 90;
		}
		
		
		if(this.moveStateCounter >= (60 + 110) && this.moveStateCounter <= (60 + 120))
		{
			// On counters 170 to 180, green and blue rise from 0 to 1, returning the inner sprite
			// from red to white.
			float green_blue = (this.moveStateCounter - (60 + 110)) / 10.0f;
			this.enemyInner.GetComponent<SpriteRenderer>().color = new Color(1, green_blue, green_blue, 1);
		}
		
		
		
		// counter up
		this.moveStateCounter ++;
		// After 240 frames it goes back to AIM rather than INIT, so the fade-in runs only once.
		if(this.moveStateCounter >= FRAME_MOVE_SHOOT) {
			this.moveStateCounter = 0;
			this.moveState = MOVE_STATE.AIM;
		}
	}

}
