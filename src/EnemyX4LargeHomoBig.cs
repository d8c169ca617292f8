/*
 * Abstract two-phase large boss that runs the shared choreography on a frame-driven script and
 * leaves bullet patterns and phase-end sequences to subclasses. StgFixedUpdate first plays an
 * intro keyed on stgFrameCount. In MODE02 it then walks counterMode02 through a 2400-step loop of
 * four waves and scripted moves; in MODE01 it spawns a bonus and then calls AttackWave6 on every
 * update. Both phases share enemyRemainLife, which starts as the sum of both phase lives, and
 * enemyRemainTimeFrame. When MODE02's life share or time runs out, DestroyMode02 and
 * MoveLastAttack run on every update in place of the loop, and skipFlag jumps straight to
 * DestroyMode01.
 */
using UnityEngine;

public abstract class EnemyX4LargeHomoBig : EnemyLarge
{
    protected enum MOVE_DIRECTION
    {
        MOVE_LEFT,
        MOVE_RIGHT,
    }

    /// <summary>
    /// When set, each update only runs DestroyMode01, bypassing the intro and both phases.
    /// </summary>
    public bool skipFlag;
    protected float POS_Y_CENTER = 3.6f;
    protected float POS_Y_DOWN = -4f;
    protected float POS_X_LEFT = -3f;
    protected float POS_X_RIGHT = 3f;
    /// <summary>
    /// Left at its default of 0, so the return moves head back toward x 0.
    /// </summary>
    protected float POS_X_CENTER;
    protected Vector3 POS_RIGHT_EYE = new Vector3(0.6f, -0.6f, 0);
    protected Vector3 POS_LEFT_EYE = new Vector3(-0.6f, -0.6f, 0);
    protected Vector3 POS_MOUSE = new Vector3(0, -1.2f, 0);
    protected Vector3 POS_BACK = new Vector3(0, 1, 0);
    protected Vector3 POS_BOTTOM = new Vector3(0, 3, 0);
    protected GameObject enemyHomoBullet;
    protected GameObject enemyHomoBit;
    protected GameObject enemyHomoBlue;
    protected GameObject enemyHomoRed;
    protected GameObject enemyHomoFujoshi;

    /// <summary>
    /// Set once per loop by ChoiceMoveDirection at step 1920 and read by all four sideways moves.
    /// </summary>
    protected MOVE_DIRECTION moveDirection;

    protected int counterMode02;
    protected int counterMode01;
    protected int counterDestroyMode02;
    protected int counterDestroyMode01;
    protected void Start()
    {
        base.Start();
        ENEMY_LIFE_01 = 2000;
        ENEMY_LIFE_02 = 2000;
        ENEMY_LIFE_03 = 0;

        ENEMY_TIME_01 = 60;
        ENEMY_TIME_02 = 80;
        ENEMY_TIME_03 = 0;

        // Life is pooled, 4000 in all; MODE02 ends once it falls to ENEMY_LIFE_01 (2000), leaving
        // the MODE01 share.
        enemyRemainLife = ENEMY_LIFE_01 + ENEMY_LIFE_02;
        // Only the MODE02 timer is set here: 80 × 60 = 4800 updates.
        enemyRemainTimeFrame = ENEMY_TIME_02 * 60;

        // NULL keeps both switch cases idle until stgFrameCount reaches 480.
        modeAttack = MODE_ATTACK.NULL;
    }

    public override void StgFixedUpdate()
    {
        if (skipFlag == true)
        {
            DestroyMode01();
            return;
        }

        UpdateBossLifeInfo();
        if (stgFrameCount == 300)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if (stgFrameCount == 480)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }

        // Intro: the boss descends toward POS_Y_CENTER during 360–499 and shows the target marker
        // during 480–599; at 480 the barrier drops and MODE02 starts, so the descent overlaps the
        // first 20 loop steps.
        if (stgFrameCount >= 360 && stgFrameCount < 500)
        {
            MoveCenter();
        }
        if (stgFrameCount >= 480 && stgFrameCount < 600)
        {
            DisplayTarget();
        }

        if (stgFrameCount == 480)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE02;
        }

        switch (modeAttack)
        {
            case MODE_ATTACK.MODE02:
                // Once the phase ends, this branch runs on every update and neither the timer nor
                // counterMode02 advances, so the loop below stays frozen while MoveLastAttack
                // glides the boss to (0, POS_Y_CENTER).
                if (enemyRemainLife <= ENEMY_LIFE_01
                 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode02();
                    MoveLastAttack();
                    break;
                }

                // Loop schedule in counterMode02 steps: wave 1 runs at 60–491 and wave 2 with the
                // descent at 540–1007. Wave 3 runs at 1020–1847, with the climb from 1260. At 1920
                // a side is chosen, and wave 4 covers the 420 steps of charge, return, opposite
                // charge and return. Steps 2340–2399 are idle.
                if (counterMode02 >= 60 && counterMode02 < 492)
                {
                    AttackWave1();
                }
                if (counterMode02 >= 540 && counterMode02 < 1008)
                {
                    AttackWave2();
                }
                if (counterMode02 >= 540 && counterMode02 < 1008)
                {
                    MoveDown();
                }
                if (counterMode02 >= 1020 && counterMode02 < 1848)
                {
                    AttackWave3();
                }
                if (counterMode02 >= 1260 && counterMode02 < 1848)
                {
                    MoveUp();
                }
                if (counterMode02 == 1920)
                {
                    ChoiceMoveDirection();
                }
                if (counterMode02 >= 1920 && counterMode02 < 1980)
                {
                    MoveLeftRightGo();
                }
                if (counterMode02 >= 1980 && counterMode02 < 2100)
                {
                    MoveLeftRightBack();
                }
                if (counterMode02 >= 2130 && counterMode02 < 2190)
                {
                    MoveLeftRightGoRetry();
                }
                if (counterMode02 >= 2190 && counterMode02 < 2340)
                {
                    MoveLeftRightBackRetry();
                }
                if (counterMode02 >= 1920 && counterMode02 < 2340)
                {
                    AttackWave4();
                }


                // The timer counts down only while the loop runs; at 2400 the subclass counters
                // reset and the loop restarts at 0, so wave 1 resumes 60 steps later.
                enemyRemainTimeFrame--;
                counterMode02++;
                if (counterMode02 == 2400)
                {
                    ResetAllCounter();
                    counterMode02 = 0;
                }
                break;
            case MODE_ATTACK.MODE01:
                if (enemyRemainLife <= 0
                 || enemyRemainTimeFrame <= 0)
                {
                    DestroyMode01();
                    break;
                }
                // The bonus appears 180 MODE01 updates in, and wave 6 fires on every update from
                // step 300 on.
                if (counterMode01 == 180)
                {
                    GenerateSaitamaBonus();
                }
                if (counterMode01 >= 300)
                {
                    AttackWave6();
                }

                enemyRemainTimeFrame--;
                counterMode01++;
                break;
        }

    }
    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero,
         new Vector3(1.4f, 2, 1),
          Vector3.down * 2.3f);
    }
    private void MoveCenter()
    {
        // The check comes before the step, so the boss can end up to 0.035 below POS_Y_CENTER;
        // over the 140-update window it descends at most 4.9 units.
        if (gameObject.transform.position.y > POS_Y_CENTER)
        {
            gameObject.transform.position += Vector3.down * 0.035f;
        }
    }

    private void MoveDown()
    {
        // At 0.017 per update, the 7.6-unit drop from POS_Y_CENTER to POS_Y_DOWN takes about 447
        // of the 468 steps of wave 2.
        if (gameObject.transform.position.y > POS_Y_DOWN)
        {
            gameObject.transform.position += Vector3.down * 0.017f;
        }
    }
    private void MoveUp()
    {
        // The 588-step window allows 10 units of climb, enough to undo the full 7.6-unit drop.
        if (gameObject.transform.position.y < POS_Y_CENTER)
        {
            gameObject.transform.position += Vector3.up * 0.017f;
        }
    }

    private void ChoiceMoveDirection()
    {
        // The first charge goes to the side opposite the target; for example, x 1.2 gives
        // MOVE_LEFT, and x exactly 0 gives MOVE_RIGHT.
        if (SaitamaUtil.GetPlayerPosX() > 0)
        {
            moveDirection = MOVE_DIRECTION.MOVE_LEFT;
        }
        else
        {
            moveDirection = MOVE_DIRECTION.MOVE_RIGHT;
        }
    }
    private void MoveLeftRightGo()
    {
        // Dives while sliding sideways: 60 steps × 0.05 moves 3 units, from x 0 to the POS_X
        // limit. From about POS_Y_CENTER, the left drop of 0.14 reaches POS_Y_DOWN in about 55
        // steps, while the right drop of 0.124 covers 7.44 units in the 60 steps.
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_LEFT:
                if (gameObject.transform.position.y > POS_Y_DOWN)
                {
                    gameObject.transform.position += Vector3.down * 0.14f;
                }
                if (gameObject.transform.position.x > POS_X_LEFT)
                {
                    gameObject.transform.position += Vector3.left * 0.05f;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
                if (gameObject.transform.position.y > POS_Y_DOWN)
                {
                    gameObject.transform.position += Vector3.down * 0.124f;
                }
                if (gameObject.transform.position.x < POS_X_RIGHT)
                {
                    gameObject.transform.position += Vector3.right * 0.05f;
                }
                break;
        }
    }

    private void MoveLeftRightBack()
    {
        // Climbs 0.07 per step, covering 7.6 units in about 109 of the 120 steps, while x moves
        // 0.025 per step, 3 units in total, back toward POS_X_CENTER.
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_LEFT:
                if (gameObject.transform.position.y < POS_Y_CENTER)
                {
                    gameObject.transform.position += Vector3.up * 0.07f;
                }
                if (gameObject.transform.position.x < POS_X_CENTER)
                {
                    gameObject.transform.position += Vector3.right * 0.025f;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
                if (gameObject.transform.position.y < POS_Y_CENTER)
                {
                    gameObject.transform.position += Vector3.up * 0.07f;
                }
                if (gameObject.transform.position.x > POS_X_CENTER)
                {
                    gameObject.transform.position += Vector3.left * 0.025f;
                }
                break;
        }
    }
    private void MoveLeftRightGoRetry()
    {
        // The second charge goes to the side opposite the first, so MOVE_LEFT here heads right; 3
        // units in 60 steps reach the far limit only if the return brought x back to 0.
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_LEFT:
                if (gameObject.transform.position.y > POS_Y_DOWN)
                {
                    gameObject.transform.position += Vector3.down * 0.14f;
                }
                if (gameObject.transform.position.x < POS_X_RIGHT)
                {
                    gameObject.transform.position += Vector3.right * 0.05f;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
                if (gameObject.transform.position.y > POS_Y_DOWN)
                {
                    gameObject.transform.position += Vector3.down * 0.14f;
                }
                if (gameObject.transform.position.x > POS_X_LEFT)
                {
                    gameObject.transform.position += Vector3.left * 0.05f;
                }
                break;
        }
    }

    /// <summary>
    /// Return from the second charge, with 150 steps for the 3-unit slide and the climb.
    /// </summary>
    private void MoveLeftRightBackRetry()
    {
        switch (moveDirection)
        {
            case MOVE_DIRECTION.MOVE_LEFT:
                if (gameObject.transform.position.y < POS_Y_CENTER)
                {
                    gameObject.transform.position += Vector3.up * 0.07f;
                }
                if (gameObject.transform.position.x > POS_X_CENTER)
                {
                    gameObject.transform.position += Vector3.left * 0.025f;
                }
                break;
            case MOVE_DIRECTION.MOVE_RIGHT:
                if (gameObject.transform.position.y < POS_Y_CENTER)
                {
                    gameObject.transform.position += Vector3.up * 0.07f;
                }
                if (gameObject.transform.position.x < POS_X_CENTER)
                {
                    gameObject.transform.position += Vector3.right * 0.025f;
                }
                break;
        }
    }
    private void MoveLastAttack()
    {
        // On each update x closes on 0 by 0.02 and snaps to 0 within 0.02, y rises 0.03 and is
        // clamped to POS_Y_CENTER (so a boss above it snaps down at once), and z is forced to 0.
        // For example, from (1, -4), x arrives after 50 updates and y after about 254.
        float newX;
        float newY;
        if (Mathf.Abs(gameObject.transform.position.x) < 0.02f)
        {
            newX = 0;
        }
        else if (gameObject.transform.position.x > 0)
        {
            newX = gameObject.transform.position.x - 0.02f;
        }
        else
        {
            newX = gameObject.transform.position.x + 0.02f;
        }

        if (gameObject.transform.position.y + 0.03f > POS_Y_CENTER)
        {
            newY = POS_Y_CENTER;
        }
        else
        {
            newY = gameObject.transform.position.y + 0.03f;
        }

        gameObject.transform.position = new Vector3(newX, newY, 0);
    }
    protected void GenerateSaitamaBonus()
    {
        // The bonus is parented to the boss so it follows it, and its world position is set after
        // parenting, 0.5 below the boss.
        GameObject target = Instantiate(enemySaitamaBonus);
        target.transform.parent = gameObject.transform;
        target.transform.position = gameObject.transform.position + Vector3.down * 0.5f;
    }

    /// <summary>
    /// Subclass hooks: DestroyMode02 runs on every update after MODE02 ends, DestroyMode01 after
    /// MODE01 ends or while skipFlag is set, the waves follow the schedule in StgFixedUpdate, and
    /// ResetAllCounter runs at each loop restart.
    /// </summary>
    protected abstract void DestroyMode02();

    protected abstract void DestroyMode01();

    protected abstract void AttackWave1();

    protected abstract void AttackWave2();

    protected abstract void AttackWave3();

    protected abstract void AttackWave4();

    protected abstract void AttackWave5();

    protected abstract void AttackWave6();

    protected abstract void ResetAllCounter();
}
