/*
 * Grows a wing from near-zero scale to full size over its first 45 frames, then pulses its width
 * by ±25%. The pulse advances 2° per frame, which gives a 180-frame period.
 */
using UnityEngine;

public abstract class EnemyX1SmallKingWing : EnemySmall
{
    protected void Start()
    {
        base.Start();
        base.transform.localScale = Vector3.one * 0.01f;
    }

    public override void StgFixedUpdate()
    {
        if (stgFrameCount < 45)
        {
            // For example, frame 9 gives a scale of 9/45 = 0.2.
            base.transform.localScale = Vector3.one * stgFrameCount / 45f;
        }
        if (stgFrameCount >= 45)
        {
            base.transform.localScale = new Vector3(1f + Mathf.Cos(stgFrameCount * 2f * (Mathf.PI / 180f)) * 0.25f, 1f, 1f);
        }
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
    }

    protected abstract void DestroyMySelf();
}
