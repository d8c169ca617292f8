/*
 * Runs a small enemy through phases timed in seconds from Time.deltaTime. It spawns invisible and
 * fades in until timeShootStart. It then patrols back and forth along one axis and calls the
 * subclass ShootBullet until 10 seconds have passed. For the next 4 seconds it travels back toward
 * the position it spawned at, and after that the update does nothing. posInit is captured in
 * Start, and timeFromStart accumulates across all phases.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoBit : EnemySmall {

    public enum MOVE_DIRECTION
    {
        MOVE_RIGHT,
        MOVE_LEFT,
        MOVE_UP,
        MOVE_DOWN,
        MOVE_STOP
    };

    public MOVE_DIRECTION moveDirection = MOVE_DIRECTION.MOVE_STOP;
    /// <summary>
    /// Seconds spent fading in before patrolling and shooting begin.
    /// </summary>
    public float timeShootStart = 1f;

	protected abstract void ShootBullet();

    protected const float MOVE_SPEED_X = 2.0f;
    protected const float MOVE_SPEED_Y = 3.0f;
    protected const int MOVE_MAX = 5;

    /// <summary>
    /// Patrolling and shooting stop 10 seconds after spawn. The return trip uses the following 4
    /// seconds.
    /// </summary>
    protected const float TIME_SHOOT_STOP = 10.0f;

    Vector3 posInit;
    float timeFromStart;

	protected void Start(){
		base.Start();
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        posInit = transform.position;
	}

	public override void StgFixedUpdate(){
        if (isStop)
        {
            return;
        }

        // Timing here uses real seconds rather than frame counts.
        timeFromStart += Time.deltaTime;
        if(timeFromStart < timeShootStart)
        {
            ChangeColorA();
        }
        else if(timeFromStart < TIME_SHOOT_STOP)
        {
            MoveEnemyAround();
            ShootBullet();
        }else if (timeFromStart < TIME_SHOOT_STOP + 4f)
        {
            MoveEnemyBack();
        }
    }

    void ChangeColorA()
    {
        // Alpha rises 1 per second, so half a second in it is 0.5. It keeps whatever value it has
        // when the fade-in phase ends.
        float newA = Mathf.Min(timeFromStart * 1.0f, 1.0f);
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, newA);
    }

    void MoveEnemyAround()
    {
        // Bounces between y -3.9 and 5.2, or between x -3 and 3, at 3 units per second. MOVE_STOP
        // matches no case, so the enemy stays put.
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_DOWN:
                transform.position += Vector3.down * MOVE_SPEED_Y * Time.deltaTime;
                if (transform.position.y < -3.9f)
                {
                    moveDirection = MOVE_DIRECTION.MOVE_UP;
                }
                break;
            case MOVE_DIRECTION.MOVE_UP:
                transform.position += Vector3.up * MOVE_SPEED_Y * Time.deltaTime;
                if (transform.position.y > 5.2f)
                {
                    moveDirection = MOVE_DIRECTION.MOVE_DOWN;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
                transform.position += Vector3.right * MOVE_SPEED_Y * Time.deltaTime;
                if (transform.position.x > 3)
                {
                    moveDirection = MOVE_DIRECTION.MOVE_LEFT;
                }
                break;
            case MOVE_DIRECTION.MOVE_LEFT:
                transform.position += Vector3.left * MOVE_SPEED_Y * Time.deltaTime;
                if (transform.position.x < -3f)
                {
                    moveDirection = MOVE_DIRECTION.MOVE_RIGHT;
                }
                break;
        }
    }

    void MoveEnemyBack()
    {
        // The last patrol direction picks the axis, so only that coordinate is walked back toward
        // posInit. MOVE_STOP matches no case.
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_UP:
            case MOVE_DIRECTION.MOVE_DOWN:
                float diffY = posInit.y - transform.position.y;
                float relativeSpeedY = MOVE_SPEED_Y * Time.deltaTime;
                // Snaps to posInit once within one step, so the enemy lands exactly instead of
                // overshooting back and forth. The snap also resets the other coordinate.
                if (Mathf.Abs(diffY) < relativeSpeedY){
                    transform.position = posInit;
                }else if (diffY > 0)
                {
                    transform.position += Vector3.up * relativeSpeedY;
                }
                else
                {
                    transform.position += Vector3.down * relativeSpeedY;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
            case MOVE_DIRECTION.MOVE_LEFT:
                float diffX = posInit.x - transform.position.x;
                // The horizontal return uses MOVE_SPEED_X, 2 units per second, which is slower
                // than the 3 used vertically.
                float relativeSpeedX = MOVE_SPEED_X * Time.deltaTime;
                {
                    if (Mathf.Abs(diffX) < relativeSpeedX)
                    {
                        transform.position = posInit;
                    }
                    else if (diffX > 0)
                    {
                        transform.position += Vector3.right * relativeSpeedX;
                    }
                    else
                    {
                        transform.position += Vector3.left * relativeSpeedX;
                    }
                }
                break;
        }
    }

    private void checkScrollOut(){
        if (transform.position.y > 6f)
        {
			Destroy(gameObject);
		}
	}
}
