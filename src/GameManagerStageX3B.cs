/*
 * Runs a short wave: Start resets the static countDestroyKenchoMini and plays the stage music, and
 * StgFixedUpdate spawns five KenchoMini at frames 300, 480 and 540. Every frame it checks the
 * shared counter. Once the counter reaches five, it calls the subclass's GenerateNewArea and
 * destroys its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class GameManagerStageX3B : MonoBehaviourEx
{
    public static int countDestroyKenchoMini;
    protected GameObject backGround01;
    protected GameObject backGround02;
    protected GameObject backGround03;
    protected GameObject enemyKenchoMini;
    protected GameObject enemyKencho;
    protected bool flagGenerateBoss;
    protected int stgFrameCountGenerateKencho = 1380 ;

    protected abstract void GenerateNewArea();
    
    protected void Start()
    {
        // Reset because the static value outlives instances. A leftover count of five or more
        // would end the area at once.
        countDestroyKenchoMini = 0;
        GameManagerAudio.PlayStage3B();
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    public override void StgFixedUpdate()
    {
        
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
        if (stgFrameCount == 300)
        {
            GenerateEnemiesKenchoMini01();
        }
        if (stgFrameCount == 480)
        {
            GenerateEnemiesKenchoMini02();
        }
        if (stgFrameCount == 540)
        {
            GenerateEnemiesKenchoMini03();
        }
        // Five matches the number spawned here (2 + 2 + 1). Nothing in this class increments the
        // counter.
        if (countDestroyKenchoMini >= 5)
        {
            GenerateNewArea();
            Destroy(this.gameObject);
        }
    }
    private void GenerateEnemiesKenchoMini01()
    {
            GenerateKenchoMini(2.27f, 6.82f);
            GenerateKenchoMini(-2.04f, 6.42f);
    }
    private void GenerateEnemiesKenchoMini02()
    {
            GenerateKenchoMini(-0.75f, 7.8f);
            GenerateKenchoMini(1.4f, 8.1f);
    }
    private void GenerateEnemiesKenchoMini03()
    {
            GenerateKenchoMini(0.1f, 8.9f);
    }
    private void GenerateKenchoMini(float posx, float posy)
    {
        var enemy = GameObject.Instantiate(enemyKenchoMini);
        enemy.transform.position = new Vector3(posx, posy, 0f);
        enemy.name = "enemyKenchoMini";
    }
}
