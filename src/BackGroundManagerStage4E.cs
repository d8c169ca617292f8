/*
 * Falls 0.1002 units per step from (-6.3, 0, 0) at scale 0.8, unless isStop is set, and is
 * destroyed once y drops below -19.
 */
using UnityEngine;

public class BackGroundManagerStage4E : MonoBehaviourEx
{
    float timeFronStart;

    void Start()
    {
        transform.position = new Vector3(-6.3f, 0, 0);
        transform.localScale = Vector3.one * 0.8f;

        SaitamaUtil.RegisterGameObject(gameObject);
    }

    public override void StgFixedUpdate()
    {
        // The stop check comes before the timer and the move, so a stopped object does not change
        // at all.
        if (isStop)
        {
            return;
        }

        timeFronStart += Time.deltaTime;

        transform.position += Vector3.down * 6.012f / 60.0f;

        if (transform.position.y < -19)
        {
            Destroy(gameObject);
        }
    }
}
