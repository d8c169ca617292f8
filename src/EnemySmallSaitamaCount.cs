/*
 * Shows a popup that rises 0.015 units per physics step, starts fading after 0.5 seconds of
 * accumulated Time.deltaTime, and destroys itself after 1.5 seconds.
 */
using System.Timers;
using UnityEngine;

public class EnemySmallSaitamaCount : MonoBehaviour
{
    private static float SPEED_MOVE_UP = 0.015f;

    private float timeFromStart;

    private void FixedUpdate()
    {
        this.timeFromStart += Time.deltaTime;

        MoveUp();

        if(timeFromStart > 0.5f)
        {
            Fadeaway();
        }

        if(timeFromStart > 1.5f)
        {
            Destroy(this.gameObject);
        }
    }

    private void MoveUp()
    {
        this.transform.position += Vector3.up * SPEED_MOVE_UP;
    }

    private void Fadeaway()
    {
        // Alpha is 1.5 - t, so it is about 1 when the fade starts, 0.5 at t = 1.0 and 0 at
        // removal.
        this.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1.5f-timeFromStart);
    }
}
