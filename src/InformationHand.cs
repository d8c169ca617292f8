/*
 * Tutorial hand sprite. Start picks one of four sprites and a local offset by typeHand, then
 * parents the hand under the object named "PlayerManager" so it moves with it. It fades in over
 * the first 30 stage frames. Once flagDelete is set from outside, it fades out over 30 calls and
 * destroys itself.
 */
using UnityEngine;

public class InformationHand : MonoBehaviourEx
{
    // 種類
    public TYPE_HAND typeHand;

    // 削除フラグ
    public bool flagDelete;

    // 削除カウンター
    private int DeleteCounter = 30;

    // 手の種類
    public enum TYPE_HAND
    {
        /// <summary>
        /// Each value picks its own sprite (Hand01 to Hand04). ONE_POINT_BAD sits higher, at y
        /// -2.0, and TWO_POINT is centred at x 0.
        /// </summary>
        ONE_POINT = 0,
        ONE_POINT_BAD = 1,
        ONE_POINT_GOOD = 2,
        TWO_POINT = 3,
    };

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

        // 初期状態は透明
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

        // 自機と同時に動くようにする
        switch(typeHand)
        {
            case TYPE_HAND.ONE_POINT:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/Tutorial/Hand01");
                transform.parent = GameObject.Find("PlayerManager").transform;
                transform.localPosition = new Vector3(-0.7f, -3.5f, 0f);
                break;
            case TYPE_HAND.ONE_POINT_BAD:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/Tutorial/Hand02");
                transform.parent = GameObject.Find("PlayerManager").transform;
                transform.localPosition = new Vector3(-0.7f, -2.0f, 0f);
                break;
            case TYPE_HAND.ONE_POINT_GOOD:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/Tutorial/Hand03");
                transform.parent = GameObject.Find("PlayerManager").transform;
                transform.localPosition = new Vector3(-0.7f, -3.5f, 0f);
                break;
            case TYPE_HAND.TWO_POINT:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/Tutorial/Hand04");
                transform.parent = GameObject.Find("PlayerManager").transform;
                transform.localPosition = new Vector3(0, -3.5f, 0f);
                break;
        }

    } // Start()

    //------------------------------------------------------------
    // 毎フレーム
    //------------------------------------------------------------
    public override void StgFixedUpdate()
    {
        if (stgFrameCount <= 30)
        {
            GenerateHand();
        }

        // Both fades can run on one call if flagDelete is set during the first 30 frames.
        // DeleteHand runs second, so its alpha wins.
        if (flagDelete == true)
        {
            DeleteHand();
        }

    } // StgFixedUpdate()

    private void GenerateHand()
    {
        // Linear fade-in: stgFrameCount 15 gives alpha 0.5, and 30 gives full opacity.
        float alpha = stgFrameCount / 30.0f;
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, alpha);
    }

    private void DeleteHand()
    {
        DeleteCounter--;

        // At 0 the object is marked for destruction. Destroy takes effect after the frame, so the
        // lines below still set alpha to 0.
        if (DeleteCounter == 0)
        {
            Destroy(gameObject);
        }

        float alpha = DeleteCounter / 30.0f;
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, alpha);
    }

} // class
