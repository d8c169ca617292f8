/*
 * Overlay sprite that fades in over stage frames 0 to 20, stays opaque, then fades out over frames
 * 160 to 180. It destroys itself at 180. Alpha is 0.5 at frame 10 and again at frame 170.
 */
using UnityEngine;

public class InformationKirikaeshi : MonoBehaviourEx
{

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    void Start()
    {

        SaitamaUtil.RegisterGameObject(gameObject);

        // 初期状態は透明
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

    } // Start()

    //------------------------------------------------------------
    // 毎フレーム
    //------------------------------------------------------------
    public override void StgFixedUpdate()
    {
        if(stgFrameCount <= 20)
        {
            StgFixedUpdateAppear();
        }

        if (stgFrameCount >= 160)
        {
            StgFixedUpdateDisappear();
        }

        // At frame 180 the fade-out has just set alpha to 0 on this same call, and destruction is
        // requested after it.
        if (stgFrameCount == 180)
        {
            Destroy(gameObject);
        }

    } // StgFixedUpdate()

    private void StgFixedUpdateAppear()
    {
        // 表示
        float alpha = stgFrameCount / 20.0f;
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, alpha);
    }

    private void StgFixedUpdateDisappear()
    {
        // 非表示
        float alpha = (180.0f - stgFrameCount) / 20.0f;
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, alpha);
    }

} // class
