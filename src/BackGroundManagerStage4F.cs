/*
 * Scrolls a tile down 0.1002 per step and shrinks it between stgFrameCount 121 and 359, as area E
 * does, wrapping it back up whenever it passes y -15.
 */
using UnityEngine;

public class BackGroundManagerStage4F : MonoBehaviourEx
{
    private float scaleRate = 0.8f;
    private float scaleRatePriv = 0.8f;

    void Start()
    {
        transform.localScale = Vector3.one * 0.8f;

        SaitamaUtil.RegisterGameObject(gameObject);
    }

    public override void StgFixedUpdate()
    {
        if (stgFrameCount > 120 && stgFrameCount < 360)
        {
            scaleRate = 0.2f + 0.0025f * (360.0f - stgFrameCount);
            transform.localScale = Vector3.one * scaleRate;
            transform.position *= scaleRate / scaleRatePriv;
            scaleRatePriv = scaleRate;
        }

        transform.position += Vector3.down * 6.012f / 60.0f;

        if (transform.position.y < -15)
        {
            // The wrap distance scales with the size: 115.2 at 0.8, and 115.2 × 0.2025 / 0.8 ≈
            // 29.16 at the smallest scale.
            transform.position += Vector3.up * 115.2f * scaleRate / 0.8f;
        }
    }
}
