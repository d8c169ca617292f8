/*
 * Scrolls a looping two-tile background: each fixed step the whole object moves down 0.12 units,
 * and when child 1 or child 2 reaches world y -25.6 it is lifted by 51.2, so the two tiles keep
 * trading places.
 */
using UnityEngine;

/// <summary>
/// 7面ベータテスト用ステージ背景制御クラス
/// </summary>
public class BackGroundManagerStage6 : MonoBehaviourEx
{
    // singleton 
    public static BackGroundManagerStage6 instance;

    // word02-dark 描画オブジェクトのハンドル
    private Transform transformBackGroundA1 = null;
    // word02-dark 描画オブジェクトのハンドル
    private Transform transformBackGroundA2 = null;

    public BackGroundManagerStage6 ()
    {

    }
    // Use this for initialization
    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        instance = GetComponent<BackGroundManagerStage6>();
        // サイタマガーデン、描画オブジェクトのハンドル
        transformBackGroundA1 = transform.GetChild(1).transform;
        transformBackGroundA2 = transform.GetChild(2).transform;
    }



    // 毎フレーム行う処理
    public override void StgFixedUpdate()
    {
        // オブジェクト移動
        transform.position += Vector3.down * 0.12f;

        // World y is tested, so the parent's own drift triggers the wrap; 51.2 is twice 25.6,
        // which puts the tile near +25.6, just above its partner.
        if (transformBackGroundA1.position.y <= -25.6f)
        {
            transformBackGroundA1.position += Vector3.up * 51.2f;
        }
        if (transformBackGroundA2.position.y <= -25.6f)
        {
            transformBackGroundA2.position += Vector3.up * 51.2f;
        }

    }
}
