/*
 * Starts the boss section: Start registers the object with SaitamaUtil and plays the Stage1B
 * music. At stgFrameCount 10 it sets navigation to BOSS mode, resets its parameters and rereads
 * the voice list.
 */
using UnityEngine;

public class GameManagerStageX1B : MonoBehaviourEx
{
    protected GameObject enemyKing;

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

        GameManagerAudio.PlayStage1B();
    }

    public override void StgFixedUpdate()
    {

        //ゲーム開始情報の取得・初期化
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
    }
}
