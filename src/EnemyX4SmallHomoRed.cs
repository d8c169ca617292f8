/*
 * Moves a small enemy in a straight line at 3 units per second while it spins 12 degrees per
 * update and grows. The subclass ShootBullet runs every update. Zero life leaves dust behind.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoRed : EnemySmall {

	protected abstract void ShootBullet();

	public float moveAngle;
	protected float moveSpeedX;
	protected float moveSpeedY;
	protected Vector3 posShoot1;
	protected Vector3 posShoot2;
	protected float timeFromStart;

	protected const float MOVE_SPEED = 3f;

	protected void Start(){
		base.Start();
		moveSpeedX = Mathf.Cos(moveAngle * Mathf.Deg2Rad) * MOVE_SPEED;
		moveSpeedY = Mathf.Sin(moveAngle * Mathf.Deg2Rad) * MOVE_SPEED;
		// Offsets 0.5 units out, at 30 degrees either side of the heading.
		posShoot1 = new Vector3(Mathf.Cos((moveAngle + 30) * Mathf.Deg2Rad), Mathf.Sin((moveAngle + 30) * Mathf.Deg2Rad), 0) * 0.5f;
		posShoot2 = new Vector3(Mathf.Cos((moveAngle - 30) * Mathf.Deg2Rad), Mathf.Sin((moveAngle - 30) * Mathf.Deg2Rad), 0) * 0.5f;
	}

	public override void StgFixedUpdate(){
		if (isStop){return;}
		timeFromStart += Time.deltaTime;

		// The enemy still moves and shoots on the frame it is destroyed.
		if (enemyRemainLife <= 0){DestroyMySelf();}

		MoveEnemy();
		checkScrollOut();
		ShootBullet();
	}

	private void MoveEnemy(){
		transform.position += new Vector3(moveSpeedX * Time.deltaTime, moveSpeedY * Time.deltaTime, 0f);
		transform.eulerAngles += new Vector3(0f, 0f, 12f);
		// Scale is 1 at spawn and grows by 4 per second.
		float scaleRate = 1 + timeFromStart * 4;
		transform.localScale = Vector3.one * scaleRate;
	}

	private void checkScrollOut(){
		// Removed once y leaves the range -6 to 6.
		if(transform.position.y > 6f || transform.position.y < -6f){Destroy(gameObject);}
	}

	protected void DestroyMySelf(){
		Destroy(gameObject);
		GameObject fadeaway = Instantiate(fadeawayEnemyDust); 
		fadeaway.transform.position = transform.position;
	}
}
