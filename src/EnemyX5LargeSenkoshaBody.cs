/*
 * A large enemy with a body and two arms, each arm built from two segments. Start gives it 200
 * life and a 60-second timer, and caches the body and the first segment of each arm by child
 * index. Every fixed update refreshes the boss life display and sways both first segments. A frame
 * schedule then shows a target marker, enters MODE01 at frame 450 and switches the navigation and
 * boss text panels. In MODE01 the second segments are spawned on the first call and then swayed,
 * and the timer counts down. Once life or time runs out, the derived DestroyMode01 takes over.
 */
using UnityEngine;

public abstract class EnemyX5LargeSenkoshaBody : EnemyLarge
{
    private GameObject enemyBody;
    private GameObject enemyArmRight01;
    private GameObject enemyArmRight02;
    private GameObject enemyArmLeft01;
    private GameObject enemyArmLeft02;
    protected GameObject enemySenkoshaArm;
    protected GameObject itemLife;
    /// <summary>
    /// Current and destination angles, in whole degrees about z, for each segment. The Dest values
    /// are re-rolled whenever a segment comes within its dead band of the target.
    /// </summary>
    private int angleArmRight01 = 270;
    private int angleArmLeft01 = 270;
    private int angleArmRightDest01 = 270;
    private int angleArmLeftDest01 = 270;
    private int angleArmRight02 = 270;
    private int angleArmLeft02 = 270;
    private int angleArmRightDest02 = 270;
    private int angleArmLeftDest02 = 270;

    /// <summary>
    /// Never read or written in this class; it is left for the derived DestroyMode01 to use.
    /// </summary>
    protected int counterDestroyMode01;

    protected void Start()
    {
        base.Start();
        ENEMY_LIFE_01 = 200;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 60;
        ENEMY_TIME_02 = 0;
        ENEMY_TIME_03 = 0;
        enemyRemainLife = ENEMY_LIFE_01;
        // Converts seconds to frames, so 60 × 60 = 3600 frames. The counter only drops while
        // MODE01 is running, so the intro frames do not count against it.
        enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        modeAttack = MODE_ATTACK.NULL;

        // Requires the prefab layout: the body is child 0 of this object, and the right and left
        // first segments are children 0 and 1 of the body.
        enemyBody = transform.GetChild(0).gameObject;
        enemyArmRight01 = enemyBody.transform.GetChild(0).gameObject;
        enemyArmLeft01 = enemyBody.transform.GetChild(1).gameObject;

        itemLife = (GameObject)Resources.Load("Prefabs/Item/ItemLife");
    }

    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();
        StgFixedUpdateChangeArmRight01();
        StgFixedUpdateChangeArmLeft01();

        // Each check below tests its own frame or range, so the order does not matter, even though
        // the frame-450 mode switch comes after the later panel changes.
        if (stgFrameCount >= 420 && stgFrameCount < 480)
        {
            DisplayTarget();
        }

        if (stgFrameCount == 479)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
        }

        if (stgFrameCount == 480)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }

        if (stgFrameCount == 540)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }

        if (stgFrameCount == 450)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE01;
        }



        // Before frame 450 modeAttack is NULL, so the default branch does nothing.
        switch (modeAttack)
        {
            default:
            break;
            
            case MODE_ATTACK.MODE01:
             // Once life or time is used up, DestroyMode01 runs on every later frame in place of
             // the arm sway. The second segments freeze and the timer stops.
             if (enemyRemainLife <= 0 || enemyRemainTimeFrame <= 0)
            {
                DestroyMode01();
                break;
            }
     
            StgFixedUpdateChangeArmRight02();
            StgFixedUpdateChangeArmLeft02();
            enemyRemainTimeFrame--;
      
            break;
        }
    }
    protected abstract void DestroyMode01();

    protected void DisplayTarget()
    {
        // Passes this enemy's fixed marker offset and scale to the base overload.
        DisplayTarget(Vector3.up * 1.2f, Vector3.one * 0.5f, Vector3.up * 0.3f);
    }

    protected void StgFixedUpdateChangeArmRight01()
    {
        // Writes the angle first, then compares the read-back z. For example, with angle 270 and
        // destination 300, it adds 1 per frame until z reaches 299. That is inside ±1, so a new
        // destination in 250–359 is rolled.
        enemyArmRight01.transform.localEulerAngles = Vector3.forward * angleArmRight01;
        if (enemyArmRight01.transform.localEulerAngles.z < angleArmRightDest01 - 1)
        {
            angleArmRight01 += 1;
        }
        else if (enemyArmRight01.transform.localEulerAngles.z > angleArmRightDest01 + 1)
        {
            angleArmRight01 -= 1;
        }
        else
        {
            angleArmRightDest01 = rnd.Next(250, 360);
        }
    }

    protected void StgFixedUpdateChangeArmRight02()
    {
        // The first call only spawns and attaches the segment. Rotation starts on the next call,
        // so the segment holds its spawn rotation for one frame.
        if (enemyArmRight02 == null)
        {
            enemyArmRight02 = GenerateNewArm();
            // Parenting to the first segment makes this segment swing with it. It is placed 0.8
            // units along the parent's local x axis.
            enemyArmRight02.transform.parent = enemyArmRight01.transform;
            enemyArmRight02.transform.localPosition = Vector3.right * 0.8f;
        }
        else
        {
            enemyArmRight02.transform.localEulerAngles = Vector3.forward * angleArmRight02;
            // A step of 3 with a ±4 band cannot jump over the 9-degree window, so the segment
            // always settles. New targets are rolled in 180–359.
            if (enemyArmRight02.transform.localEulerAngles.z < angleArmRightDest02 - 4)
            {
                angleArmRight02 += 3;
            }
            else if (enemyArmRight02.transform.localEulerAngles.z > angleArmRightDest02 + 4)
            {
                angleArmRight02 -= 3;
            }
            else
            {
                angleArmRightDest02 = rnd.Next(180, 360);
            }
        }
    }

    protected void StgFixedUpdateChangeArmLeft01()
    {
        // Mirrors the right first segment: step 1, dead band ±1, targets in 250–359.
        enemyArmLeft01.transform.localEulerAngles = Vector3.forward * angleArmLeft01;
        if (enemyArmLeft01.transform.localEulerAngles.z < angleArmLeftDest01 - 1)
        {
            angleArmLeft01 += 1;
        }
        else if (enemyArmLeft01.transform.localEulerAngles.z > angleArmLeftDest01 + 1)
        {
            angleArmLeft01 -= 1;
        }
        else
        {
            angleArmLeftDest01 = rnd.Next(250, 360);
        }


    }

    protected void StgFixedUpdateChangeArmLeft02()
    {
        if (enemyArmLeft02 == null)
        {
            // Mirrors the right second segment, attached 0.8 units along the left first segment's
            // local x axis.
            enemyArmLeft02 = GenerateNewArm();
            enemyArmLeft02.transform.parent = enemyArmLeft01.transform;
            enemyArmLeft02.transform.localPosition = Vector3.right * 0.8f;
        }
        else
        {
            enemyArmLeft02.transform.localEulerAngles = Vector3.forward * angleArmLeft02;
            if (enemyArmLeft02.transform.localEulerAngles.z < angleArmLeftDest02 - 4)
            {
                angleArmLeft02 += 3;
            }
            else if (enemyArmLeft02.transform.localEulerAngles.z > angleArmLeftDest02 + 4)
            {
                angleArmLeft02 -= 3;
            }
            else
            {
                angleArmLeftDest02 = rnd.Next(180, 360);
            }
        }
    }

    protected GameObject GenerateNewArm()
    {
        // The new arm's Start has not run yet, so armType is set before the arm picks its sprite.
        // Next(0, 4) yields 0–3, and each value maps to one of the four types.
        GameObject returnArm = Instantiate(enemySenkoshaArm);
        switch (rnd.Next(0, 4))
        {
            case 0:
                returnArm.GetComponent<EnemyX5SmallSenkoshaArm>().armType = EnemyX5SmallSenkoshaArm.ARM_TYPE.PALLET_ORANGE;
                break;

            case 1:
                returnArm.GetComponent<EnemyX5SmallSenkoshaArm>().armType = EnemyX5SmallSenkoshaArm.ARM_TYPE.PALLET_RED;
                break;

            case 2:
                returnArm.GetComponent<EnemyX5SmallSenkoshaArm>().armType = EnemyX5SmallSenkoshaArm.ARM_TYPE.DRILL_RED;
                break;

            case 3:
                returnArm.GetComponent<EnemyX5SmallSenkoshaArm>().armType = EnemyX5SmallSenkoshaArm.ARM_TYPE.DRILL_BLUE;
                break;
        }
        return returnArm;
    }
}
