/*
 * Drives a scrolling background in three modes chosen by the static moveMode, which callers set
 * before Start runs. In AREA_A and AREA_B the whole object moves down each step while two tiled
 * children leapfrog to stay on screen. AREA_A also slides sideways during two frame windows.
 * AREA_B switches itself to AREA_D once child B has dropped far enough. AREA_D only spawns copies
 * of a loaded prefab. The child references are static, so the last instance to run Start sets them
 * for all instances.
 */
using UnityEngine;

/**
 * ステージ2専用の BackGroundManager
 */
public class BackGroundManagerStage3 : BackGroundManager
{
    public enum MOVE_MODE
    {
        AREA_A,
        AREA_B,
        AREA_D,
    }
    /// <summary>
    /// Read once in Start to pick the setup, and again on every step to pick the update branch;
    /// Start has no setup for AREA_D.
    /// </summary>
    public static MOVE_MODE moveMode;


    private static Transform transformBackGroundA1; // 背景A1
    private static Transform transformBackGroundA2; // 背景A2
    private static Transform transformBackGroundB; // 背景B
    private static Transform transformBackGroundC; // 背景C

    /// <summary>
    /// Holds the prefab loaded in Start, not a scene object; StgFixedUpdateAreaD uses it as the
    /// template to instantiate.
    /// </summary>
    private GameObject transformBackGroundD; // 背景D

    protected void Start()
    {
        base.Start();

        // 子供の参照
        transformBackGroundA1 = base.transform.GetChild(1).transform;
        // Children are taken by sibling index 1 to 4, with index 0 skipped, so reordering the
        // hierarchy binds the wrong backgrounds.
        transformBackGroundA2 = base.transform.GetChild(2).transform;
        transformBackGroundB = base.transform.GetChild(3).transform;
        transformBackGroundC = base.transform.GetChild(4).transform;
        transformBackGroundD = (GameObject)Resources.Load("Prefabs/BackGround/BackGroundManagerStage3D");

        // If moveMode is AREA_D at Start, no child is activated here.
        if (moveMode == MOVE_MODE.AREA_A)
        {
            StartAreaA();
        }
        if (moveMode == MOVE_MODE.AREA_B)
        {
            StartAreaB();
        }
    }

    private void StartAreaA()
    {
        // 初期化が個別じゃないと、table がうまく回らない
        transformBackGroundA1.gameObject.SetActive(true);
        transformBackGroundA2.gameObject.SetActive(true);
    }
    private void StartAreaB()
    {
        // The whole manager drops 1165.5 while A1 and A2 rise by the same amount, so the tiles
        // keep their world position and only B and C start 1165.5 lower.
        base.transform.position += Vector3.down * 1165.5f;
        transformBackGroundA1.position += Vector3.up * 1165.5f;
        transformBackGroundA2.position += Vector3.up * 1165.5f;

        // 初期化が個別じゃないと、table がうまく回らない
        transformBackGroundA1.gameObject.SetActive(true);
        transformBackGroundA2.gameObject.SetActive(true);
        transformBackGroundB.gameObject.SetActive(true);
        transformBackGroundC.gameObject.SetActive(true);
    }

    public override void StgFixedUpdate()
    {
        // モード分岐
        switch (moveMode)
        {
            case MOVE_MODE.AREA_A:
                StgFixedUpdateAreaA();
                break;
            case MOVE_MODE.AREA_B:
                StgFixedUpdateAreaB();
                break;
            case MOVE_MODE.AREA_D:
                StgFixedUpdateAreaD();
                break;
            default:
                break;
        }
    }

    /**
     * Area A のメソッド
     */
    protected void StgFixedUpdateAreaA()
    {
        // 自身を移動
        base.transform.position += Vector3.down * 0.175f;

        // 20.48 is twice 10.24, so the two tiles take turns: a tile at y = -10.3 jumps to 10.18,
        // above the other one.
        if (transformBackGroundA1.position.y <= -10.24f)
        {
            transformBackGroundA1.position += Vector3.up * 20.48f;
        }
        if (transformBackGroundA2.position.y <= -10.24f)
        {
            transformBackGroundA2.position += Vector3.up * 20.48f;
        }

        // 台形への移動
        if (2700 < stgFrameCount && stgFrameCount < 3000)
        {
            StgFixedUpdateAreaLeft();
        }
        if (4080 < stgFrameCount && stgFrameCount < 4380)
        {
            StgFixedUpdateAreaRight();
        }
    }

    /**
     * 左への移動
     */
    protected void StgFixedUpdateAreaLeft()
    {
        // x rises by 0.05 per call until it reaches 6.3, checked before moving, so it can stop up
        // to 0.05 past the limit; from x = 0 that takes about 126 calls.
        if (base.transform.position.x >= 6.3f)
        {
            return;
        }
        base.transform.position -= Vector3.left * 0.05f;
    }

    /**
     * 右への移動
     */
    protected void StgFixedUpdateAreaRight()
    {
        // Mirror of the left move: x falls by 0.05 per call until it is at or below -6.3.
        if (base.transform.position.x <= -6.3f)
        {
            return;
        }
        base.transform.position -= Vector3.right * 0.05f;
    }

    /**
     * Area B のメソッド
     */
    protected void StgFixedUpdateAreaB()
    {
        // 背景の終点に達しら、引き継ぎ背景に移行
        if (transformBackGroundB.position.y <= -25f)
        {
            // The early return skips the scroll on the step that switches modes, so the manager
            // stops moving from here on.
            moveMode = MOVE_MODE.AREA_D;

            // Only B is left active after the switch.
            transformBackGroundA1.gameObject.SetActive(false);
            transformBackGroundA2.gameObject.SetActive(false);
            transformBackGroundB.gameObject.SetActive(true);
            transformBackGroundC.gameObject.SetActive(false);

            return;
        }

        // 自身を移動
        base.transform.position += Vector3.down * 0.175f;

        if (transformBackGroundA1.position.y <= -10.24f)
        {
            transformBackGroundA1.position += Vector3.up * 20.48f;
        }
        if (transformBackGroundA2.position.y <= -10.24f)
        {
            transformBackGroundA2.position += Vector3.up * 20.48f;
        }
    }

    /**
     * 敵を歩き続けさせるためのスクロール背景。スクロールは斜め。
     */
    protected void StgFixedUpdateAreaD()
    {
        // One instance every 10 counts. Each one starts at y = 7 and falls 0.175 per step until it
        // goes below -7, which takes about 80 steps, so roughly 8 are alive at once.
        if (stgFrameCount % 10 == 0)
        {
            Instantiate<GameObject>(transformBackGroundD);
        }
    }
}
