/*
 * Scrolls the stage-2 background in two phases held in the static moveMode. Phase A moves it down
 * until y drops below -25.7, then switches to phase B, which scrolls it right with a speed ramp
 * and wraps x. Start first publishes the first child's sprite colour as the shared background
 * colour. It then places BackGroundManager.instance at y 25.7 for phase A or at y -25.7 for phase
 * B.
 */
using UnityEngine;

public class BackGroundManagerStage2 : BackGroundManager
{
    public enum MOVE_MODE { AREA_A, AREA_B };
    public static MOVE_MODE moveMode = MOVE_MODE.AREA_A;

    protected int frameAreaB;

    protected void Start()
    {
        base.Start();

        //自己所属の背景コンポーネントを背景色として取得する
        BackGroundManager.backGroundColor = transform.GetChild(0).GetComponent<SpriteRenderer>().color;

        if (MOVE_MODE.AREA_A == moveMode)
        {
            StartAreaA();
        }
        if (MOVE_MODE.AREA_B == moveMode)
        {
            StartAreaB();
        }
    }

    private static void StartAreaA()
    {
        BackGroundManager.instance.transform.position = Vector3.down * (-25.7f);        //打ち始めをConstant値とした
    }
    private static void StartAreaB()
    {
        BackGroundManager.instance.transform.position = Vector3.down * 25.7f;            //打ち始めをConstant値とした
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
            default:
                break;
        }
    }

    protected void StgFixedUpdateAreaA()
    {
        transform.position +=  Vector3.down * 0.014306334f;

        // Falling from 25.7 to -25.7 at 0.014306334 per call takes about 3593 calls.
        if (transform.position.y < -25.7)
        {
            moveMode = MOVE_MODE.AREA_B;
        }
    }

    protected void StgFixedUpdateAreaB()
    {
        float speedRate = 1.0f;
        // speedRate climbs from 0 to 1 over frames 0–480, so frame 240 gives 0.5, which is 0.04
        // per call; after that it stays at 1.
        if (frameAreaB <= 480)
        {
            speedRate = frameAreaB / 480.0f;
            frameAreaB++;
        }
        transform.position +=  Vector3.right * 0.080000006f * speedRate;

        // The wrap keeps x below about 19.2, e.g. 19.25 becomes 0.05.
        if (transform.position.x > 19.2f)
        {
            transform.position +=  Vector3.left * 19.2f;
        }
    }
}
