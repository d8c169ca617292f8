using UnityEngine;

/**
 * ステージ2スクロール背景文字 用のスクリプト
 */
public class BackGroundManagerStage3D : MonoBehaviourEx
{
    /**
 * Use this for initialization
 */
    protected void Start()
    {
        // SaitamaUtil 登録
        SaitamaUtil.RegisterGameObject(this.gameObject);

        // Sprite 読み込み
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/BackGround/BackGround3D" + Random.Range(0, 3).ToString("00"));

        // 初期化
        transform.position = new Vector3(Random.Range(-3f, 3f), 7, 0);
        // Starts at y 7 with a random x and tilt; each sprite is removed once it falls below y -7.
        transform.eulerAngles = new Vector3(0, 0, Random.Range(0, 360f));
    }

    /**
     * Frame rateで動作している
     * transform.Translate(移動量, Space.World); はやめて、transform.position += new Vector3(移動量); を使用
     */
    public override void StgFixedUpdate()
    {
        MoveUp();

        // (-7, -12.8f) が画面左下
        if (transform.position.y < -7)
        {
            Destroy(this.gameObject);
        }
    }

    /**
     * 下方向への移動
     */
    private void MoveUp()
    {
        // It moves down 0.175 per frame, the same speed as the stage scroll, despite the method
        // name.
        base.transform.position -= Vector3.up * 0.175f;
    }
}
