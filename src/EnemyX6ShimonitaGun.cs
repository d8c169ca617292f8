/*
 * Moves a row of three gun units along one screen edge and steps their firing states through a
 * fixed frame schedule. Start parents the three units with a spacing and angle chosen by statePos.
 * StgFixedUpdate then dispatches on stateMove, and each Move method both moves the units and picks
 * the next state. The row descends into place, scrolls while accelerating, slows until the scroll
 * reverses from frame 900, rotates its guns from frame 1140, scrolls the other way, and from frame
 * 2000 sinks off screen.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class EnemyX6ShimonitaGun : EnemySmall
{
    /// <summary>
    /// Must be set before Start, which reads it. TOP starts pointing at -90 and scrolls left first,
    /// while BOTTOM starts at 250 and scrolls right first.
    /// </summary>
    public STATE_POS statePos;                                                                  // 現在の向き状態

    protected const float POS_TOP_Y = 5.0f;                                                          //位置関係
    protected const float POS_BOTTOM_Y = -3.5f;
    protected const float POS_SUPPRESS_Y = -4f;
    protected const float POS_DESTROY_Y = -6f;

    protected const float MOVE_SPEED_Y = 0.05f;                                                 //移動時の速度

    /// <summary>
    /// These are absolute stgFrameCount values tested with ==, so each switch happens only on that
    /// exact frame.
    /// </summary>
    protected const int FRAME_SPEED_DOWN = 900;                                                 //行動開始からフレーム数
    protected const int FRAME_ROTATE = 900 + 240;
    protected const int FRAME_ESCAPE = 900 + 240 + 860;

    /// <summary>
    /// Speed-up adds 0.0001 per frame while moveSpeed is at most 0.05, so from the initial 0.01 it
    /// takes about 400 frames.
    /// </summary>
    protected const float SPEED_MOVE_MAX = 0.05f;                                               //最大速度
    protected const float SPEED_MOVE_ADD = 0.0001f;                                             //加速値
    /// <summary>
    /// Slow-down subtracts 0.0003 per frame while moveSpeed is at least -0.02, so the scroll stops
    /// and then runs backwards. From 0.05 this takes about 234 frames, just inside the 240 before
    /// rotation.
    /// </summary>
    protected const float SPEED_MOVE_MINUS = 0.0003f;                                             //減速値

    /// <summary>
    /// This is also every unit's current rotation, which the rotate methods step by 2 degrees and
    /// copy to each unit.
    /// </summary>
    protected int bulletAngle;                                                                  // 銃が発射する角度

    protected List<EnemyX6ShimonitaGunUnit> listGuns = new List<EnemyX6ShimonitaGunUnit>();      // 子の銃

    /// <summary>
    /// It is never reset, so a scroll after rotation starts near -0.02 and needs about 700 frames
    /// to reach 0.05.
    /// </summary>
    protected float moveSpeed = 0.01f;                                                             // 現在の移動スピード

    public STATE_MOVE stateMove;

    protected GameObject enemyShimonitaGunUnit;

    public enum STATE_MOVE                                                                      // 動きの状態
    {
        APPEAR = 0,
        SCROLL_RIGHT_SPEED_UP,
        SCROLL_RIGHT_SPEED_DOWN,
        SCROLL_LEFT_SPEED_UP,
        SCROLL_LEFT_SPEED_DOWN,
        ROTATE_TOP,
        ROTATE_BOTTOM,
        ESCAPE_TOP,
        ESCAPE_BOTTOM,
    }

    public enum STATE_POS                                                                        // 相対位置状態
    {
        TOP = 0,
        BOTTOM,
    }

    protected new void Start()
    {
        base.Start();
        enemyShimonitaGunUnit = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26ShimonitaGunUnit");
        // Both layouts space the units 3.2 apart, and with the 9.6 wrap distance the three form a
        // loop. The BOTTOM row is shifted half a spacing from the TOP row.
        switch (statePos)
        {
            case STATE_POS.TOP:
                bulletAngle = -90;
                StartAddGuns(Vector3.right * 3.2f, bulletAngle);
                StartAddGuns(Vector3.right * 0f, bulletAngle);
                StartAddGuns(Vector3.right * -3.2f, bulletAngle);
                break;
            case STATE_POS.BOTTOM:
                bulletAngle = 250;
                StartAddGuns(Vector3.right * 1.6f, bulletAngle);
                StartAddGuns(Vector3.right * -1.6f, bulletAngle);
                StartAddGuns(Vector3.right * -4.8f, bulletAngle);
                break;
        }
    }

    protected void StartAddGuns(Vector3 pos, float angle)
    {
        EnemyX6ShimonitaGunUnit temp = Instantiate(enemyShimonitaGunUnit).GetComponent<EnemyX6ShimonitaGunUnit>();
        temp.transform.parent = transform;
        temp.transform.localPosition = pos;
        temp.transform.localEulerAngles = Vector3.forward * angle;
        listGuns.Add(temp);
    }

    public override void StgFixedUpdate()
    {
        switch (stateMove)
        {
            case STATE_MOVE.APPEAR: MoveAppear(); break;
            case STATE_MOVE.SCROLL_RIGHT_SPEED_UP: MoveRightScrollSpeedUp(); break;
            case STATE_MOVE.SCROLL_RIGHT_SPEED_DOWN: MoveRightScrollSpeedDown(); break;
            case STATE_MOVE.SCROLL_LEFT_SPEED_UP: MoveLeftScrollSpeedUp(); break;
            case STATE_MOVE.SCROLL_LEFT_SPEED_DOWN: MoveLeftScrollSpeedDown(); break;
            case STATE_MOVE.ROTATE_TOP: MoveRotateTop(); break;
            case STATE_MOVE.ROTATE_BOTTOM: MoveRotateBottom(); break;
            // Escaping keeps scrolling through the slow-down methods. Their rotate switch tests
            // for frame 1140, which has passed by frame 2000.
            case STATE_MOVE.ESCAPE_TOP: MoveEscapeTop();MoveRightScrollSpeedDown(); break;
            case STATE_MOVE.ESCAPE_BOTTOM: MoveEscapeBottom();MoveLeftScrollSpeedDown(); break;
        }
    }

    /// <summary>
    /// Each row stops one step below its line. This must finish before frame 900, or the == test is
    /// missed and the row goes straight from speed-up to escape at 2000.
    /// </summary>
    protected void MoveAppear()                                                                  // モードの前移動状態を処理
    {
        switch (statePos)
        {
            case STATE_POS.TOP:
                if (transform.position.y >= POS_TOP_Y) transform.position += Vector3.down * MOVE_SPEED_Y;
                else
                {
                    stateMove = STATE_MOVE.SCROLL_LEFT_SPEED_UP;
                    foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
                    {
                        unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.TOP_RED;
                    }
                }
                break;
            case STATE_POS.BOTTOM:
                if (transform.position.y >= POS_BOTTOM_Y) transform.position += Vector3.down * MOVE_SPEED_Y;
                else
                {
                    stateMove = STATE_MOVE.SCROLL_RIGHT_SPEED_UP;
                    foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
                    {
                        unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.BOTTOM_BLUE;
                    }
                }
                break;
        }
    }


    protected void MoveRightScrollSpeedUp()
    {
        foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
        {
            // A unit past x 5 jumps back 9.6; for example, 5.02 becomes -4.58 before this frame's
            // step.
            if (unit.transform.position.x >= 5.0f) unit.transform.position += Vector3.left * 9.6f;
            unit.transform.position += Vector3.right * moveSpeed;
        }
        if (moveSpeed <= SPEED_MOVE_MAX) moveSpeed += SPEED_MOVE_ADD;
        if (stgFrameCount == FRAME_SPEED_DOWN) stateMove = STATE_MOVE.SCROLL_RIGHT_SPEED_DOWN;
        // In the normal sequence, the TOP row is the one scrolling right here, after its rotation.
        if (stgFrameCount == FRAME_ESCAPE)
        {
            stateMove = STATE_MOVE.ESCAPE_TOP;
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.TOP_BOTH;
            }
        }
    }

    protected void MoveLeftScrollSpeedUp()
    {
        foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
        {
            if (unit.transform.position.x <= -5.0f) unit.transform.position += Vector3.right * 9.6f;
            unit.transform.position += Vector3.left * moveSpeed;
        }
        if (moveSpeed <= SPEED_MOVE_MAX) moveSpeed += SPEED_MOVE_ADD;
        if (stgFrameCount == FRAME_SPEED_DOWN) stateMove = STATE_MOVE.SCROLL_LEFT_SPEED_DOWN;
        if (stgFrameCount == FRAME_ESCAPE)
        {
            stateMove = STATE_MOVE.ESCAPE_BOTTOM;
        }
    }

    protected void MoveRightScrollSpeedDown()
    {
        foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
        {
            if (unit.transform.position.x >= 5.0f) unit.transform.position += Vector3.left * 9.6f;
            unit.transform.position += Vector3.right * moveSpeed;
        }
        if (moveSpeed >= -SPEED_MOVE_MAX * 0.4f) moveSpeed -= SPEED_MOVE_MINUS;
        if (stgFrameCount == FRAME_ROTATE)
        {
            stateMove = STATE_MOVE.ROTATE_BOTTOM;
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.NULL;
            }
        }

    }

    protected void MoveLeftScrollSpeedDown()
    {
        foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
        {
            if (unit.transform.position.x <= -5.0f) unit.transform.position += Vector3.right * 9.6f;
            unit.transform.position += Vector3.left * moveSpeed;
        }
        if (moveSpeed >= -SPEED_MOVE_MAX * 0.4f) moveSpeed -= SPEED_MOVE_MINUS;
        if (stgFrameCount == FRAME_ROTATE)
        {
            stateMove = STATE_MOVE.ROTATE_TOP;
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.NULL;
            }
        }
    }

    /// <summary>
    /// From 250 the angle falls 2 per frame until it is below 90, ending at 88 after 81 frames.
    /// </summary>
    protected void MoveRotateBottom()
    {
        if (bulletAngle >= 90)
        {
            bulletAngle -= 2;
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.transform.localEulerAngles = Vector3.forward * bulletAngle;
            }
        }
        else
        {
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.BOTTOM_RED;
            }
            stateMove = STATE_MOVE.SCROLL_LEFT_SPEED_UP;
        }
    }

    /// <summary>
    /// From -90 the angle rises 2 per frame until it is above 70, ending at 72 after 81 frames.
    /// </summary>
    protected void MoveRotateTop()
    {
        if (bulletAngle <= 70)
        {
            bulletAngle += 2;
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.transform.localEulerAngles = Vector3.forward * bulletAngle;
            }
        }
        else
        {
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.TOP_BLUE;
            }
            stateMove = STATE_MOVE.SCROLL_RIGHT_SPEED_UP;
        }
    }

    protected void MoveEscapeTop()
    {
        MoveEscapeBottom();
    }

    /// <summary>
    /// Sinks 0.05 per frame. Below -4 the guns stop firing, and at -6 the object is destroyed along
    /// with its child units. From near 5 this takes about 220 frames.
    /// </summary>
    protected void MoveEscapeBottom()
    {
        transform.position += Vector3.down * MOVE_SPEED_Y;
        if (transform.position.y <= POS_DESTROY_Y) Destroy(gameObject);
        else if (transform.position.y <= POS_SUPPRESS_Y)
        {
            foreach (EnemyX6ShimonitaGunUnit unit in listGuns)
            {
                unit.stateShot = EnemyX6ShimonitaGunUnit.STATE_SHOT.NULL;
            }
        }
    }

}
