/*
 * Spawns enemyKencho at frame 10, switches the navigator to BOSS mode at frame 20, and destroys
 * its own object at frame 30.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class GameManagerStageX3C : MonoBehaviourEx
{
    public static int countDestroyKenchoMini;
    protected GameObject enemyKencho;
    protected bool flagGenerateBoss;
	protected int stgFrameCountGenerateKencho = 1380 ;

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }
    public override void StgFixedUpdate()
    {
        if (stgFrameCount == 10)
        {
           GenerateKencho ();
        }
        if (stgFrameCount == 20)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
        if (stgFrameCount ==30)
        {
            // The boss from Instantiate has no parent, so it outlives this object.
            Destroy(this.gameObject);
        }
    }
    protected void GenerateKencho()
    {
        Instantiate(enemyKencho);
    }
}
