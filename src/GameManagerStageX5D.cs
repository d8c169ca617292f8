using UnityEngine;


/// <summary>
/// 8面後半ステージ進行制御クラス
/// </summary>
public class GameManagerStageX5D : MonoBehaviourEx
{

    // Use this for initialization
    public GameManagerStageX5D ()
    {

    }
    protected void Start()
    {
        // スタート時に停止していた8面後半用のBGMを再生する
        GameManagerAudio.PlayStage5D();
    }



    // 毎フレーム行う処理
    public override void StgFixedUpdate()
    {
    }
    
}
