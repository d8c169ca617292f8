/*
 * Shows a barrier sprite on the large enemy while PlayerManager.isBarriered is set. Start parents
 * it to EnemyX4LargeHomoFujoshi.instance and makes it invisible, and StgFixedUpdate keeps it on
 * its parent's position and changes its alpha only when that flag changes.
 */
using UnityEngine;

public class Enemy24LargeHomoFujoshiBarrier : MonoBehaviourEx
{
    public static Enemy24LargeHomoFujoshiBarrier instance;
    /// <summary>
    /// Last seen value of PlayerManager.isBarriered, so the sprite colour is changed only on
    /// transitions.
    /// </summary>
    private bool isBarriered;

    private void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);
        instance = GetComponent<Enemy24LargeHomoFujoshiBarrier>();

        // Requires EnemyX4LargeHomoFujoshi.instance to be set before this Start runs.
        transform.parent = EnemyX4LargeHomoFujoshi.instance.transform;

        var spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.color = new Color(1f, 1f, 1f, 0f);

        isBarriered = false;
    }

    public override void StgFixedUpdate()
    {
        if (isBarriered) transform.position = transform.parent.position;

        if (isBarriered == PlayerManager.isBarriered) return;
        isBarriered = PlayerManager.isBarriered;

        var spriteRenderer = GetComponent<SpriteRenderer>();
        if (!isBarriered)
        {
            transform.position = transform.parent.position;
            spriteRenderer.color = new Color(1f, 1f, 1f, 0f);
            return;
        }

        transform.position = transform.parent.position;
        spriteRenderer.color = Color.white;
    }
}
