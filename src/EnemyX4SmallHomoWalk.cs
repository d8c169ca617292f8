/*
 * Drives a small enemy through a repeating 121-frame cycle that walks down to stopPosY, hops,
 * walks again, pauses and then shakes. Subclasses supply ShootBullet and DestroyMySelf, and both
 * run every update. The enemy is removed once it goes past x -3.8.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoWalk : EnemySmall {

    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float SUPPRESS_POS = -2f;
    protected const float MOVE_SPEED = 0.05f;

    protected float posCurrentBaseX;
    protected float posCurrentBaseY;

    protected const int MOVE_INTERVAL = 120;
    protected int moveCounter;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    /// <summary>
    /// Walking down stops once world y reaches this value, which is -2 by default.
    /// </summary>
    public float stopPosY = SUPPRESS_POS;

    protected void Start(){
		base.Start();
	}

	public override void StgFixedUpdate(){
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        ShootBullet();
        MoveEnemy();
        CheckScrollOut();
    }

    void MoveEnemy()
    {
        // In one cycle moveCounter runs 0 to 120 and then resets. Frames 0 to 29 walk, 30 to 59
        // hop, 60 to 89 walk, 90 to 95 store the base and 96 to 120 shake.
        if(moveCounter < 30)
        {
            if (transform.position.y > stopPosY)
            {
                transform.localPosition += Vector3.down * MOVE_SPEED;
            }
            posCurrentBaseX = transform.localPosition.x;
            posCurrentBaseY = transform.localPosition.y;
        }else if(moveCounter < 60)
        {
            // Hops up to 0.5 units above the base with a 6-frame period. At count 33 the sine is
            // -1, so the offset is the full 0.5.
            transform.localPosition = new Vector3(posCurrentBaseX, posCurrentBaseY + Mathf.Abs(Mathf.Sin(moveCounter / 6f * Mathf.PI)) * 0.5f, 0);
        }else if(moveCounter < 90)
        {
            if (transform.position.y > stopPosY)
            {
                transform.localPosition += Vector3.down * MOVE_SPEED;
            }
        }else if(moveCounter < 96)
        {
            posCurrentBaseX = transform.localPosition.x;
            posCurrentBaseY = transform.localPosition.y;
        }else
        {
            // Shakes within 0.1 units of the base stored in frames 90 to 95.
            transform.localPosition = new Vector3(posCurrentBaseX + (float)rnd.NextDouble() * 0.2f - 0.1f,
                                                    posCurrentBaseY + (float)rnd.NextDouble() * 0.2f - 0.1f, 0);
        }
        moveCounter++;
        if(moveCounter > MOVE_INTERVAL)
        {
            moveCounter = 0;
        }
    }

    private void CheckScrollOut()
    {
        if (transform.position.x < -3.8f)
        {
            Destroy(gameObject);
        }
    }
}
