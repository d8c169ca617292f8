/*
 * Moves this object along the same route as areas A to D in BackGroundManagerStage4, choosing each
 * step's move from its position alone through an ordered else-if chain. After the route, it falls
 * at the area E speed once stgFrameCount reaches 9480, and it is destroyed below y -60.
 */
using UnityEngine;

public class BackGroundManagerStage4A : MonoBehaviourEx
{
    public static BackGroundManagerStage4A instance;

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

        // Stores this component in the static field so other code can reach it.
        instance = GetComponent<BackGroundManagerStage4A>();
    }

    public override void StgFixedUpdate()
    {
        if (transform.position.y >= 0.0f + 8.0f)
        {
            transform.position += Vector3.down * 0.022266665f;
        }
        else if (transform.position.y >= 0.0f)
        {
            transform.position += Vector3.down * 0.022266665f / 3.0f;
        }
        else if (transform.position.y >= -33.4f)
        {
            transform.position += Vector3.down * 0.022266665f;
        }
        else if (transform.position.x <= 38.4f && transform.position.y >= -52.6f)
        {
            // Reached only below y -33.4, so it moves right until x passes 38.4.
            transform.position += Vector3.right * 0.01336f;
        }
        else if (transform.position.y >= -52.6f)
        {
            // Reached only once x is past 38.4, so it falls until y passes -52.6.
            transform.position += Vector3.down * 0.022266665f / 1.5f;
        }
        else if (transform.position.x >= 12.8f)
        {
            transform.position += Vector3.left * 0.01336f;
        }
        else if (stgFrameCount >= 9480)
        {
            transform.position += Vector3.down * 6.012f / 60.0f;
        }

        // Only the final fall brings y below -60.
        if (transform.position.y < -60)
        {
            Destroy(gameObject);
        }
    }
}
