/*
 * Moves a small enemy in a straight line at a fixed speed while it spins and calls the subclass
 * ShootBullet. It is removed once it leaves the camera view.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoBullet : EnemySmall {

	protected abstract void ShootBullet();

    public float moveAngle;
    protected float moveSpeedX;
    protected float moveSpeedY;

    protected const float MOVE_SPEED = 3f;

    protected void Start(){
		base.Start();
        // Velocity is fixed at spawn at 3 units per second along moveAngle.
        moveSpeedX = Mathf.Cos(moveAngle * Mathf.Deg2Rad) * MOVE_SPEED;
        moveSpeedY = Mathf.Sin(moveAngle * Mathf.Deg2Rad) * MOVE_SPEED;
    }

	public override void StgFixedUpdate(){
        if (isStop)
        {
            return;
        }

        MoveEnemy();
		ShootBullet();

		checkScrollOut();
	}

    private void MoveEnemy()
    {
        transform.position += new Vector3(moveSpeedX * Time.deltaTime, moveSpeedY * Time.deltaTime, 0f);
        transform.eulerAngles += new Vector3(0f, 0f, 12f);
    }

    private void checkScrollOut(){
        // Removed as soon as CheckCameraInside reports it outside the view.
        if (!CheckCameraInside())
        {
            Destroy(gameObject);
        }
	}
}
