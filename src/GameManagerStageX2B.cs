/*
 * Second-part stage manager base: Start registers the object and starts the BGM. At frame 10 it
 * puts the navigation canvas into BOSS mode, and at frame 60 it sets the player's transit-fly
 * flag.
 */
using UnityEngine;

public class GameManagerStageX2B : MonoBehaviourEx
{
    const float CANVAS_SCROLL_SPEED = 0.03f;

    protected GameObject enemyLineMusashino;

    protected void Start ()
    {
        // SaitamaUtil 登録
        SaitamaUtil.RegisterGameObject(this.gameObject);

        GameManagerAudio.PlayStage1B();
    }

    public override void StgFixedUpdate()
    {
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
        if (stgFrameCount == 60)
        {
            // Set once at frame 60, which is 50 frames after the navigation switch.
            PlayerManager.isTransitFly = true;
        }
    }
}
