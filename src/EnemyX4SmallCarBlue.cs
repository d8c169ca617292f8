/*
 * Moves a small enemy in a straight line along its own rotation. Its cannon child turns one degree
 * per update toward the angle SaitamaUtil.getAngle gives for its position. Subclasses supply
 * ShootBullet and DestroyMySelf. The enemy is removed once it drops below y -6.
 */
using UnityEngine;

public abstract class EnemyX4SmallCarBlue : EnemySmall {

	protected abstract void ShootBullet();
	protected abstract void DestroyMySelf();

	protected int bulletCounter;
	protected int bulletInterval = 60;

	protected int bulletAngle;
	protected int bulletRotateSpeed = 1;

    protected const float SPEED = 0.035f;

    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float SUPPRESS_POS = -2f;

	protected void Start(){
		base.Start();

		// The cannon starts aimed along the body's initial z rotation, floored to whole degrees.
		bulletAngle = Mathf.FloorToInt(transform.eulerAngles.z);
		transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
	}

	public override void StgFixedUpdate(){
        if (isStop)
        {
            return;
        }
        
		changeCannonAngle();
		ShootBullet();
		moveEnemy();

		if(enemyRemainLife <= 0){
			DestroyMySelf();
		}

		checkScrollOut();
	}

	private void changeCannonAngle(){
		float angleNext = SaitamaUtil.getAngle(transform.position);
		float diffAngle = angleNext - bulletAngle;
		// diffAngle is made non-negative, so a value under 180 turns the cannon up and anything
		// else turns it down. For example, bulletAngle 350 and target 10 give a diff of 20, so the
		// cannon turns +1.
		while(diffAngle < 0){diffAngle += 360;}
		while(bulletAngle < 0){bulletAngle += 360;}
		while(bulletAngle > 360){bulletAngle -= 360;}
		if(diffAngle < 180){
			bulletAngle += bulletRotateSpeed;
		}else{
			bulletAngle -= bulletRotateSpeed;
		}
		transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
	}

	private void moveEnemy(){
		// Moves 0.035 units per frame along the body's z heading, which never changes here.
		transform.position += new Vector3(Mathf.Cos(Mathf.Deg2Rad * transform.eulerAngles.z) * SPEED, Mathf.Sin(Mathf.Deg2Rad * transform.eulerAngles.z) * SPEED, 0f);
	}

	private void checkScrollOut(){
		if(transform.position.y < -6f){
			Destroy(gameObject);
		}
	}
}
