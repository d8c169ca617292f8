/*
 * Fades a sprite in and sways it sideways. It starts fully transparent, its alpha rises over the
 * first 60 values of stgFrameCount, and on every step it moves 0.01 units, turning back at x ±4.
 */
using UnityEngine;

public class BackGroundManagerStage4G : MonoBehaviourEx
{
    private enum MOVE_DIRECTION
    {
        RIGHT,
        LEFT,
    }

    /// <summary>
    /// Defaults to RIGHT, the first enum value, so the first sweep goes right.
    /// </summary>
    private MOVE_DIRECTION moveDirection;

    void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.0f);
    }

    public override void StgFixedUpdate()
    {
        if (stgFrameCount <= 60)
        {
            ChangeColor();
        }

        MoveBackGround();
    }

    void ChangeColor()
    {
        // Alpha equals stgFrameCount / 60, so it reaches 1 at 60, after which the color is no
        // longer updated.
        float colorA = (float)stgFrameCount / 60;
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, colorA);
    }

    void MoveBackGround()
    {
        float posX = transform.position.x;
        // At or past a bound the direction flips; a full sweep of 8 units takes 800 steps.
        if (posX >= 4)
        {
            moveDirection = MOVE_DIRECTION.LEFT;
        }
        if (posX <= -4)
        {
            moveDirection = MOVE_DIRECTION.RIGHT;
        }

        switch (moveDirection)
        {
            case MOVE_DIRECTION.RIGHT:
                transform.position += Vector3.right * (1.2f / 120);
                break;
            case MOVE_DIRECTION.LEFT:
                transform.position += Vector3.left * (1.2f / 120);
                break;
        }
    }
}
