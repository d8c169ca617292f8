/*
 * Swings a small enemy along an arc of radius 4 around its placed position until the angle reaches
 * 0 or 180. After that it falls straight down. Start decides the turning direction from the
 * initial angle and grabs child transforms 0 and 1 for the subclass ShootBullet. Shooting waits
 * for frame 36 and stops once y drops to -1 or below. The enemy is removed below y -6.
 */
using UnityEngine;

public abstract class EnemyX4SmallKobatonFemale : EnemySmall {

    enum ROTATE_DIRECTION
    {
        MOVE_LEFT,
        MOVE_RIGHT
    };

    public float moveRotateAngle;
    ROTATE_DIRECTION rotateDirection;

    protected const float MOVE_RADIUS = 4.0f;
    protected const float SPEED_ROTATE = 0.5f;
    protected const float SPEED_DOWN = 0.02f;
    protected const float SUPPRESS_POS = -1f;
    protected const int SUPPRESS_FRAME = 36;

    float posRotateCenterX;
    float posRotateCenterY;

    protected Transform transformShootRight;
    protected Transform transformShootLeft;

	protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start(){
		base.Start();

        // Angles up to 90 turn counterclockwise toward 180, and larger ones turn clockwise toward
        // 0, so either way the enemy sweeps over the top of its circle.
        if (moveRotateAngle <= 90)
        {
            rotateDirection = ROTATE_DIRECTION.MOVE_LEFT;
        }
        if (moveRotateAngle > 90)
        {
            rotateDirection = ROTATE_DIRECTION.MOVE_RIGHT;
        }

        // The placed position becomes the circle's center, and the enemy starts on the circle, 4
        // units out at moveRotateAngle.
        posRotateCenterX = transform.position.x;
        posRotateCenterY = transform.position.y;
        transform.position = new Vector3(posRotateCenterX + Mathf.Cos(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, posRotateCenterY + Mathf.Sin(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, transform.position.z);

        // Seeded from the spawn position, so enemies placed at the same point get the same random
        // sequence.
        rnd = new System.Random((int)((transform.position.x + transform.position.y) * 100));

        transformShootRight = transform.GetChild(0).transform;
        transformShootLeft  = transform.GetChild(1).transform;
    }

	public override void StgFixedUpdate(){
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        // The arc runs only while the angle is strictly between 0 and 180. At or beyond either end
        // the enemy falls at 0.02 per frame. For example, starting at 60 it turns counterclockwise
        // and needs 240 frames to reach 180.
        if (moveRotateAngle > 0 && moveRotateAngle < 180)
        {
            if (rotateDirection == ROTATE_DIRECTION.MOVE_LEFT)
            {
                MoveEnemyRotateLeft();
            }
            if (rotateDirection == ROTATE_DIRECTION.MOVE_RIGHT)
            {
                MoveEnemyRotateRight();
            }
        }
        else
        {
            MoveEnemyDown();
        }

        if(stgFrameCount >= SUPPRESS_FRAME)
        {
            if (transform.position.y > SUPPRESS_POS)
            {
                ShootBullet();
            }
        }
        CheckScrollOut();
	}

    void MoveEnemyRotateLeft()
    {
        moveRotateAngle += SPEED_ROTATE;
        transform.position = new Vector3(posRotateCenterX + Mathf.Cos(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, posRotateCenterY + Mathf.Sin(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, transform.position.z);
    }

    void MoveEnemyRotateRight()
    {
        moveRotateAngle -= SPEED_ROTATE;
        transform.position = new Vector3(posRotateCenterX + Mathf.Cos(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, posRotateCenterY + Mathf.Sin(Mathf.Deg2Rad * moveRotateAngle) * MOVE_RADIUS, transform.position.z);
    }

    void MoveEnemyDown()
    {
        transform.position += Vector3.down * SPEED_DOWN;
    }

    void CheckScrollOut()
    {
        if(transform.position.y < -6f)
        {
            Destroy(gameObject);
        }
    }
}
