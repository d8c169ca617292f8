/*
 * Hops a small enemy between random points near the top of the screen, in legs of 90 frames each.
 * Each leg drags a base point toward its destination with a downward sine dip, and the subclass
 * ShootBullet runs every update. After seven hovering legs beyond the first, the enemy heads above
 * y 6 and is removed.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoFly : EnemySmall {

	protected abstract void ShootBullet();
	protected abstract void DestroyMySelf();

    // others
    protected float posNewDestinationX;
	protected float posNewDestinationY;
	protected float posCurrentBaseX;
	protected float posCurrentBaseY;
	protected int frameFromMove;
	protected float speedX;
	protected float speedY;
	protected int moveCount;
	protected GameObject itemBomb;
	public bool hasBomb;

	/// <summary>
	/// Leg length in frames. Speeds are set so the base point covers the full distance in this many
	/// steps.
	/// </summary>
	protected const int MOVE_INTERVAL = 90;
	protected const float MOVE_SPEED = 0.015f;
	protected const int MOVE_MAX = 6;

	protected void Start(){
		base.Start();
		SetNewDestination();
		if(hasBomb){itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");}
	}

	public override void StgFixedUpdate(){
        if (isStop)
        {
            return;
        }

        frameFromMove++;

		if(enemyRemainLife <= 0){
			DestroyMySelf();
		}

		MoveEnemy();
		ShootBullet();
		checkScrollOut();
	}

	private void MoveEnemy(){
		posCurrentBaseX += speedX;
		posCurrentBaseY += speedY;
		// The drawn position dips below the base by sin(pi * f / 90). The dip is 0 at the start
		// and end of a leg and a full unit at frame 45.
		transform.position = new Vector3(posCurrentBaseX, posCurrentBaseY - Mathf.Sin(Mathf.PI * frameFromMove / MOVE_INTERVAL), 0f);
		if(frameFromMove > MOVE_INTERVAL){
			// moveCount does not change between these two checks, so exactly one of them runs.
			// Counts 0 to 6 pick new hovering targets, and later counts head off the top.
			if(moveCount > MOVE_MAX){
				SetNewDestinationAway();
			}
			if(moveCount <= MOVE_MAX){
				SetNewDestination();
			}
			moveCount++;
			frameFromMove = 0;
		}
	}

	private void SetNewDestination(){
		// Targets stay within x -3 to 3. Near either edge the enemy picks a point 1 to 3 units
		// from center on that side. Otherwise it picks a point within 1 unit of its current x.
		if(transform.position.x < -2){
			posNewDestinationX = Random.Range(-3f, -1f);
		}else if(transform.position.x > 2){
			posNewDestinationX = Random.Range(1f, 3f);
		}else{
			posNewDestinationX = transform.position.x + Random.Range(-1f ,1f);
		}
		posNewDestinationY = Random.Range(2f, 4f);
		posCurrentBaseX = transform.position.x;
		posCurrentBaseY = transform.position.y;
		speedX = (posNewDestinationX - posCurrentBaseX) / MOVE_INTERVAL;
		speedY = (posNewDestinationY - posCurrentBaseY) / MOVE_INTERVAL;
	}

	private void SetNewDestinationAway(){
		posNewDestinationX = transform.position.x + Random.Range(-2f ,2f);
		// A y of 8 to 9 lies beyond the 6 at which checkScrollOut removes the enemy.
		posNewDestinationY = Random.Range(8f, 9f);
		posCurrentBaseX = transform.position.x;
		posCurrentBaseY = transform.position.y;
		speedX = (posNewDestinationX - posCurrentBaseX) / MOVE_INTERVAL;
		speedY = (posNewDestinationY - posCurrentBaseY) / MOVE_INTERVAL;
	}

	private void checkScrollOut(){
		if(transform.position.y > 6f){
			Destroy(gameObject);
		}
	}
}
