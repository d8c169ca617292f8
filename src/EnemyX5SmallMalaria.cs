/*
 * An enemy that wanders between random destinations inside x −2..2 and y 1.5..3.5. Each axis moves
 * 0.05 per frame. From frame 601 it climbs at 0.075 per frame, and the wandering continues until
 * frame 610. It shoots from frame 30 and is removed above y = 10. When life reaches zero,
 * DestroyMySelf is called but the update does not return, so it still moves and shoots that frame.
 */
using UnityEngine;

public abstract class EnemyX5SmallMalaria : EnemySmall
{
    protected const float SUPPRESS_FRAMLE = 30f;
    protected float posDestX;
    protected float posDestY;

    protected const float SPEED_MOVE = 0.05f;

    protected int FRAME_ESCAPE = 600;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start()
    {
        base.Start();
        // Seeds from the spawn position, so the same spawn point always gives the same path. For
        // example, x = 1.2 and y = 3.4 give a seed of 460.
        rnd = new System.Random((int)((transform.position.x + transform.position.y) * 100));
        SetNewDestination();
        
    }

    public override void StgFixedUpdate()
    {
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        // During frames 601–610 both movements apply, blending the wander into the escape.
        if (stgFrameCount <= FRAME_ESCAPE + 10)
        {
            MoveRandom();
        }

        if (stgFrameCount > FRAME_ESCAPE)
        {
            MoveEscape();
        }

        if (stgFrameCount >= SUPPRESS_FRAMLE)
        {
            ShootBullet();
        }

        checkScrollOut();
    }

    protected void MoveRandom()
    {
        float diffX = posDestX - transform.position.x;
        float diffY = posDestY - transform.position.y;


        float posx;
        float posy;
        // Each axis steps independently by 0.05 or stays still. A diagonal move is therefore 0.05
        // on both axes, about 0.07 in total.
        if (System.Math.Abs(diffX) < SPEED_MOVE)
        {
            posx = transform.position.x;
        }
        else if (diffX > 0)
        {
            posx = transform.position.x + SPEED_MOVE;
        }
        else
        {
            posx = transform.position.x - SPEED_MOVE;
        }

        if (System.Math.Abs(diffY) < SPEED_MOVE)
        {
            posy = transform.position.y;
        }
        else if (diffY > 0)
        {
            posy = transform.position.y + SPEED_MOVE;
        }
        else
        {
            posy = transform.position.y - SPEED_MOVE;
        }
        // Forces z to 0 whatever the spawn depth.
        transform.position = new Vector3(posx, posy, 0);


        // Uses the differences measured before this frame's step. A new target is picked only when
        // both axes were already within 0.05.
        if (System.Math.Abs(diffX) < SPEED_MOVE && System.Math.Abs(diffY) < SPEED_MOVE)
        {
            SetNewDestination();
        }
    }

    protected void MoveEscape()
    {
        transform.position += Vector3.up * SPEED_MOVE * 1.5f;
    }

    protected void SetNewDestination()
    {
        float destX;
        float destY;


        // Clamps the centre to the wander box, then adds uniform jitter in [−0.5, 0.5). For
        // example, x = 2.6 clamps to 2, giving a target x in [1.5, 2.5).
        if (transform.position.x > 2)
        {
            destX = 2f;
        }
        else if (transform.position.x < -2)
        {
            destX = -2f;
        }
        else
        {
            destX = transform.position.x;
        }


        if (transform.position.y > 3.5f)
        {
            destY = 3.5f;
        }
        else if (transform.position.y < 1.5f)
        {
            destY = 1.5f;
        }
        else
        {
            destY = transform.position.y;
        }



        posDestX = (float)rnd.NextDouble() + destX - 0.5f;
        posDestY = (float)rnd.NextDouble() + destY - 0.5f;
    }

    private void checkScrollOut()
    {
        if (transform.position.y > 10)
        {
            Destroy(gameObject);
        }
    }
}
