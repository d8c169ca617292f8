/*
 * Slides the main camera between the title view and a second view by moving moveCount toward 0 or
 * toward MOVE_FRAME, and enables the canvas for the chosen destination. SetMoveType starts a move
 * out, BackToTitle starts the move back, and moveTitle applies the camera position on every tick.
 */
using UnityEngine;

public class CanvasTitleManager : MonoBehaviourEx
{
    // 移動のタイプ
    public enum MOVE_TYPE
    {
        NULL,
        TITLE,
        TUTORIAL,
        COLLECTION,
        THANKS,
        PRIVACY
    }

    public MOVE_TYPE moveType;

    public GameObject canvasTutorial;
    public GameObject canvasCollecction;
    public GameObject canvasTanks;
    public GameObject canvasPrivacy;

    /// <summary>
    /// Length of the camera slide in ticks.
    /// </summary>
    private const int MOVE_FRAME = 60;
    private int moveCount;

    // 初期化
    private void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    public override void StgFixedUpdate()
    {
        moveTitle();
    }

    // タイトルの移動
    private void moveTitle()
    {
        // NULL and TITLE count down toward 0, and any other type counts up toward 60, one step per
        // call. Reversing partway continues from the current point.
        switch (moveType)
        {
            case MOVE_TYPE.NULL:
            case MOVE_TYPE.TITLE:
                if (moveCount > 0)
                {
                    moveCount--;
                }
                break;

            default:
                if(moveCount< MOVE_FRAME)
                {
                    moveCount++;
                }
                break;
        }

        float ratio = Mathf.Min(moveCount / (float)MOVE_FRAME, 1);
        // y = moveCount / 60 * 12, so 30 gives 6. The whole position is overwritten, so x and z
        // are always 0. Camera.main is the camera tagged MainCamera.
        Camera.main.transform.position = Vector3.up * ratio * 12;
    }

    // タイトルへ戻る
    public void BackToTitle()
    {
        // Only the target changes, and the destination canvas stays enabled while the camera
        // returns.
        moveType = MOVE_TYPE.TITLE;

        // 決定音
        GameManagerSe.SoundDecision10();
    }

    // 移動タイプの指定
    public void SetMoveType(MOVE_TYPE moveType)
    {
        // All four canvases are disabled first, so only the destination is left on. TITLE or NULL
        // leaves all four off.
        this.moveType = moveType;

        // 全キャンバスの非有効化
        DisableAllCanvas();

        // 移動先のキャンバスを有効化
        switch (moveType)
        {
            case MOVE_TYPE.TUTORIAL:
                canvasTutorial.SetActive(true);
                break;

            case MOVE_TYPE.COLLECTION:
                canvasCollecction.SetActive(true);
                break;

            case MOVE_TYPE.THANKS:
                canvasTanks.SetActive(true);
                break;

            case MOVE_TYPE.PRIVACY:
                canvasPrivacy.SetActive(true);
                break;

            default:
                break;
        }
    }

    // 全キャンバスの非有効化
    private void DisableAllCanvas()
    {
        canvasTutorial.SetActive(false);
        canvasCollecction.SetActive(false);
        canvasTanks.SetActive(false);
        canvasPrivacy.SetActive(false);
    }
}
