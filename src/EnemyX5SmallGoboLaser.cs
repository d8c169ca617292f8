/*
 * A laser that opens from width 0 to 0.7 over frames 60–90, with a sound at frame 62. It closes
 * back toward 0 over frames 170–179, then destroys its parent at frame 180. It kills the player on
 * contact only after frame 75.
 */
using UnityEngine;

public abstract class EnemyX5SmallGoboLaser : EnemySmall
{
    private void Start()
    {
        base.Start();
        // Starts as a thin 0.1-wide sliver until the opening phase takes over at frame 60.
        transform.localScale = new Vector3(0.1f, 2f, 1f);
    }

    public override void StgFixedUpdate()
    {
        if (stgFrameCount == 62)
        {
            GameManagerSe.SoundStageLayer();
        }

        if (stgFrameCount >= 60 && stgFrameCount <= 90)
        {
            // Width grows linearly. Frame 75 gives 15 / 30 × 0.7 = 0.35, and frame 90 gives the
            // full 0.7.
            float temp = (stgFrameCount - 60) / 30f * 0.7f;
            transform.localScale = new Vector3(temp, 2f, 1f);
        }


        if (stgFrameCount >= 170 && stgFrameCount < 180)
        {
            // Width shrinks linearly. Frame 170 gives 0.7, frame 175 gives 0.35 and frame 179
            // gives 0.07.
            float temp = (180 - stgFrameCount) / 10f * 0.7f;
            transform.localScale = new Vector3(temp, 2f, 1f);
        }


        if (stgFrameCount == 180)
        {
            Destroy(transform.parent.gameObject);
        }
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
    }

    protected void OnTriggerStay2D(Collider2D collision)
    {
        // For the first 75 frames, about half the opening, the beam is harmless.
        if (stgFrameCount <= 75)
        {
            return;
        }
        if (collision.tag != "Player")
        {
            return;
        }

        SaitamaUtil.DestroyPlayer();
    }
}
