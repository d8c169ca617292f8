/*
 * Scrolls a layered stage background through a fixed route of areas by moving this object a set
 * distance each fixed step, then switching area when a position threshold is crossed. Each switch
 * changes the static moveMode and calls a StartArea method that sets which of the cached child
 * objects are shown. Start applies a layout only when the area is already A, E or G; the B, C and
 * D layouts are applied on the transitions. Area E scrolls down, wraps four tiles and shrinks the
 * whole object. Area G runs the area E step while fading in one child, then sways that child left
 * and right.
 */
using UnityEngine;

public class BackGroundManagerStage4 : BackGroundManager
{
    public enum MOVE_MODE
    {
        AREA_A,
        AREA_B,
        AREA_C,
        AREA_D,
        AREA_E,
        AREA_G,
    }

    /// <summary>
    /// Static, so an area set before Start runs picks the starting layout; StgFixedUpdate reads it
    /// on every step and the transitions change it.
    /// </summary>
    public static MOVE_MODE moveMode;

    private enum MOVE_DIRECTION_G
    {
        RIGHT,
        LEFT,
    }

    /// <summary>
    /// Defaults to RIGHT, the first enum value, so the first sweep goes right.
    /// </summary>
    private MOVE_DIRECTION_G moveDirectionG;

    /// <summary>
    /// Counts the area E steps run: the first child is detached at 0, the object shrinks from 121
    /// to 359, and child E is hidden at 360.
    /// </summary>
    private int scaleCount;
    /// <summary>
    /// The current uniform scale, with the previous step's value beside it; their ratio is the
    /// extra factor applied on each shrink step.
    /// </summary>
    private float scaleRate = 0.8f;
    private float scaleRatePriv = 0.8f;

    private int countBackGroundG;

    /// <summary>
    /// Static references to children 1 to 10, filled by index in Start; child 0 is not cached.
    /// </summary>
    static Transform transformBackGroundA;
    static Transform transformBackGroundB;
    static Transform transformBackGroundC;
    static Transform transformBackGroundD;
    static Transform transformBackGroundE;
    static Transform[] transformBackGroundF = new Transform[4];
    static Transform transformBackGroundG;

    protected new void Start()
    {
        base.Start();
        // The hierarchy order must match these indices, or each area shows the wrong pieces.
        transformBackGroundA = transform.GetChild(1).transform;
        transformBackGroundB = transform.GetChild(2).transform;
        transformBackGroundC = transform.GetChild(3).transform;
        transformBackGroundD = transform.GetChild(4).transform;
        transformBackGroundE = transform.GetChild(5).transform;
        transformBackGroundF[0] = transform.GetChild(6).transform;
        transformBackGroundF[1] = transform.GetChild(7).transform;
        transformBackGroundF[2] = transform.GetChild(8).transform;
        transformBackGroundF[3] = transform.GetChild(9).transform;
        transformBackGroundG = transform.GetChild(10).transform;
        if (moveMode == MOVE_MODE.AREA_A)
        {
            StartAreaA();
        }

        if (moveMode == MOVE_MODE.AREA_E)
        {
            StartAreaE();
        }

        if (moveMode == MOVE_MODE.AREA_G)
        {
            StartAreaG();
        }
    }

    /// <summary>
    /// Each StartArea method sets the active state of all ten cached objects, so a new area never
    /// keeps the previous area's pieces visible; only B and E also move this object.
    /// </summary>
    void StartAreaA()
    {
        transformBackGroundA.gameObject.SetActive(true);
        transformBackGroundB.gameObject.SetActive(true);
        transformBackGroundC.gameObject.SetActive(false);
        transformBackGroundD.gameObject.SetActive(false);
        transformBackGroundE.gameObject.SetActive(false);
        transformBackGroundF[0].gameObject.SetActive(false);
        transformBackGroundF[1].gameObject.SetActive(false);
        transformBackGroundF[2].gameObject.SetActive(false);
        transformBackGroundF[3].gameObject.SetActive(false);
        transformBackGroundG.gameObject.SetActive(false);
    }

    void StartAreaB()
    {
        // Sets the position to (0, -33.4, 0), so the rightward scroll of area B starts from x 0
        // and needs about 38.4 / 0.01336 ≈ 2874 steps to reach 38.4.
        transform.position = Vector3.down * 33.4f;
        transformBackGroundA.gameObject.SetActive(false);
        transformBackGroundB.gameObject.SetActive(true);
        transformBackGroundC.gameObject.SetActive(true);
        transformBackGroundD.gameObject.SetActive(false);
        transformBackGroundE.gameObject.SetActive(false);
        transformBackGroundF[0].gameObject.SetActive(false);
        transformBackGroundF[1].gameObject.SetActive(false);
        transformBackGroundF[2].gameObject.SetActive(false);
        transformBackGroundF[3].gameObject.SetActive(false);
        transformBackGroundG.gameObject.SetActive(false);
    }

    void StartAreaC()
    {
        transformBackGroundA.gameObject.SetActive(false);
        transformBackGroundB.gameObject.SetActive(true);
        transformBackGroundC.gameObject.SetActive(true);
        transformBackGroundD.gameObject.SetActive(true);
        transformBackGroundE.gameObject.SetActive(false);
        transformBackGroundF[0].gameObject.SetActive(false);
        transformBackGroundF[1].gameObject.SetActive(false);
        transformBackGroundF[2].gameObject.SetActive(false);
        transformBackGroundF[3].gameObject.SetActive(false);
        transformBackGroundG.gameObject.SetActive(false);
    }

    void StartAreaD()
    {
        transformBackGroundA.gameObject.SetActive(false);
        transformBackGroundB.gameObject.SetActive(false);
        transformBackGroundC.gameObject.SetActive(true);
        transformBackGroundD.gameObject.SetActive(true);
        transformBackGroundE.gameObject.SetActive(true);
        transformBackGroundF[0].gameObject.SetActive(false);
        transformBackGroundF[1].gameObject.SetActive(false);
        transformBackGroundF[2].gameObject.SetActive(false);
        transformBackGroundF[3].gameObject.SetActive(false);
        transformBackGroundG.gameObject.SetActive(false);
    }

    void StartAreaE()
    {
        transformBackGroundA.gameObject.SetActive(false);
        transformBackGroundB.gameObject.SetActive(false);
        transformBackGroundC.gameObject.SetActive(false);
        transformBackGroundD.gameObject.SetActive(false);
        transformBackGroundE.gameObject.SetActive(true);
        transformBackGroundF[0].gameObject.SetActive(true);
        transformBackGroundF[1].gameObject.SetActive(true);
        transformBackGroundF[2].gameObject.SetActive(true);
        transformBackGroundF[3].gameObject.SetActive(true);
        transformBackGroundG.gameObject.SetActive(false);
        // The spot where area D ends (x 12.8, y -52.6).
        transform.position = new Vector3(12.8f, -52.6f, 0.0f);
    }

    void StartAreaG()
    {
        transformBackGroundA.gameObject.SetActive(false);
        transformBackGroundB.gameObject.SetActive(false);
        transformBackGroundC.gameObject.SetActive(false);
        transformBackGroundD.gameObject.SetActive(false);
        transformBackGroundE.gameObject.SetActive(false);
        transformBackGroundF[0].gameObject.SetActive(false);
        transformBackGroundF[1].gameObject.SetActive(false);
        transformBackGroundF[2].gameObject.SetActive(false);
        transformBackGroundF[3].gameObject.SetActive(false);
        transformBackGroundG.gameObject.SetActive(true);
    }

    public override void StgFixedUpdate()
    {
        switch (moveMode)
        {
            case MOVE_MODE.AREA_A:
                StgFixedUpdateAreaA();
                break;
            case MOVE_MODE.AREA_B:
                StgFixedUpdateAreaB();
                break;
            case MOVE_MODE.AREA_C:
                StgFixedUpdateAreaC();
                break;
            case MOVE_MODE.AREA_D:
                StgFixedUpdateAreaD();
                break;
            case MOVE_MODE.AREA_E:
                StgFixedUpdateAreaE();
                break;
            case MOVE_MODE.AREA_G:
                StgFixedUpdateAreaG();
                break;
        }
    }

    protected void StgFixedUpdateAreaA()
    {
        // The exit test comes first, so the step that reaches -33.4 switches the area instead of
        // moving again.
        if (transform.position.y <= -33.4f)
        {
            moveMode = MOVE_MODE.AREA_B;
            StartAreaB();
        }
        else if (transform.position.y >= 0.0f + 8.0f)
        {
            transform.position += Vector3.down * 0.022266665f;
        }
        else if (transform.position.y >= 0.0f)
        {
            // Between y 8 and 0 the speed drops to a third, about 0.00742 per step, so those 8
            // units take about 1078 steps.
            transform.position += Vector3.down * 0.022266665f / 3.0f;
        }
        else if (transform.position.y >= -33.4f)
        {
            // 0.022266665 is about 33.4 / 1500, so the fall from 0 to -33.4 takes about 1500
            // steps.
            transform.position += Vector3.down * 0.022266665f;
        }
    }

    protected void StgFixedUpdateAreaB()
    {
        if (transform.position.x >= 38.4f)
        {
            moveMode = MOVE_MODE.AREA_C;
            StartAreaC();
        }
        else
        {
            transform.position += Vector3.right * 0.01336f;
        }
    }

    protected void StgFixedUpdateAreaC()
    {
        if (transform.position.y <= -52.6f)
        {
            moveMode = MOVE_MODE.AREA_D;
            StartAreaD();
        }
        else
        {
            // 19.2 units from -33.4 to -52.6 at about 0.01484 per step take about 1293 steps.
            transform.position += Vector3.down * 0.022266665f / 1.5f;
        }
    }

    protected void StgFixedUpdateAreaD()
    {
        // Once x has come down to 12.8, the area E layout and position are applied; from 38.4 that
        // is 25.6 units, about 1916 steps.
        if (transform.position.x <= 12.8f)
        {
            StartAreaE();
        }
        else
        {
            transform.position += Vector3.left * 0.01336f;
        }
    }

    protected void StgFixedUpdateAreaE()
    {
        // 6.012 / 60 = 0.1002 units down per step.
        transform.position += Vector3.down * 6.012f / 60.0f;

        foreach (Transform bg in transformBackGroundF)
        {
            // A tile that passes world y -15 moves up 128 units in local space, so the jump
            // shrinks along with the parent's scale.
            if (bg.position.y < -15)
            {
                bg.localPosition += Vector3.up * 128.0f;
            }
        }

        if (scaleCount == 0)
        {
            // On the first step child 0 is unparented, so the moves and shrinking that follow
            // leave it alone; the cached references still point to the right objects even though
            // the child indices shift.
            transform.GetChild(0).parent = null;
        }

        if (scaleCount > 120 && scaleCount < 360)
        {
            // The scale falls by 0.0025 per step: at count 121 it is 0.2 + 0.0025 × 239 = 0.7975,
            // and at 359 it is 0.2025, so it never quite reaches 0.2.
            scaleRate = 0.2f + 0.0025f * (360.0f - scaleCount);
            transform.localScale = Vector3.one * scaleRate;
            // Scaling the position by new/previous keeps it in proportion to the scale about the
            // world origin; at count 121 the factor is 0.7975 / 0.8 ≈ 0.9969.
            transform.position *= scaleRate / scaleRatePriv;
            scaleRatePriv = scaleRate;
        }

        // The shrink ends at 360, and child E is hidden then.
        if (scaleCount == 360)
        {
            transformBackGroundE.gameObject.SetActive(false);
        }

        scaleCount++;
    }

    protected void StgFixedUpdateAreaG()
    {
        if (countBackGroundG == 0)
        {
            transformBackGroundG.gameObject.SetActive(true);
        }

        // Alpha goes from 0 to 1 over 600 steps; at count 300 it is 0.5.
        if (countBackGroundG <= 120 * 5)
        {
            float colorA = (float)countBackGroundG / (120 * 5);
            transformBackGroundG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, colorA);
            // Running the area E step here keeps the scroll, tile wrap and shrink going while G
            // fades in.
            StgFixedUpdateAreaE();
            transformBackGroundG.position = Vector3.zero;
            // Pinned at the origin with the inverse of the parent's scale, G keeps a world scale
            // of 1; at a parent scale of 0.2025 its local scale is about 4.94.
            transformBackGroundG.localScale = Vector3.one * (1 / scaleRate);
        }

        // The F tiles are hidden once the fade is complete.
        if (countBackGroundG == 120 * 5)
        {
            transformBackGroundF[0].gameObject.SetActive(false);
            transformBackGroundF[1].gameObject.SetActive(false);
            transformBackGroundF[2].gameObject.SetActive(false);
            transformBackGroundF[3].gameObject.SetActive(false);
        }

        if (countBackGroundG > 120 * 5)
        {
            float posX = transformBackGroundG.position.x;
            // Past the fade, G turns at x ±4 and moves 0.01 per step, so one sweep of 8 units
            // takes 800 steps.
            if (posX >= 4)
            {
                moveDirectionG = MOVE_DIRECTION_G.LEFT;
            }
            if (posX <= -4)
            {
                moveDirectionG = MOVE_DIRECTION_G.RIGHT;
            }

            switch (moveDirectionG)
            {
                case MOVE_DIRECTION_G.RIGHT:
                    transformBackGroundG.position += Vector3.right * (1.2f / 120);
                    break;
                case MOVE_DIRECTION_G.LEFT:
                    transformBackGroundG.position += Vector3.left * (1.2f / 120);
                    break;
            }
        }
        countBackGroundG++;
    }
}
